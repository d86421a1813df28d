/*
 * Contract for the project-level wrapper around an e3.e3Job, the hub from which other entity
 * wrappers are created and enumerated. Each Create...Object factory takes an optional id and
 * returns the matching interface; those objects can then serve as iterator arguments to the Get...
 * methods, which yield wrappers of the same type. Id-returning lookups and the Get/Set graph text
 * methods are marked obsolete in favour of these iterator methods and the GraphTextFontName and
 * GraphTextStyle properties. The two regions hold drawing and separator settings; the remaining
 * members cover saving, exporting, selection, trees, navigation and id/GID conversion.
 */
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;

using System;
using System.Collections.Generic;

using e3;


namespace E3series.Simplify.Entities.Interfaces
{
    public interface IJob : IComObjectProvider<e3.e3Job>, IDisposable, IE3Attributed, IE3NamedReadonly, IE3Identificated, IE3IdentificatedReadonly
    {
        [System.Obsolete("Используйте метод GetSymbols()")]
        IEnumerable<int> GetSymbolIds();

        [System.Obsolete("Используйте метод GetAllComponent()")]
        IEnumerable<int> GetAllComponentIds();

        /// <summary>
        /// Exports the listed ids to filename with the given options and returns a bool;
        /// ExportDrawingToStringLines takes the same ids and options and returns string lines
        /// instead.
        /// </summary>
        bool ExportDrawing(string filename, IList<int> ids, ExportDrawingOptionsEnum options);

        bool Save();
        /// <summary>
        /// The id defaults to 0 here, as in each Create...Object factory below.
        /// </summary>
        ISheet CreateSheetObject(int id = 0);
        int GetSheetCount();

        /// <summary>
        /// Replaced by GetSheets, which yields ISheet wrappers through an iterator instead of raw
        /// ids.
        /// </summary>
        [System.Obsolete("Используйте метод GetSheets()")]
        IEnumerable<int> GetSheetIds();
        IDevice CreateDeviceObject(int id = 0);
        int GetAllDeviceCount();

        [System.Obsolete("Используйте метод GetAllDevices()")]
        IEnumerable<int> GetAllDeviceIds();

        [System.Obsolete("Используйте метод GetSelectedAllDevices()")]
        IEnumerable<int> GetSelectedAllDeviceIds();

        [System.Obsolete("Используйте метод GetSelectedSymbols()")]
        IEnumerable<int> GetSelectedSymbolIds();
        bool IsMultiuserProject();

        string GetMultiuserPath();

        /// <summary>
        /// These four obsolete accessors map to the GraphTextFontName and GraphTextStyle properties
        /// in the GraphSettings region.
        /// </summary>
        [System.Obsolete("Используйте свойство GraphTextFontName")]
        string GetGraphTextFontName();

        [System.Obsolete("Используйте свойство GraphTextFontName")]
        string SetGraphTextFontName(string newname);

        [System.Obsolete("Используйте свойство GraphTextStyle")]
        System.Drawing.FontStyle GetGraphTextStyle();

        [System.Obsolete("Используйте свойство GraphTextStyle")]
        System.Drawing.FontStyle SetGraphTextStyle(System.Drawing.FontStyle value);

        /// <summary>
        /// Factories for the remaining entity wrappers; each returns an object whose type matches
        /// the iterator argument of the corresponding Get... enumeration.
        /// </summary>
        IPin CreatePinObject(int id = 0);
        IComponent CreateComponentObject(int id = 0);
        IAttribute CreateAttributeObject(int id = 0);
        ITree CreateTreeObject(int id = 0);
        ISymbol CreateSymbolObject(int id = 0);
        ISignal CreateSignalObject(int id = 0);
        INet CreateNetObject(int id = 0);
        E3series.Simplify.Entities.Interfaces.INetSegment CreateNetSegmentObject(int id = 0);
        IField CreateFieldObject(int id = 0);
        IText CreateTextObject(int id = 0);
        IGraph CreateGraphObject(int id = 0);
        IStructureNode CreateStructureNodeObject(int id = 0);
        IFunctionalPort CreateFunctionalPortObject(int id = 0);
        IFunctionalUnit CreateFunctionalUnitObject(int id = 0);
        IGroup CreateGroupObject(int id = 0);
        ILayer CreateLayerObject(int id = 0);
        IModule CreateModuleObject(int id = 0);
        IOption CreateOptionObject(int id = 0);
        IOutline CreateOutlineObject(int id = 0);
        ISlot CreateSlotObject(int id = 0);
        ISupply CreateSupplyObject(int id = 0);
        ITestpoint CreateTestpointObject(int id = 0);
        IVariant CreateVariantObject(int id = 0);
        IBoard CreateBoardObject(int id = 0);
        IBundle CreateBundleObject(int id = 0);
        IConnection CreateConnectionObject(int id = 0);
        IConnectLine CreateConnectLineObject(int id = 0);
        double GetGridSize();
        /// <summary>
        /// Settings are read and written as untyped objects, so callers must cast the result to the
        /// setting's actual type.
        /// </summary>
        object GetSettingValue(string name);
        object SetSettingValue(string name, object value);
        /// <summary>
        /// The overwrite flag is passed straight in; the int result is returned as is.
        /// </summary>
        int ExportToDB(bool overwrite);
        bool IsProjectLoaded();
        /// <summary>
        /// Iterator-based enumerations: each takes a wrapper of the element type and returns a
        /// sequence of that type.
        /// </summary>
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISymbol> GetSymbols(E3series.Simplify.Entities.Interfaces.ISymbol iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IComponent> GetAllComponents(E3series.Simplify.Entities.Interfaces.IComponent iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetSheets(E3series.Simplify.Entities.Interfaces.ISheet iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetAllDevices(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetSelectedAllDevices(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IField> GetSelectedFields(E3series.Simplify.Entities.Interfaces.IField iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetDevices(E3series.Simplify.Entities.Interfaces.IDevice iterator);

        #region GraphSettings

        /// <summary>
        /// Colours and styles are plain ints and widths and heights are doubles; the font name is a
        /// string and only the text style uses System.Drawing.FontStyle.
        /// </summary>
        string GraphTextFontName { get; set; }
        System.Drawing.FontStyle GraphTextStyle { get; set; }
        double GraphTextHeight { get; set; }
        int GraphTextColour { get; set; }
        double LineWidth { get; set; }
        double GraphWidth { get; set; }
        int LineStyle { get; set; }
        int LineColour { get; set; }
        int GraphColour { get; set; }
        int GraphHatchColour { get; set; }
        int GraphHatchStyle { get; set; }
        double GraphHatchWidth { get; set; }

        #endregion

        #region DeviceSymbolSettings

        /// <summary>
        /// Separator strings for device names, assignments and locations, each with a matching
        /// suffix variant.
        /// </summary>
        string DeviceNameSuffixSeparator { get; set; }
        string AssignmentSuffixSeparator { get; set; }
        string LocationSuffixSeparator { get; set; }
        string DeviceNameSeparator { get; set; }
        string AssignmentSeparator { get; set; }
        string LocationSeparator { get; set; }

        #endregion
        /// <summary>
        /// JumpToID takes a raw id; JumpTo takes any IE3IdentificatedGlobal entity.
        /// </summary>
        void JumpToID(int id);
        void JumpTo(Entities.Base.Interfaces.IE3IdentificatedGlobal entity);
        string GetPath();
        /// <summary>
        /// GetGidOfId and GetIdOfGid convert between int ids and string GIDs; the second GetGidOfId
        /// overload takes the entity instead of its id.
        /// </summary>
        string GetGidOfId(int id);
        string GetGidOfId(Entities.Base.Interfaces.IE3IdentificatedGlobal entity);
        int GetIdOfGid(string gid);
        /// <summary>
        /// Entry points to the trees and sheet that ITree and ISheet calls then work on.
        /// </summary>
        ITree GetActiveTree();
        ITree GetActiveSheetTree();
        ISheet GetActiveSheet();
        /// <summary>
        /// The sheetIds list chooses the sheets and ExportPDFFlags controls the output; password is
        /// optional.
        /// </summary>
        int ExportPDF(string fileName, IList<int> sheetIds, E3series.Simplify.Entities.Enums.ExportPDFFlags options, string password = "");
        int GetSelectedSymbolCount();
        bool LoadStructureTemplate(string file);
        IEnumerable<string> ExportDrawingToStringLines(IList<int> ids, ExportDrawingOptionsEnum options);
        IEnumerable<E3series.Simplify.Entities.Interfaces.INetSegment> GetSelectedNetSegments(E3series.Simplify.Entities.Interfaces.INetSegment iterator);
        /// <summary>
        /// Tree-selected sheets come in two forms, plain and ByFolder, each with a matching count
        /// method.
        /// </summary>
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetTreeSelectedSheets(E3series.Simplify.Entities.Interfaces.ISheet iterator);
        int GetTreeSelectedSheetsCount();
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetTreeSelectedSheetsByFolder(E3series.Simplify.Entities.Interfaces.ISheet iterator);
        int GetTreeSelectedSheetsByFolderCount();
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISymbol> GetSelectedSymbols(E3series.Simplify.Entities.Interfaces.ISymbol iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IText> GetSelectedTexts(E3series.Simplify.Entities.Interfaces.IText iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetAllSheets(E3series.Simplify.Entities.Interfaces.ISheet iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IStructureNode> GetStructureNodes(E3series.Simplify.Entities.Interfaces.IStructureNode iterator);
    }
}
