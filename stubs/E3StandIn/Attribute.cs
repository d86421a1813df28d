// Stands in for E3.series' attribute object (e3Attribute), on the in-memory model.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace E3StandIn
{
    public class Attribute : StandInObject, e3.e3Attribute
    {
        public Attribute(E3Model model) : base(model, ObjectKind.Attribute)
        {
        }

        public string GetName() => Item?.Name ?? "";
        public string GetInternalName() => Item?.Get("InternalName", "") ?? "";
        public string GetValue() => Item?.Get("Value", "") ?? "";
        public string GetInternalValue() => GetValue();
        public int GetOwnerId() => Item?.OwnerId ?? 0;

        /// <summary>The value followed by its unit when it has one</summary>
        public string GetFormattedValue()
            => Item?.Get("Unit", "") is string unit && unit != "" ? $"{GetValue()} {unit}" : GetValue();

        /// <summary>Sets the value, and the texts that display it show the new value</summary>
        public int SetValue(string value)
        {
            if (Item == null)
            {
                return 0;
            }
            Item.Set("Value", value);
            foreach (var text in Texts())
            {
                text.Set("Text", value);
            }
            return 1;
        }

        /// <summary>Deletes the attribute and the texts that display it</summary>
        public int Delete()
        {
            if (Item == null)
            {
                return 0;
            }
            foreach (var text in Texts())
            {
                Project.Remove(text.Id);
            }
            Project.Remove(Current);
            Current = 0;
            return 1;
        }

        /// <summary>The texts that display the attribute, of that type when txttyp is not 0, matching the search string (wildcards * and ?)</summary>
        public int GetTextIds(ref object ids, int txttyp = 0, string search_string = "")
        {
            if (Item == null)
            {
                return 0;
            }
            var pattern = "^" + Regex.Escape(search_string ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return ToE3(Texts().Where(t => (txttyp == 0 || t.Get("Type", 0) == txttyp)
                                           && (string.IsNullOrEmpty(search_string) || Regex.IsMatch(t.Get("Text", ""), pattern)))
                               .Select(t => t.Id), out ids);
        }

        /// <summary>
        /// Shows the value on the sheet of that id, on the symbol of that id, or (id 0) on the owner's first placed symbol
        /// or the owner itself when it is a sheet; the id of the text, 0 when there is nowhere to show it
        /// </summary>
        public int DisplayAttribute(int id = 0)
        {
            var owner = Item == null ? null : Project.Find(Item.OwnerId);
            if (owner == null)
            {
                return 0;
            }
            var place = id != 0
                ? Project.Find(id)
                : owner.Kind == ObjectKind.Sheet ? owner : owner.Link("Symbols").Select(Project.Find).FirstOrDefault(IsPlaced);
            if (place?.Kind == ObjectKind.Sheet)
            {
                var area = place.Get<double[]>("DrawingArea");
                return Show(place, area?[0] ?? 0, area?[1] ?? 0, place.Id == owner.Id ? owner : null);
            }
            return IsPlaced(place) ? Show(Project.Find(place.Get("SheetId", 0)), place.Get("X", 0.0), place.Get("Y", 0.0), place) : 0;
        }

        /// <summary>Shows the value at (x, y) on the sheet, bound to the object of bindid when it is given</summary>
        public int DisplayValueAt(int sheetid, double x, double y, int bindid = 0)
        {
            var sheet = Project?.Find(sheetid, ObjectKind.Sheet);
            var bind = bindid == 0 ? null : Project.Find(bindid);
            return Item == null || sheet == null || (bindid != 0 && bind == null) ? 0 : Show(sheet, x, y, bind);
        }

        private IEnumerable<E3Object> Texts() => Item.Link("Texts").Select(Project.Find).Where(t => t != null).ToList();

        private bool IsPlaced(E3Object symbol)
            => symbol != null && (symbol.Kind == ObjectKind.Symbol || symbol.Kind == ObjectKind.Field)
               && Project.Find(symbol.Get("SheetId", 0), ObjectKind.Sheet) != null;

        private int Show(E3Object sheet, double x, double y, E3Object bind)
        {
            var text = Project.Add(ObjectKind.Text, "", bind?.Id ?? Item.Id)
                              .Set("Text", GetValue()).Set("SheetId", sheet.Id).Set("X", x).Set("Y", y).Set("Visible", true);
            sheet.Link("Texts").Add(text.Id);
            Item.Link("Texts").Add(text.Id);
            if (bind != null && bind.Id != sheet.Id)
            {
                bind.Link("Texts").Add(text.Id);
            }
            return text.Id;
        }
    }
}
