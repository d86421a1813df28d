// Stands in for E3.series' text object (e3Text), on the in-memory model; graphic texts are texts too.
using System;
using System.Linq;

namespace E3StandIn
{
    public class Text : StandInObject, e3.e3Text
    {
        public Text(E3Model model) : base(model, ObjectKind.Text)
        {
        }

        public string GetText() => Item?.Get("Text", "") ?? "";
        public int SetText(string newtext) => Change(() => Item.Set("Text", newtext));
        int e3.ITextInterface.GetType() => Item?.Get("Type", 0) ?? 0;
        public int GetTypeId() => Item?.Get("TypeId", 0) ?? 0;
        public int GetVisibility() => Item?.Get("Visible", true) == true ? 1 : 0;

        /// <summary>Shows (1) or hides (0) the text; the old visibility</summary>
        public int SetVisibility(int newval) => Swap(GetVisibility(), () => Item.Set("Visible", newval != 0));

        public string GetHyperlinkAddress() => Item?.Get("HyperlinkAddress", "") ?? "";
        public int SetHyperlinkAddress(string newaddress) => Change(() => Item.Set("HyperlinkAddress", newaddress));

        /// <summary>Links the text to the object of that global id (the address is the GID); 0 when no object has it</summary>
        public int SetHyperlinkAddressByGID(string gid)
            => Item != null && Project.Objects.Values.Any(o => o.Gid == gid) ? Change(() => Item.Set("HyperlinkAddress", gid)) : 0;

        /// <summary>1 left, 2 center, 3 right</summary>
        public int GetAlignment() => Item?.Get("Alignment", 1) ?? 0;
        public int SetAlignment(int newalign) => Swap(GetAlignment(), () => Item.Set("Alignment", newalign));
        public int GetStyle() => Item?.Get("Style", 0) ?? 0;
        public int SetStyle(int newstyle) => Swap(GetStyle(), () => Item.Set("Style", newstyle));

        /// <summary>1 normal, 2 narrow, 3 wide</summary>
        public int GetMode() => Item?.Get("Mode", 1) ?? 0;
        public int SetMode(int newmode) => Swap(GetMode(), () => Item.Set("Mode", newmode));
        public int GetColour() => Item?.Get("Colour", 0) ?? 0;
        public int SetColour(int newcol) => Swap(GetColour(), () => Item.Set("Colour", newcol));

        /// <summary>The sheet id, position and grid of the placed text; 0 when not placed</summary>
        public int GetSchemaLocation(ref object x, ref object y, ref object grid)
        {
            object column = null, row = null;
            return Project == null ? 0 : DrawingSetup.FillLocation(Project, Item, ref x, ref y, ref grid, ref column, ref row);
        }

        private int Change(Action change)
        {
            if (Item == null)
            {
                return 0;
            }
            change();
            return 1;
        }

        /// <summary>Makes the change and returns the old value; 0 when there is no text</summary>
        private int Swap(int old, Action change) => Change(change) == 0 ? 0 : old;
    }
}
