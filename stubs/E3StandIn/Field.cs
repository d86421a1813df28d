// Stands in for E3.series' field object (e3Field), on the in-memory model.
namespace E3StandIn
{
    public class Field : StandInObject, e3.e3Field
    {
        public Field(E3Model model) : base(model, ObjectKind.Field)
        {
        }

        public string GetName() => Item?.Name ?? "";
        public int SetName(string name) => Set(() => Item.Name = name);

        /// <summary>The sheet id, position and grid of the placed field (digits of the grid: column, letters: row); 0 when not placed</summary>
        public int GetSchemaLocation(ref object x, ref object y, ref object grid, ref object column_value, ref object row_value)
            => DrawingSetup.FillLocation(Project, Item, ref x, ref y, ref grid, ref column_value, ref row_value);

        /// <summary>Places the field on the sheet in the area (x1, y1)-(x2, y2); its id, 0 for an unknown sheet</summary>
        public int Place(int shti, double x1, double y1, double x2, double y2, int moveall = 0)
        {
            var sheet = Project?.Find(shti, ObjectKind.Sheet);
            if (Item == null || sheet == null)
            {
                return 0;
            }
            Project.Find(Item.Get("SheetId", 0), ObjectKind.Sheet)?.Link("Symbols").Remove(Item.Id);
            Item.Set("SheetId", shti).Set("X", x1).Set("Y", y1).Set("Area", new[] { x1, y1, x2, y2 });
            sheet.Link("Symbols").Add(Item.Id);
            return Item.Id;
        }

        public string GetDeviceLocation() => Item?.Get("DeviceLocation", "") ?? "";
        public int SetDeviceLocation(string newloc) => Set(() => Item.Set("DeviceLocation", newloc));
        public string GetDeviceAssignment() => Item?.Get("DeviceAssignment", "") ?? "";
        public int SetDeviceAssignment(string newass) => Set(() => Item.Set("DeviceAssignment", newass));

        private int Set(System.Action change)
        {
            if (Item == null)
            {
                return 0;
            }
            change();
            return 1;
        }
    }
}
