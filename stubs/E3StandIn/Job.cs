// Stands in for E3.series' job object (e3Job), the open project, on the in-memory model.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace E3StandIn
{
    /// <summary>
    /// The job always stands on the open project (Model.Project): with none open every member answers 0, "" or nothing
    /// </summary>
    public partial class Job : StandInObject, e3.e3Job
    {
        public Job(E3Model model) : base(model, ObjectKind.Job)
        {
        }

        #region Id, name, path

        public new int GetId() => Project?.Id ?? 0;
        public new int SetId(int id) => id != 0 && id == Project?.Id ? id : 0;
        public string GetName() => Project?.Name ?? "";
        public string GetPath() => Project?.Path ?? "";
        public int IsMultiuserProject() => Project?.IsMultiuser == true ? 1 : 0;
        public string GetMultiuserPath() => Project?.MultiuserPath ?? "";
        public double GetGridSize() => Project?.GridSize ?? 0;

        public int Save()
        {
            if (Project == null)
            {
                return 0;
            }
            // This stub only sets a flag and writes no file, unlike E3, which saves the project to
            // disk.
            Project.Saved = true;
            return 1;
        }

        public string GetGidOfId(int id) => Project?.Find(id)?.Gid ?? "";
        public int GetIdOfGid(string gid) => Project?.Objects.Values.FirstOrDefault(o => o.Gid == gid)?.Id ?? 0;

        #endregion

        #region Objects

        public object CreateSheetObject() => new Sheet(Model);
        public object CreateDeviceObject() => new Device(Model);
        public object CreateComponentObject() => new Component(Model);
        public object CreatePinObject() => new Pin(Model);
        public object CreateGraphObject() => new Graph(Model);
        public object CreateSymbolObject() => new Symbol(Model);
        public object CreateFieldObject() => new Field(Model);
        public object CreateBundleObject() => new Bundle(Model);
        public object CreateTextObject() => new Text(Model);
        public object CreateAttributeObject() => new Attribute(Model);
        public object CreateConnectionObject() => new Connection(Model);
        public object CreateNetSegmentObject() => new NetSegment(Model);
        public object CreateSignalObject() => new Signal(Model);
        public object CreateTestpointObject() => new Testpoint(Model);
        public object CreateModuleObject() => new Module(Model);
        public object CreateModulePortObject() => new ModulePort(Model);
        public object CreateSupplyObject() => new Supply(Model);
        public object CreateExternalDocumentObject() => new ExternalDocument(Model);
        public object CreateVariantObject() => new Variant(Model);
        public object CreateOptionObject() => new Option(Model);
        public object CreateOutlineObject() => new Outline(Model);
        public object CreateSlotObject() => new Slot(Model);
        public object CreateNetObject() => new Net(Model);
        public object CreateBoardObject() => new Board(Model);
        public object CreateLayerObject() => new Layer(Model);
        public object CreateStructureNodeObject() => new StructureNode(Model);
        public object CreateTreeObject() => new Tree(Model);
        public object CreateDimensionObject() => new Dimension(Model);
        public object CreateGroupObject() => new Group(Model);
        public object CreateFunctionalUnitObject() => new FunctionalUnit(Model);
        public object CreateFunctionalPortObject() => new FunctionalPort(Model);
        public object CreateConnectLineObject() => new ConnectLine(Model);

        #endregion

        #region Ids

        public int GetSheetCount() => SheetIds().Count();
        public int GetSheetIds(ref object ids) => Project == null ? 0 : ToE3(SheetIds(), out ids);
        public int GetAllSheetIds(ref object ids) => Project == null ? 0 : ToE3(WithEmbedded(SheetIds()), out ids);
        public int GetAllDeviceCount() => AllDeviceIds().Count();
        public int GetAllDeviceIds(ref object ids) => Project == null ? 0 : ToE3(AllDeviceIds(), out ids);
        public int GetDeviceCount() => DeviceIds().Count();
        public int GetDeviceIds(ref object ids) => Project == null ? 0 : ToE3(DeviceIds(), out ids);
        public int GetTerminalCount() => TerminalIds().Count();
        public int GetTerminalIds(ref object ids) => Project == null ? 0 : ToE3(TerminalIds(), out ids);
        public int GetAllComponentCount() => IdsOf(ObjectKind.Component).Count();
        public int GetAllComponentIds(ref object ids) => Project == null ? 0 : ToE3(IdsOf(ObjectKind.Component), out ids);
        public int GetSymbolCount() => IdsOf(ObjectKind.Symbol).Count();

        /// <summary>
        /// level and view are ignored in this stub and symnam must match a symbol's name exactly,
        /// whereas E3 also narrows the list by level and view.
        /// </summary>
        public int GetSymbolIds(ref object ids, string symnam = null, int level = -1, int view = -1)
            => Project == null ? 0 : ToE3(IdsOf(ObjectKind.Symbol, s => string.IsNullOrEmpty(symnam) || s.Name == symnam), out ids);

        public int GetSignalCount() => IdsOf(ObjectKind.Signal).Count();
        public int GetSignalIds(ref object ids) => Project == null ? 0 : ToE3(IdsOf(ObjectKind.Signal), out ids);
        public int GetStructureNodeIds(ref object ids) => Project == null ? 0 : ToE3(IdsOf(ObjectKind.StructureNode, n => n.OwnerId == 0), out ids);

        private IEnumerable<int> SheetIds() => Project?.Link("Sheets").ToList() ?? new List<int>();

        private IEnumerable<int> WithEmbedded(IEnumerable<int> sheetIds)
            => sheetIds.SelectMany(id => new[] { id }.Concat(WithEmbedded(Project.Find(id)?.Link("EmbeddedSheets").ToList() ?? new List<int>())));

        private IEnumerable<int> IdsOf(ObjectKind kind, Func<E3Object, bool> where = null)
            => Project?.OfKind(kind).Where(where ?? (o => true)).Select(o => o.Id).ToList() ?? new List<int>();

        private IEnumerable<int> AllDeviceIds() => IdsOf(ObjectKind.Device, d => !d.Get("IsView", false));

        private IEnumerable<int> DeviceIds()
            => IdsOf(ObjectKind.Device, d => !d.Get("IsView", false) && d.Get("Type", "") != "Cable" && d.Get("Type", "") != "WireGroup");

        private IEnumerable<int> TerminalIds() => IdsOf(ObjectKind.Device, d => !d.Get("IsView", false) && d.Get("Type", "") == "Terminal");

        #endregion

        #region Selections, active sheet and trees

        /// <summary>
        /// In this stub these read lists preset in the model, unlike E3, where selections follow
        /// what the user has selected.
        /// </summary>
        public int GetSelectedAllDeviceCount() => Selected("Devices").Count;
        public int GetSelectedAllDeviceIds(ref object ids) => Project == null ? 0 : ToE3(Selected("Devices"), out ids);
        public int GetSelectedTextCount() => Selected("Texts").Count;
        public int GetSelectedTextIds(ref object ids) => Project == null ? 0 : ToE3(Selected("Texts"), out ids);
        public int GetSelectedSymbolCount() => Selected("Symbols").Count;
        public int GetSelectedSymbolIds(ref object ids) => Project == null ? 0 : ToE3(Selected("Symbols"), out ids);
        public int GetSelectedNetSegmentCount() => Selected("NetSegments").Count;
        public int GetSelectedNetSegmentIds(ref object ids) => Project == null ? 0 : ToE3(Selected("NetSegments"), out ids);
        public int GetTreeSelectedSheetIds(ref object ids) => Project == null ? 0 : ToE3(Selected("TreeSheets"), out ids);
        public int GetTreeSelectedSheetIdsByFolder(ref object ids) => Project == null ? 0 : ToE3(Selected("TreeSheetsByFolder"), out ids);

        public int GetActiveSheetId() => Project?.Find(Project.ActiveSheetId, ObjectKind.Sheet)?.Id ?? 0;
        public int GetActiveTreeID() => Project?.Find(Project.ActiveTreeId, ObjectKind.Tree)?.Id ?? 0;
        public int GetActiveSheetTreeID() => Project?.Find(Project.ActiveSheetTreeId, ObjectKind.Tree)?.Id ?? 0;

        /// <summary>Jumps to the object: records it and makes its sheet (the object itself when it is a sheet) active; 0 for an unknown id</summary>
        public int JumpToID(int jumpid)
        {
            var item = Project?.Find(jumpid);
            if (item == null)
            {
                return 0;
            }
            // This stub only stores the id and switches ActiveSheetId, unlike E3, which brings the
            // object into view in its window.
            Project.JumpedToId = jumpid;
            var sheetId = item.Kind == ObjectKind.Sheet ? item.Id : Convert.ToInt32(item.Get<object>("SheetId", 0));
            if (sheetId != 0)
            {
                Project.ActiveSheetId = sheetId;
            }
            return 1;
        }

        private List<int> Selected(string name) => Project?.Selection(name).ToList() ?? new List<int>();

        #endregion

        #region Drawing defaults and separators

        public int GetGraphColour() => Value("GraphColour", 0);
        public int SetGraphColour(int value) => Change("GraphColour", value);
        public double GetGraphWidth() => Value("GraphWidth", 0d);
        public double SetGraphWidth(double value) => Change("GraphWidth", value);
        public int GetGraphStyle() => Value("GraphStyle", 0);
        public int SetGraphStyle(int value) => Change("GraphStyle", value);
        public string GetGraphTextFontName() => Value("GraphTextFontName", "");
        public string SetGraphTextFontName(string newname) => Change("GraphTextFontName", newname);
        public int GetGraphTextStyle() => Value("GraphTextStyle", 0);
        public int SetGraphTextStyle(int value) => Change("GraphTextStyle", value);
        public double GetGraphTextHeight() => Value("GraphTextHeight", 0d);
        public double SetGraphTextHeight(double value) => Change("GraphTextHeight", value);
        public int GetGraphTextColour() => Value("GraphTextColour", 0);
        public int SetGraphTextColour(int value) => Change("GraphTextColour", value);
        public int GetGraphHatchStyle() => Value("GraphHatchStyle", 0);
        public int SetGraphHatchStyle(int value) => Change("GraphHatchStyle", value);
        public double GetGraphHatchWidth() => Value("GraphHatchWidth", 0d);
        public double SetGraphHatchWidth(double value) => Change("GraphHatchWidth", value);
        public int GetGraphHatchColour() => Value("GraphHatchColour", 0);
        public int SetGraphHatchColour(int value) => Change("GraphHatchColour", value);
        public int GetLineColour() => Value("LineColour", 0);
        public int SetLineColour(int newcol) => Change("LineColour", newcol);
        public int GetLineStyle() => Value("LineStyle", 0);
        public int SetLineStyle(int newstl) => Change("LineStyle", newstl);

        /// <summary>E3 declares the line width an int here: the width, truncated</summary>
        public int GetLineWidth() => (int)Value("LineWidth", 0d);

        /// <summary>1 when set, 0 without a project</summary>
        public int SetLineWidth(double newwid)
        {
            if (Project == null)
            {
                return 0;
            }
            Change("LineWidth", newwid);
            return 1;
        }

        public string GetDeviceNameSeparator() => Value("DeviceNameSeparator", "");
        public string SetDeviceNameSeparator(string newsep) => Change("DeviceNameSeparator", newsep);
        public string GetLocationSeparator() => Value("LocationSeparator", "");
        public string SetLocationSeparator(string newsep) => Change("LocationSeparator", newsep);
        public string GetAssignmentSeparator() => Value("AssignmentSeparator", "");
        public string SetAssignmentSeparator(string newsep) => Change("AssignmentSeparator", newsep);
        public string GetDeviceNameSuffixSeparator() => Value("DeviceNameSuffixSeparator", "");
        public void SetDeviceNameSuffixSeparator(string newsep) => Change("DeviceNameSuffixSeparator", newsep);
        public string GetLocationSuffixSeparator() => Value("LocationSuffixSeparator", "");
        public void SetLocationSuffixSeparator(string newsep) => Change("LocationSuffixSeparator", newsep);
        public string GetAssignmentSuffixSeparator() => Value("AssignmentSuffixSeparator", "");
        public void SetAssignmentSuffixSeparator(string newsep) => Change("AssignmentSuffixSeparator", newsep);

        public object GetSettingValue(string name) => Project != null && Project.Settings.TryGetValue(name, out var value) ? value : null;

        /// <summary>Sets the setting; its old value (null when it had none)</summary>
        public object SetSettingValue(string name, ref object value)
        {
            if (Project == null)
            {
                return null;
            }
            var old = GetSettingValue(name);
            Project.Settings[name] = value;
            return old;
        }

        private T Value<T>(string name, T fallback)
            => Project != null && Project.Values.TryGetValue(name, out var value) && value != null
                   ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
                   : fallback;

        /// <summary>Sets the project's value; the previous one (nothing is set without a project)</summary>
        private T Change<T>(string name, T value)
        {
            var old = Value(name, typeof(T) == typeof(string) ? (T)(object)"" : default(T));
            Project?.Set(name, value);
            return old;
        }

        #endregion

        #region Attributes

        public new int GetAttributeCount() => Project == null ? 0 : Project.Attributes(Project).Count();

        public new int GetAttributeIds(ref object ids, string attnam = null)
            => Project == null ? 0 : ToE3(Project.Attributes(Project, attnam).Select(a => a.Id), out ids);

        public new string GetAttributeValue(string name) => Project == null ? "" : Project.GetAttributeValue(Project, name);
        public new int SetAttributeValue(string name, string value) => Project == null ? 0 : Project.SetAttributeValue(Project, name, value);
        public new int DeleteAttribute(string name) => Project == null ? 0 : Project.DeleteAttribute(Project, name);
        public new int HasAttribute(string name) => Project != null && Project.Attributes(Project, name).Any() ? 1 : 0;

        #endregion

        #region Exports and templates

        /// <summary>
        /// Writes the text file `name`: a line "Kind;Id;Name" per sheet given and per object on it (symbols and fields,
        /// texts, graphs and, unless option 1 (without connections), net segments); 0 when an id is not a sheet
        /// </summary>
        public int ExportDrawing(string name, ref object shtids, int options)
        {
            // Only bit 1 of options is read in this stub, and the result is a plain text listing
            // rather than the drawing file E3 writes.
            var sheets = Sheets(shtids);
            return sheets == null ? 0 : Write(name, sheets.SelectMany(s => new[] { s }.Concat(OnSheet(s, options))).Select(Line));
        }

        /// <summary>Writes the file naming the sheets, one a line; 0 when an id is not a sheet</summary>
        public int ExportPDF(string file, ref object shtids, int options, string password = null)
        {
            // options and password are ignored in this stub, and the file holds sheet names as
            // plain text, unlike E3, which writes a PDF of the sheets.
            var sheets = Sheets(shtids);
            return sheets == null ? 0 : Write(file, sheets.Select(s => s.Name));
        }

        /// <summary>Records the export in the project's files; 1</summary>
        public int ExportToDB(int bOverwrite)
        {
            if (Project == null)
            {
                return 0;
            }
            // This stub only records the call and ignores bOverwrite, unlike E3, which writes the
            // project into its database.
            Project.Files.Add("ExportToDB");
            return 1;
        }

        /// <summary>Adds a root structure node per line "TypeName;NodeName" of the file; 0 when the file can't be read</summary>
        public int LoadStructureTemplate(string structure_file)
        {
            string[] lines;
            try
            {
                lines = Project == null ? null : File.ReadAllLines(structure_file);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                lines = null;
            }
            if (lines == null)
            {
                return 0;
            }
            foreach (var parts in lines.Where(l => l.Trim() != "").Select(l => l.Split(';')))
            {
                Project.Add(ObjectKind.StructureNode, parts.Length > 1 ? parts[1].Trim() : "")
                       .Set("TypeName", parts[0].Trim()).Set("AllowSheets", true).Set("AllowDevices", true);
            }
            Project.Files.Add(structure_file);
            return 1;
        }

        /// <summary>The sheets of the E3 array (element 0 unused); null without a project or when an id is not a sheet</summary>
        private List<E3Object> Sheets(object shtids)
        {
            var ids = shtids is Array array ? array.Cast<object>().Skip(1).Where(o => o != null).Select(Convert.ToInt32) : Enumerable.Empty<int>();
            var sheets = Project == null ? null : ids.Select(id => Project.Find(id, ObjectKind.Sheet)).ToList();
            return sheets == null || sheets.Contains(null) ? null : sheets;
        }

        private IEnumerable<E3Object> OnSheet(E3Object sheet, int options)
            => new[] { "Symbols", "Texts", "Graphs", "NetSegments" }.Where(r => r != "NetSegments" || (options & 1) == 0)
                                                                   .SelectMany(sheet.Link).Distinct().Select(Project.Find).Where(o => o != null);

        private static string Line(E3Object item) => $"{item.Kind};{item.Id};{(item.Kind == ObjectKind.Text ? item.Get("Text", "") : item.Name)}";

        private int Write(string file, IEnumerable<string> lines)
        {
            try
            {
                File.WriteAllLines(file, lines);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return 0;
            }
            Project.Files.Add(file);
            return 1;
        }

        #endregion
    }
}
