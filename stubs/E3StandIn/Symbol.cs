// Stands in for E3.series' symbol object (e3Symbol), on the in-memory model; it also stands on fields.
using System.Collections.Generic;
using System.Linq;

namespace E3StandIn
{
    public class Symbol : StandInObject, e3.e3Symbol
    {
        public Symbol(E3Model model) : base(model, ObjectKind.Symbol)
        {
        }

        protected override bool IsOfKind(E3Object item) => item.Kind == ObjectKind.Symbol || item.Kind == ObjectKind.Field;

        public string GetSymbolTypeName() => Item?.Get("TypeName", "") ?? "";
        public string GetVersion() => Item?.Get("Version", "") ?? "";
        public int GetCode() => Item?.Get("Code", 0) ?? 0;

        public string GetDBAttributeValue(string name)
            => Item?.Get<Dictionary<string, string>>("DBAttributes") is Dictionary<string, string> values
               && values.TryGetValue(name, out var value) ? value : "";

        /// <summary>The sheet id, position and grid of the placed symbol; 0 when not placed</summary>
        public int GetSchemaLocation(ref object x, ref object y, ref object grid)
        {
            object column = null, row = null;
            return Project == null ? 0 : DrawingSetup.FillLocation(Project, Item, ref x, ref y, ref grid, ref column, ref row);
        }

        public int GetPinCount() => Related("Pins").Count();
        public int GetPinIds(ref object ids) => ToE3(Related("Pins"), out ids);
        public int GetSchematicTypes(ref object types) => ToE3(Item?.Get<List<int>>("SchematicTypes") ?? new List<int>(), out types);
        public int GetAttributeIds(ref object ids) => GetAttributeIds(ref ids, null);
        public int GetTextCount() => Related("Texts").Count();

        /// <summary>The symbol's texts, of that type when txttyp is not 0</summary>
        public int GetTextIds(ref object ids, int txttyp = 0)
            => ToE3(Objects(Related("Texts")).Where(t => txttyp == 0 || t.Get("Type", 0) == txttyp).Select(t => t.Id), out ids);

        /// <summary>The area relative to the symbol's position (a field's area is held as placed)</summary>
        public int GetArea(ref object xmin, ref object ymin, ref object xmax, ref object ymax)
            => IsField
                ? DrawingSetup.FillArea(Area, -Item.Get("X", 0.0), -Item.Get("Y", 0.0), ref xmin, ref ymin, ref xmax, ref ymax)
                : DrawingSetup.FillArea(Area, 0, 0, ref xmin, ref ymin, ref xmax, ref ymax);

        /// <summary>The area on the sheet; 0 and zeros when not placed</summary>
        public int GetPlacedArea(ref object xmin, ref object ymin, ref object xmax, ref object ymax)
            => !IsPlaced
                ? DrawingSetup.FillArea(null, 0, 0, ref xmin, ref ymin, ref xmax, ref ymax)
                : IsField
                    ? DrawingSetup.FillArea(Area, 0, 0, ref xmin, ref ymin, ref xmax, ref ymax)
                    : DrawingSetup.FillArea(Area, Item.Get("X", 0.0), Item.Get("Y", 0.0), ref xmin, ref ymin, ref xmax, ref ymax);

        /// <summary>Creates an unplaced symbol of that name and version, moves to it and returns its id</summary>
        public int Load(string name, string version)
            => Project == null
                ? 0
                : MoveTo(Project.Add(ObjectKind.Symbol, name).Set("TypeName", name).Set("Version", version).Set("Mode", "").Set("SheetId", 0));

        /// <summary>E3 lets the user place the symbol: here it goes to the origin of the active sheet; 0 when there is no active sheet</summary>
        public int PlaceInteractively()
        {
            var sheet = Project?.Find(Project.ActiveSheetId, ObjectKind.Sheet);
            if (Item == null || sheet == null)
            {
                return 0;
            }
            Project.Find(Item.Get("SheetId", 0), ObjectKind.Sheet)?.Link("Symbols").Remove(Item.Id);
            Item.Set("SheetId", sheet.Id).Set("X", 0.0).Set("Y", 0.0);
            sheet.Link("Symbols").Add(Item.Id);
            return 1;
        }

        /// <summary>Deletes the symbol with its texts</summary>
        public int Delete()
        {
            if (Item == null)
            {
                return 0;
            }
            foreach (var id in Item.Link("Texts").Append(Item.Id).ToList())
            {
                Project.Remove(id);
            }
            Current = 0;
            return 1;
        }

        /// <summary>
        /// Places a symbol of that name for a view of the pin at (x, y) on the sheet, with the pin among its pins and among its device's
        /// symbols; the pin is placed there when it was not placed; moves to it and returns its id (0 for an unknown pin or sheet)
        /// </summary>
        public int PlacePinView(int pinid, int shtid, double x, double y, string symnam, string version, string rot)
        {
            var pin = Project?.Find(pinid, ObjectKind.Pin);
            var sheet = Project?.Find(shtid, ObjectKind.Sheet);
            if (pin == null || sheet == null)
            {
                return 0;
            }
            var device = Project.Find(pin.OwnerId, ObjectKind.Device);
            var symbol = Project.Add(ObjectKind.Symbol, symnam, device?.Id ?? 0)
                                .Set("TypeName", symnam).Set("Version", version).Set("Mode", "")
                                .Set("SheetId", shtid).Set("X", x).Set("Y", y);
            symbol.Link("Pins").Add(pinid);
            sheet.Link("Symbols").Add(symbol.Id);
            device?.Link("Symbols").Add(symbol.Id);
            if (Project.Find(pin.Get("SheetId", 0), ObjectKind.Sheet) == null)
            {
                pin.Set("SheetId", shtid).Set("X", x).Set("Y", y);
            }
            return MoveTo(symbol);
        }

        private bool IsField => Item?.Kind == ObjectKind.Field;
        private bool IsPlaced => Item != null && Project.Find(Item.Get("SheetId", 0), ObjectKind.Sheet) != null;
        private double[] Area => Item?.Get<double[]>("Area");

        private IEnumerable<E3Object> Objects(IEnumerable<int> ids) => ids.Select(id => Project?.Find(id)).Where(o => o != null);
    }
}
