// Stands in for E3.series' graph object (e3Graph), on the in-memory model; it also stands on graphic texts.
using System;
using System.Linq;

namespace E3StandIn
{
    public class Graph : StandInObject, e3.e3Graph
    {
        public Graph(E3Model model) : base(model, ObjectKind.Graph)
        {
        }

        protected override bool IsOfKind(E3Object item) => item.Kind == ObjectKind.Graph || (item.Kind == ObjectKind.Text && item.Get("Graph", false));

        private bool IsText => Item?.Kind == ObjectKind.Text;

        /// <summary>1 line, 2 polygon, 3 rectangle, 4 circle, 5 arc, 6 text</summary>
        int e3.IGraphInterface.GetType() => IsText ? 6 : Item?.Get("Type", 0) ?? 0;

        public int CreateText(int shti, string text, double x, double y) => CreateRotatedText(shti, text, x, y, 0);

        /// <summary>
        /// Creates a graphic text on the sheet in the project's graphic text font, height, style and colour, left aligned and normal;
        /// moves to it and returns its id, 0 for an unknown sheet
        /// </summary>
        public int CreateRotatedText(int shti, string text, double x, double y, double rotation)
        {
            var sheet = Project?.Find(shti, ObjectKind.Sheet);
            if (sheet == null)
            {
                return 0;
            }
            var item = Project.Add(ObjectKind.Text, "", shti)
                              .Set("Graph", true).Set("Text", text).Set("SheetId", shti).Set("X", x).Set("Y", y).Set("Rotation", rotation)
                              .Set("Height", Default("GraphTextHeight", 0.0)).Set("FontName", Default("GraphTextFontName", ""))
                              .Set("Style", Default("GraphTextStyle", 0)).Set("Colour", Default("GraphTextColour", 0))
                              .Set("Alignment", 1).Set("Mode", 1).Set("Visible", true);
            sheet.Link("Texts").Add(item.Id);
            sheet.Link("Graphs").Add(item.Id);
            return MoveTo(item);
        }

        public int CreateLine(int shti, double x1, double y1, double x2, double y2) => Create(shti, 1, x1, y1, x2, y2);
        public int CreateRectangle(int shti, double x1, double y1, double x2, double y2) => Create(shti, 3, x1, y1, x2, y2);
        public int CreateCircle(int shti, double x, double y, double radius) => Create(shti, 4, x, y, radius);

        /// <summary>Creates a graphic of that type and points on the sheet in the project's graphic colour and width; its id, 0 for an unknown sheet</summary>
        private int Create(int shti, int type, params double[] points)
        {
            var sheet = Project?.Find(shti, ObjectKind.Sheet);
            if (sheet == null)
            {
                return 0;
            }
            var graph = Project.Add(ObjectKind.Graph, "", shti)
                               .Set("Type", type).Set("SheetId", shti).Set("Points", points)
                               .Set("Colour", Default("GraphColour", 0)).Set("LineWidth", Default("GraphWidth", 0.0));
            sheet.Link("Graphs").Add(graph.Id);
            return MoveTo(graph);
        }

        /// <summary>Creates a group of the graphics of the E3 array ids; moves to it and returns its id, 0 when none of them is a graphic</summary>
        public int CreateGroup(ref object ids)
        {
            var members = (ids is Array array ? array.Cast<object>().Skip(1) : Enumerable.Empty<object>())
                          .Select(id => Project?.Find(Convert.ToInt32(id))).Where(o => o != null && IsOfKind(o)).ToList();
            if (members.Count == 0)
            {
                return 0;
            }
            var group = Project.Add(ObjectKind.Graph, "", members[0].OwnerId).Set("SheetId", members[0].Get("SheetId", 0));
            group.Link("Graphs").AddRange(members.Select(m => m.Id));
            return MoveTo(group);
        }

        public double GetTextHeight() => IsText ? Item.Get("Height", 0.0) : 0;
        public int SetTextHeight(double hgt) => IsText ? Change(() => Item.Set("Height", hgt)) : 0;
        public string GetTextFontName() => IsText ? Item.Get("FontName", "") : "";
        public int SetTextFontName(string newname) => IsText ? Change(() => Item.Set("FontName", newname)) : 0;
        public int GetColour() => Item?.Get("Colour", 0) ?? 0;

        /// <summary>Sets the colour; the old one</summary>
        public int SetColour(int newcol)
        {
            int old = GetColour();
            return Change(() => Item.Set("Colour", newcol)) == 0 ? 0 : old;
        }

        /// <summary>Sets the line width; the old one</summary>
        public double SetLineWidth(double newwid)
        {
            double old = Item?.Get("LineWidth", 0.0) ?? 0;
            return Change(() => Item.Set("LineWidth", newwid)) == 0 ? 0 : old;
        }

        public int SetHatchPattern(int newpat, double angle1, double angle2)
            => Change(() => Item.Set("HatchPattern", newpat).Set("HatchAngles", new[] { angle1, angle2 }));

        /// <summary>The project's drawing default of that name</summary>
        private T Default<T>(string name, T fallback)
            => Project.Values.TryGetValue(name, out var value) && value != null
                   ? (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture)
                   : fallback;

        private int Change(Action change)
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
