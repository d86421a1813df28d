/*
 * Wraps the COM job object of the open project, which it gets from the application's COM object,
 * and forwards most calls to it almost unchanged. A COM integer result of 1 becomes true, and
 * enums and flags are cast to and from int. Entity collections come from passing an ID-list
 * source, as a delegate or method group, to an iterator entity's GetEnumerable. Single entities
 * come from the CreateXxxObject factories, which call CreateObject on this job. PDF and drawing
 * exports turn ID lists into E3 arrays, boxed in an object because the COM methods take them by
 * ref.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    /// <summary>
    /// Класс (строго) для работы с текущим проектом.
    /// В случае отсутствия открытого проекта будут выбрасываться исключения
    /// </summary>
    public class E3Job : ComWrapper, IJob
    {
        /// <summary>
        /// The base class gets the application as parent and a factory lambda that creates the job
        /// COM object through the application's CreateJobObject; the parent is later cast to
        /// IApplication in IsMultiuserProject.
        /// </summary>
        public E3Job(E3Application app)
            : base(app, () => app.ComObject.CreateJobObject())
        {
        }

        /// <summary>
        /// Позволяет найти ID символов на схеме
        /// </summary>
        public IEnumerable<int> GetSymbolIds()
        {
            return ComObject.GetSymbolIdsList();
        }

        /// <summary>
        /// Позволяет найти ID всех компонентов проекта
        /// </summary>
        public IEnumerable<int> GetAllComponentIds()
        {
            return ComObject.GetAllComponentIdsList();
        }

        public IEnumerable<int> GetAllDeviceIds()
        {
            return ComObject.GetAllDeviceIdsList();
        }

        public IEnumerable<int> GetSelectedAllDeviceIds()
        {
            return ComObject.GetSelectedAllDeviceIdsList();
        }

        public IEnumerable<int> GetSelectedSymbolIds()
        {
            return ComObject.GetSelectedSymbolIdsList();
        }

        public bool IsMultiuserProject()
        {
            // Short-circuits, so the project is only asked when the application itself reports
            // multiuser mode; the project must also return exactly 1, and any other integer counts
            // as false.
            return ((IApplication)Parent).IsMultiuser() &&  ComObject.IsMultiuserProject() == 1;
        }

        public string GetMultiuserPath()
        {
            return ComObject.GetMultiuserPath();
        }

        public string GetGraphTextFontName()
        {
            return ComObject.GetGraphTextFontName();
        }

        public string SetGraphTextFontName(string newname)
        {
            return ComObject.SetGraphTextFontName(newname);
        }

        /// <summary>
        /// The setter drops the string that SetGraphTextFontName returns, so callers of the
        /// property cannot see the COM result.
        /// </summary>
        public string GraphTextFontName
        {
            get { return GetGraphTextFontName(); }
            set { SetGraphTextFontName(value); }
        }

        public System.Drawing.FontStyle GetGraphTextStyle()
        {
            // The COM integer is cast without checks, so the bits map directly onto FontStyle
            // flags; for example, 3 reads as Bold | Italic.
            return (System.Drawing.FontStyle)ComObject.GetGraphTextStyle();
        }

        public System.Drawing.FontStyle SetGraphTextStyle(System.Drawing.FontStyle value)
        {
            return (System.Drawing.FontStyle)ComObject.SetGraphTextStyle((int)value);
        }

        /// <summary>
        /// Reads and writes COM directly rather than through GetGraphTextStyle and
        /// SetGraphTextStyle, giving the same value; the setter discards the returned style.
        /// </summary>
        public System.Drawing.FontStyle GraphTextStyle
        {
            get { return (System.Drawing.FontStyle)ComObject.GetGraphTextStyle(); }
            set { ComObject.SetGraphTextStyle((int)value); }
        }

        public double GraphTextHeight
        {
            get { return ComObject.GetGraphTextHeight(); }
            set { ComObject.SetGraphTextHeight(value); }
        }       

        public int GraphTextColour
        {
            get { return ComObject.GetGraphTextColour(); }
            set { ComObject.SetGraphTextColour(value); }
        }      

        public double LineWidth
        {
            get { return ComObject.GetLineWidth(); }
            set { ComObject.SetLineWidth(value); }
        }       

        public double GraphWidth
        {
            get { return ComObject.GetGraphWidth(); }
            set { ComObject.SetGraphWidth(value); }
        }       

        public int LineStyle
        {
            get { return ComObject.GetLineStyle(); }
            set { ComObject.SetLineStyle(value); }
        }

        public int LineColour
        {
            get { return ComObject.GetLineColour(); }
            set { ComObject.SetLineColour(value); }
        }

        public double GetGridSize()
        {
            return ComObject.GetGridSize();
        }

        public int GraphColour
        {
            get { return ComObject.GetGraphColour(); }
            set { ComObject.SetGraphColour(value); }
        }        

        public int GraphHatchColour
        {
            get { return ComObject.GetGraphHatchColour(); }
            set { ComObject.SetGraphHatchColour(value); }
        }        

        public int GraphHatchStyle
        {
            get { return ComObject.GetGraphHatchStyle(); }
            set { ComObject.SetGraphHatchStyle(value); }
        }        

        public double GraphHatchWidth
        {
            get { return ComObject.GetGraphHatchWidth(); }
            set { ComObject.SetGraphHatchWidth(value); }
        }        

        public string DeviceNameSuffixSeparator
        {
            get { return ComObject.GetDeviceNameSuffixSeparator(); }
            set { ComObject.SetDeviceNameSuffixSeparator(value); }
        }       

        public string AssignmentSuffixSeparator
        {
            get { return ComObject.GetAssignmentSuffixSeparator(); }
            set { ComObject.SetAssignmentSuffixSeparator(value); }
        }       

        public string LocationSuffixSeparator
        {
            get { return ComObject.GetLocationSuffixSeparator(); }
            set { ComObject.SetLocationSuffixSeparator(value); }
        }        

        public string DeviceNameSeparator
        {
            get { return ComObject.GetDeviceNameSeparator(); }
            set { ComObject.SetDeviceNameSeparator(value); }
        }       

        public string AssignmentSeparator
        {
            get { return ComObject.GetAssignmentSeparator(); }
            set { ComObject.SetAssignmentSeparator(value); }
        }       

        public string LocationSeparator
        {
            get { return ComObject.GetLocationSeparator(); }
            set { ComObject.SetLocationSeparator(value); }
        }

        public void JumpToID(int id)
        {
            ComObject.JumpToID(id);
        }

        /// <summary>
        /// Only the entity's numeric Id is used, so a null entity throws NullReferenceException
        /// before any COM call.
        /// </summary>
        public void JumpTo(IE3IdentificatedGlobal entity)
        {
            JumpToID(entity.Id);
        }

        /// <summary>
        /// Сохранение текущего проекта
        /// </summary>
        public bool Save()
        {
            // Only a COM return of exactly 1 counts as success; zero or any other code gives
            // false.
            return ComObject.Save() == 1;
        }

        /// <summary>
        /// Получение пути до проекта
        /// </summary>
        public string GetPath()
        {
            return ComObject.GetPath();
        }

        public int GetAllDeviceCount()
        {
            return ComObject.GetAllDeviceCount();
        }

        public object GetSettingValue(string name)
        {
            return ComObject.GetSettingValue(name);
        }

        public object SetSettingValue(string name, object value)
        {
            // The value is passed by ref to match the COM signature; only the local parameter copy
            // is passed, so the caller's variable is never reassigned.
            return ComObject.SetSettingValue(name, ref value);
        }

        public int ExportToDB(bool overwrite)
        {
            // The bool becomes the integer flag the COM call expects: true is 1 and false is 0;
            // the raw COM integer result is returned unchanged.
            return ComObject.ExportToDB(overwrite ? 1 : 0);
        }

        public bool IsProjectLoaded()
        {
            // The null check covers ComObject being null when the wrapped object is not a job; a
            // job ID of 0 is treated as no loaded project.
            return ComObject != null && ComObject.GetId() != 0;
        }
        /// <summary>
        /// Возвращает число листов схемы
        /// </summary>
        public int GetSheetCount()
        {
            return ComObject.GetSheetCount();
        }

        /// <summary>
        /// Возвращает список ID листов
        /// </summary>
        public IEnumerable<int> GetSheetIds()
        {
            return ComObject.GetSheetIdsList();
        }

        public string GetGidOfId(int id)
        {
            return ComObject.GetGidOfId(id);
        }

        /// <summary>
        /// This overload reads entity.Id and delegates to the integer overload.
        /// </summary>
        public string GetGidOfId(IE3IdentificatedGlobal entity)
        {
            return GetGidOfId(entity.Id);
        }

        public int GetIdOfGid(string gid)
        {
            return ComObject.GetIdOfGid(gid);
        }
        
        #region Sheets
        /// <summary>
        /// Passes the GetSheetIds method group rather than a list, so the iterator decides when
        /// sheet IDs are requested.
        /// </summary>
        public IEnumerable<ISheet> GetSheets(ISheet iterator)
        {
            return iterator.GetEnumerable(GetSheetIds);
        }

        public ITree GetActiveTree()
        {
            // The active tree ID from COM is wrapped through CreateTreeObject, so callers get an
            // ITree even when the ID is 0.
            return CreateTreeObject(ComObject.GetActiveTreeID());
        }

        public ITree GetActiveSheetTree()
        {
            return CreateTreeObject(ComObject.GetActiveSheetTreeID());
        }

        /// <summary>
        /// Возвращает активный лист. Если листа нет, то Id == 0
        /// </summary>
        public ISheet GetActiveSheet()
        {
            // Wraps whatever ID COM reports through CreateSheetObject, without checking it first.
            return CreateSheetObject(ComObject.GetActiveSheetId());
        }              

        /// <summary>
        /// The options flags are cast to int, and password defaults to an empty string when the
        /// caller omits it.
        /// </summary>
        public int ExportPDF(string fileName, IList<int> sheetIds, ExportPDFFlags options, string password = "")
        {
            // The converted array is held in an object variable because the COM ExportPDF takes
            // the sheet list by ref.
            object sheets = sheetIds.ToE3Array();
            return ComObject.ExportPDF(fileName, ref sheets, (int)options, password);
        }
        #endregion

        #region Select
        public int GetSelectedSymbolCount()
        {
            return ComObject.GetSelectedSymbolCount();
        }
        #endregion

        #region Export
        public bool LoadStructureTemplate(string file)
        {
            // A missing file returns false at once and never reaches COM; an existing file still
            // needs a COM result of 1.
            return File.Exists(file) && ComObject.LoadStructureTemplate(file) == 1;
        }

        public bool ExportDrawing(string filename, IList<int> ids, ExportDrawingOptionsEnum options)
        {
            // The check is case-sensitive and culture-based, so "plan.e3p" passes while "plan.E3P"
            // throws before any IDs are converted.
            if (!filename.EndsWith(".e3p"))
            {
                throw new ArgumentException("Файл фрагмента схемы должен иметь формат .e3p");
            }

            object e3ids = ids.ToE3Array();
            return ComObject.ExportDrawing(filename, ref e3ids, (int)options) == 1;
        }

        /// <summary>
        /// Exports the given IDs to a temporary .e3p file and returns its text lines, or null when
        /// ExportDrawing reports failure.
        /// </summary>
        public IEnumerable<string> ExportDrawingToStringLines(IList<int> ids, ExportDrawingOptionsEnum options)
        {
            // Takes a random name such as "k3jd9s2a.qwe" from the temp folder and keeps only its
            // stem, giving "k3jd9s2a.e3p". This passes the .e3p extension check in ExportDrawing.
            var tempFilename = Path.Combine(Path.GetTempPath(), String.Format("{0}.e3p", Path.GetFileNameWithoutExtension(Path.GetRandomFileName())));
            // Reads the file only when the export returned true; otherwise the result is null
            // rather than an empty sequence.
            var lines = ExportDrawing(tempFilename, ids, options) ?
                        File.ReadAllLines(tempFilename) :
                        null;
            // Runs on both outcomes; File.Delete does not throw when the export never created the
            // file.
            File.Delete(tempFilename);
            return lines;
        }
        #endregion

        #region Iterators

        public IEnumerable<IComponent> GetAllComponents(IComponent iterator)
        {
            return iterator.GetEnumerable(GetAllComponentIds);
        }

        public IEnumerable<INetSegment> GetSelectedNetSegments(INetSegment iterator)
        {
            // The lambda defers the COM selection query to the iterator instead of fetching IDs
            // here.
            return iterator.GetEnumerable(() => ComObject.GetSelectedNetSegmentIdsList());
        }

        public IEnumerable<ISheet> GetTreeSelectedSheets(ISheet iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetTreeSelectedSheetIdsList());
        }

        public int GetTreeSelectedSheetsCount()
        {
            // Makes its own COM call for the list, separate from the one behind
            // GetTreeSelectedSheets, so the selection may change between the two.
            return ComObject.GetTreeSelectedSheetIdsList().Count();
        }

        public IEnumerable<ISheet> GetTreeSelectedSheetsByFolder(ISheet iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetTreeSelectedSheetIdsByFolderList());
        }

        public int GetTreeSelectedSheetsByFolderCount()
        {
            return ComObject.GetTreeSelectedSheetIdsByFolderList().Count();
        }

        public IEnumerable<IDevice> GetAllDevices(IDevice iterator)
        {
            return iterator.GetEnumerable(GetAllDeviceIds);
        }

        public IEnumerable<IDevice> GetSelectedAllDevices(IDevice iterator)
        {
            return iterator.GetEnumerable(GetSelectedAllDeviceIds);
        }

        public IEnumerable<ISymbol> GetSymbols(ISymbol iterator)
        {
            return iterator.GetEnumerable(GetSymbolIds);
        }

        public IEnumerable<ISymbol> GetSelectedSymbols(ISymbol iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetSelectedSymbolIdsList());
        }

        public IEnumerable<IField> GetSelectedFields(IField iterator)
        {
            // Feeds the selected symbol IDs to a field iterator and keeps only items whose Id
            // reads as non-zero.
            return iterator.GetEnumerable(GetSelectedSymbolIds)
                           .Where(f => f.Id != 0);
        }

        public IEnumerable<IText> GetSelectedTexts(IText iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetSelectedTextIdsList());
        }

        public IEnumerable<ISheet> GetAllSheets(ISheet iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetAllSheetIdsList());
        }

        public IEnumerable<IStructureNode> GetStructureNodes(IStructureNode iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetStructureNodeIdsList());
        }

        public IEnumerable<IDevice> GetDevices(IDevice iterator)
        {
            return iterator.GetEnumerable(() => ComObject.GetDeviceIdsList());
        }
        #endregion

        #region Entities
        /// <summary>
        /// Each factory defaults id to 0 and forwards to the generic CreateObject extension on this
        /// job, changing only the requested interface type.
        /// </summary>
        public IBoard CreateBoardObject(int id = 0) { return this.CreateObject<IBoard>(id); }
        public IBundle CreateBundleObject(int id = 0) { return this.CreateObject<IBundle>(id); }
        public IConnection CreateConnectionObject(int id = 0) { return this.CreateObject<IConnection>(id); }
        public IConnectLine CreateConnectLineObject(int id = 0) { return this.CreateObject<IConnectLine>(id); }
        public IDevice CreateDeviceObject(int id = 0) { return this.CreateObject<IDevice>(id); }
        public IPin CreatePinObject(int id = 0) { return this.CreateObject<IPin>(id); }
        public IComponent CreateComponentObject(int id = 0) { return this.CreateObject<IComponent>(id); }
        public IAttribute CreateAttributeObject(int id = 0) { return this.CreateObject<IAttribute>(id); }
        public ITree CreateTreeObject(int id = 0) { return this.CreateObject<ITree>(id); }
        public ISheet CreateSheetObject(int id = 0) { return this.CreateObject<ISheet>(id); }
        public ISymbol CreateSymbolObject(int id = 0) { return this.CreateObject<ISymbol>(id); }
        public ISignal CreateSignalObject(int id = 0) { return this.CreateObject<ISignal>(id); }
        public INet CreateNetObject(int id = 0) { return this.CreateObject<INet>(id); }
        public INetSegment CreateNetSegmentObject(int id = 0) { return this.CreateObject<INetSegment>(id); }
        public IField CreateFieldObject(int id = 0) { return this.CreateObject<IField>(id); }
        public IText CreateTextObject(int id = 0) { return this.CreateObject<IText>(id); }
        public IGraph CreateGraphObject(int id = 0) { return this.CreateObject<IGraph>(id); }
        public IStructureNode CreateStructureNodeObject(int id = 0) { return this.CreateObject<IStructureNode>(id); }
        public IFunctionalPort CreateFunctionalPortObject(int id = 0) { return this.CreateObject<IFunctionalPort>(id); }
        public IFunctionalUnit CreateFunctionalUnitObject(int id = 0) { return this.CreateObject<IFunctionalUnit>(id); }
        public IGroup CreateGroupObject(int id = 0) { return this.CreateObject<IGroup>(id); }
        public ILayer CreateLayerObject(int id = 0) { return this.CreateObject<ILayer>(id); }
        public IModule CreateModuleObject(int id = 0) { return this.CreateObject<IModule>(id); }
        public IOption CreateOptionObject(int id = 0) { return this.CreateObject<IOption>(id); }
        public IOutline CreateOutlineObject(int id = 0) { return this.CreateObject<IOutline>(id); }
        public ISlot CreateSlotObject(int id = 0) { return this.CreateObject<ISlot>(id); }
        public ISupply CreateSupplyObject(int id = 0) { return this.CreateObject<ISupply>(id); }
        public ITestpoint CreateTestpointObject(int id = 0) { return this.CreateObject<ITestpoint>(id); }
        public IVariant CreateVariantObject(int id = 0) { return this.CreateObject<IVariant>(id); }
        #endregion

        #region UntypedComObject

        /// <summary>
        /// Uses an "as" cast, so it is null when the wrapped object is not an e3Job. Members that
        /// use it without a check then throw NullReferenceException; IsProjectLoaded is the one
        /// that checks.
        /// </summary>
        public e3.e3Job ComObject { get { return this.UntypedComObject as e3.e3Job; } }

        #endregion

        #region IHasName

        /// <summary>
        /// The property only forwards to GetName, so each read makes a COM call.
        /// </summary>
        public string Name { get { return this.GetName(); } }
        public string GetName()
        {
            return ComObject.GetName();
        }

        #endregion

        #region IHasAttributes

        public bool HasAttribute(string attributeName)
        {
            // Any result other than exactly 1 from COM means the attribute is treated as absent.
            return ComObject.HasAttribute(attributeName) == 1;
        }

        public string GetAttributeValue(string attributeName)
        {
            return ComObject.GetAttributeValue(attributeName);
        }

        public int SetAttributeValue(string attributeName, string attributeValue)
        {
            return ComObject.SetAttributeValue(attributeName, attributeValue);
        }

        public IEnumerable<int> GetAttributeIds()
        {
            return ComObject.GetAttributeIdsList();
        }

        public IEnumerable<E3series.Simplify.Entities.Interfaces.IAttribute> GetAttributes(E3series.Simplify.Entities.Interfaces.IAttribute iterator)
        {
            // Passes GetAttributeIds as the ID source, so the attribute IDs are read from the job
            // itself.
            return iterator.GetEnumerable(GetAttributeIds);
        }

        public IEnumerable<E3series.Simplify.Entities.Interfaces.IAttribute> GetAttributes(E3series.Simplify.Entities.Interfaces.IAttribute iterator, string attributeName)
        {
            // Fetches all job attributes and filters lazily, keeping those whose InternalName or
            // display Name equals attributeName by ordinal, case-sensitive comparison.
            return GetAttributes(iterator)
                  .Where(a => string.Equals(a.InternalName, attributeName) ||
                              string.Equals(a.Name, attributeName));
        }

        public bool GetAttributeValueBool(string attributeName)
        {
            // Only three strings are accepted. An empty string and "0" give false, and "1" gives
            // true. A null value, "true" or "2" all fall to the default branch and throw.
            switch (GetAttributeValue(attributeName))
            {
                case "":
                case "0":
                    return false;
                case "1":
                    return true;
                default:
                    throw new InvalidCastException("Invalid attribute value");
            }
        }

        public int SetAttributeValueBool(string attributeName, bool attributeValue)
        {
            // Writes "1" or "0", which GetAttributeValueBool reads back as true and false, so the
            // two round-trip.
            return SetAttributeValue(attributeName, attributeValue ? "1" : "0");
        }

        public int DeleteAttribute(string attributeName)
        {
            return ComObject.DeleteAttribute(attributeName);
        }

        #endregion

        #region IE3Identificated, IE3IdentificatedReadonly

        /// <summary>
        /// The setter discards the integer that SetId returns; call SetId directly when that result
        /// matters.
        /// </summary>
        public int Id { get { return GetId(); } set { SetId(value); } }

        public int SetId(int id)
        {
            return ComObject.SetId(id);
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        #endregion
    }
}
