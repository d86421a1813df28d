// Stands in for E3.series: sets up the in-memory project for tests and the example: sheets, devices, pins, cores, symbols and texts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace E3StandIn
{
    public static class DrawingSetup
    {
        /// <summary>Width and height in mm of the plain A formats (landscape) that sheet Create and SetFormat know</summary>
        internal static readonly Dictionary<string, double[]> Formats = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["A4"] = new[] { 297.0, 210.0 },
            ["A3"] = new[] { 420.0, 297.0 },
            ["A2"] = new[] { 594.0, 420.0 },
            ["A1"] = new[] { 841.0, 594.0 },
            ["A0"] = new[] { 1189.0, 841.0 },
        };

        /// <summary>A top-level sheet, visible, with the drawing area (0, 0, width, height) and the working area 10 mm inside it</summary>
        public static E3Object AddSheet(this E3Project project, string name, string format = "A3", double width = 420, double height = 297)
        {
            var sheet = NewSheet(project, name, format, width, height);
            project.Link("Sheets").Add(sheet.Id);
            return sheet;
        }

        /// <summary>A sheet embedded in the parent sheet, of the parent's format and size</summary>
        public static E3Object AddEmbeddedSheet(this E3Project project, E3Object parent, string name)
        {
            var area = parent.Get<double[]>("DrawingArea") ?? new[] { 0.0, 0.0, 420.0, 297.0 };
            var sheet = NewSheet(project, name, parent.Get("Format", ""), area[2] - area[0], area[3] - area[1]).Set("ParentSheetId", parent.Id);
            parent.Link("EmbeddedSheets").Add(sheet.Id);
            return sheet;
        }

        /// <summary>A device of that type ("Device", "Terminal", "TerminalBlock", "Cable", "WireGroup", "CableDuct", "Mount", "Assembly")</summary>
        public static E3Object AddDevice(this E3Project project, string name, string type = "Device", string location = "", string assignment = "")
            => project.Add(ObjectKind.Device, name).Set("Type", type).Set("Location", location).Set("Assignment", assignment);

        /// <summary>A device listed among the parent's devices: a part of an assembly, a terminal of a terminal block</summary>
        public static E3Object AddSubDevice(this E3Project project, E3Object parent, string name, string type = "Device")
        {
            var device = project.AddDevice(name, type, parent.Get("Location", ""), parent.Get("Assignment", ""));
            var parentType = parent.Get("Type", "");
            if (parentType == "Assembly")
            {
                device.Set("AssemblyId", parent.Id);
            }
            if (parentType == "TerminalBlock")
            {
                device.Set("TerminalBlockId", parent.Id);
            }
            parent.Link("Devices").Add(device.Id);
            return device;
        }

        public static E3Object AddPin(this E3Project project, E3Object device, string name, string signalName = "")
        {
            var pin = project.Add(ObjectKind.Pin, name, device.Id).Set("SignalName", signalName);
            device.Link("Pins").Add(pin.Id);
            return pin;
        }

        /// <summary>A core of the cable connecting the two pins (null: open end), listed in their cores</summary>
        public static E3Object AddCore(this E3Project project, E3Object cable, string name, E3Object endPin1 = null, E3Object endPin2 = null)
        {
            var core = project.AddPin(cable, name).Set("Core", true).Set("EndPin1", endPin1?.Id ?? 0).Set("EndPin2", endPin2?.Id ?? 0);
            endPin1?.Link("Cores").Add(core.Id);
            endPin2?.Link("Cores").Add(core.Id);
            return core;
        }

        /// <summary>
        /// A symbol of the device (null: none) placed at (x, y) on the sheet (null: not placed), its area (0, 0, width, height)
        /// relative to its position; the type name is the name when not given
        /// </summary>
        public static E3Object PlaceSymbol(this E3Project project, E3Object sheet, E3Object device, string name, double x = 0, double y = 0,
                                           string typeName = null, double width = 20, double height = 10, string mode = "")
        {
            var symbol = project.Add(ObjectKind.Symbol, name, device?.Id ?? 0)
                                .Set("TypeName", typeName ?? name).Set("Version", "1").Set("Mode", mode)
                                .Set("Area", new[] { 0, 0, width, height })
                                .Set("SheetId", sheet?.Id ?? 0).Set("X", sheet == null ? 0 : x).Set("Y", sheet == null ? 0 : y);
            sheet?.Link("Symbols").Add(symbol.Id);
            device?.Link("Symbols").Add(symbol.Id);
            return symbol;
        }

        /// <summary>A text of that type on the sheet or symbol, at the symbol's position or at (x, y) on the sheet</summary>
        public static E3Object AddText(this E3Project project, E3Object owner, string text, int type = 0, double x = 0, double y = 0)
        {
            bool onSheet = owner.Kind == ObjectKind.Sheet;
            var item = project.Add(ObjectKind.Text, "", owner.Id)
                              .Set("Text", text).Set("Type", type).Set("Visible", true)
                              .Set("Alignment", 1).Set("Style", 0).Set("Mode", 1)
                              .Set("SheetId", onSheet ? owner.Id : owner.Get("SheetId", 0))
                              .Set("X", onSheet ? x : owner.Get("X", 0.0)).Set("Y", onSheet ? y : owner.Get("Y", 0.0));
            owner.Link("Texts").Add(item.Id);
            return item;
        }

        internal static E3Object NewSheet(E3Project project, string name, string format, double width, double height)
            => project.Add(ObjectKind.Sheet, name)
                      .Set("Format", format).Set("Visible", true)
                      .Set("DrawingArea", new[] { 0, 0, width, height })
                      .Set("WorkingArea", new[] { 10, 10, width - 10, height - 10 });

        /// <summary>Width and height of the format, those of A3 when the format is not one of the A formats</summary>
        internal static double[] FormatSize(string format) => Formats.TryGetValue(format ?? "", out var size) ? size : Formats["A3"];

        /// <summary>The area (xmin, ymin, xmax, ymax) moved by (dx, dy), into the four refs; 1, or 0 and zeros when there is no area</summary>
        internal static int FillArea(double[] area, double dx, double dy, ref object xmin, ref object ymin, ref object xmax, ref object ymax)
        {
            bool found = area != null && area.Length >= 4;
            xmin = found ? Math.Min(area[0], area[2]) + dx : 0.0;
            ymin = found ? Math.Min(area[1], area[3]) + dy : 0.0;
            xmax = found ? Math.Max(area[0], area[2]) + dx : 0.0;
            ymax = found ? Math.Max(area[1], area[3]) + dy : 0.0;
            return found ? 1 : 0;
        }

        /// <summary>The sheet id, position and grid (digits of the grid's last part: column, letters: row) of a placed object; 0 when not placed</summary>
        internal static int FillLocation(E3Project project, E3Object item, ref object x, ref object y, ref object grid, ref object column, ref object row)
        {
            int sheetId = item != null && project.Find(item.Get("SheetId", 0), ObjectKind.Sheet) != null ? item.Get("SheetId", 0) : 0;
            var position = sheetId == 0 ? "" : item.Get("Grid", "");
            var cell = position.Substring(position.LastIndexOf('.') + 1);
            x = sheetId == 0 ? 0.0 : item.Get("X", 0.0);
            y = sheetId == 0 ? 0.0 : item.Get("Y", 0.0);
            grid = position;
            column = new string(cell.Where(char.IsDigit).ToArray());
            row = new string(cell.Where(char.IsLetter).ToArray());
            return sheetId;
        }
    }
}
