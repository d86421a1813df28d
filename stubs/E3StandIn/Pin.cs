// Stands in for E3.series' pin object (e3Pin), on the in-memory model.
using System.Linq;

namespace E3StandIn
{
    public class Pin : StandInObject, e3.e3Pin
    {
        public Pin(E3Model model) : base(model, ObjectKind.Pin)
        {
        }

        public string GetName() => Item?.Name ?? "";
        public int SetName(string name) => Change(() => Item.Name = name);
        public string GetSignalName() => Item?.Get("SignalName", "") ?? "";
        public int SetSignalName(string name) => Change(() => Item.Set("SignalName", name));
        public string GetPortName() => Item?.Get("PortName", "") ?? "";
        public int GetLogicalEquivalenceID() => Item?.Get("LogicalEquivalenceId", 0) ?? 0;
        public int GetNameEquivalenceID() => Item?.Get("NameEquivalenceId", 0) ?? 0;

        /// <summary>The pin at that end (1 or 2) of the core; 0 when there is none</summary>
        public int GetEndPinId(int which, int flags = 0) => EndPin(which)?.Id ?? 0;

        public int HasEndAttribute(int which, string name)
            => EndPin(which) is E3Object end && Project.Attributes(end, name).Any() ? 1 : 0;

        public string GetEndAttributeValue(int which, string name)
            => EndPin(which) is E3Object end ? Project.GetAttributeValue(end, name) : "";

        /// <summary>The sheet id, position and grid of the pin on the schematic (digits of the grid: column, letters: row); 0 when not placed</summary>
        public int GetSchemaLocation(ref object x, ref object y, ref object grid, ref object column_value, ref object row_value)
            => Project == null ? 0 : DrawingSetup.FillLocation(Project, Item, ref x, ref y, ref grid, ref column_value, ref row_value);

        public int GetCoreCount() => Related("Cores").Count();
        public int GetCoreIds(ref object ids) => ToE3(Related("Cores"), out ids);
        public int GetDestinationCount() => Related("Destinations").Count();
        public int GetDestinationIds(ref object ids) => ToE3(Related("Destinations"), out ids);
        public int GetViewCount() => Related("Views").Count();
        public int GetViewIds(ref object ids) => ToE3(Related("Views"), out ids);

        private E3Object EndPin(int which)
            => Item != null && (which == 1 || which == 2) ? Project.Find(Item.Get("EndPin" + which, 0), ObjectKind.Pin) : null;

        private int Change(System.Action change)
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
