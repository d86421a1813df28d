/*
 * Declares a late-bound COM dispatch interface for a job, so .NET code can drive an object that
 * lives in another COM server. Each method call is sent through IDispatch::Invoke using its
 * DispId, so those numbers, not the method order or names, must match the server. Most members
 * come in groups: a Create*Object factory that hands back another dispatch object, a Get*Count
 * paired with a Get*Ids that fills a by-reference VARIANT, and Get/Set pairs for job-wide graphics
 * and naming settings. Named attributes and settings are read and written by string key.
 */
using System.Runtime.InteropServices;
namespace e3 {
/// <summary>
/// ComImport with this Guid means the runtime never constructs the type; it only casts an existing
/// COM object to it by querying for this interface identifier, so changing the Guid makes that cast
/// fail.
/// </summary>
[ComImport()]
[Guid("E0695973-6E33-4F5C-9C11-E4A49461DF92")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IJobInterface: IJobInterface_922 {	// IJobInterface

[DispId(1)]
int GetId();

[DispId(2)]
int SetId([In] int id);

/// <summary>
/// The sheet-id argument crosses as a VARIANT in both directions (ref object marshalled as Struct),
/// so the caller must pass an initialised variable and may read back whatever the server leaves in
/// it.
/// </summary>
[DispId(7)]
int ExportDrawing([In, MarshalAs(UnmanagedType.BStr)] string name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object shtids, [In] int options);

[DispId(10)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetName();

[DispId(11)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetPath();

[DispId(13)]
int Save();

/// <summary>
/// Factories marshal their result as an IDispatch pointer wrapped in a runtime callable wrapper,
/// which callers cast to another dispatch interface before use.
/// </summary>
[DispId(17)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateSheetObject();

[DispId(18)]
int GetSheetCount();

/// <summary>
/// Ids methods take an object variable by reference and the server writes a VARIANT back into it;
/// the int result and the written value both come from the server, not from this declaration.
/// </summary>
[DispId(19)]
int GetSheetIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(20)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateDeviceObject();

[DispId(21)]
int GetAllDeviceCount();

[DispId(22)]
int GetAllDeviceIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(23)]
int GetDeviceCount();

[DispId(24)]
int GetDeviceIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(31)]
int GetTerminalCount();

[DispId(32)]
int GetTerminalIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(33)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateComponentObject();

[DispId(34)]
int GetAllComponentCount();

[DispId(35)]
int GetAllComponentIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(40)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreatePinObject();

[DispId(41)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateGraphObject();

[DispId(42)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateSymbolObject();

[DispId(43)]
int GetSymbolCount();

/// <summary>
/// Optional lets late-bound callers omit symnam, and level and view fall back to -1 when left out,
/// so a call with only ids sends -1 for both.
/// </summary>
[DispId(44)]
int GetSymbolIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, Optional, MarshalAs(UnmanagedType.BStr)] string symnam, [In] int level = -1, [In] int view = -1);

[DispId(45)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateFieldObject();

[DispId(50)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateBundleObject();

[DispId(53)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateTextObject();

[DispId(54)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateAttributeObject();

[DispId(55)]
int GetAttributeCount();

/// <summary>
/// attnam is Optional, so the attribute filter can be left out entirely when calling.
/// </summary>
[DispId(56)]
int GetAttributeIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, Optional, MarshalAs(UnmanagedType.BStr)] string attnam);

/// <summary>
/// Attribute access is keyed by name; values are exchanged as BSTR strings in both directions.
/// </summary>
[DispId(58)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name);

[DispId(59)]
int SetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value);

[DispId(60)]
int DeleteAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

[DispId(61)]
int HasAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

[DispId(62)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateConnectionObject();

[DispId(67)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateNetSegmentObject();

[DispId(68)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateSignalObject();

[DispId(69)]
int GetSignalCount();

[DispId(70)]
int GetSignalIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(71)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateTestpointObject();

[DispId(73)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateModuleObject();

[DispId(76)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateModulePortObject();

[DispId(77)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateSupplyObject();

[DispId(84)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateExternalDocumentObject();

/// <summary>
/// Graph settings come as Get/Set pairs; each setter also returns a value of the same type as its
/// getter.
/// </summary>
[DispId(89)]
int GetGraphColour();

[DispId(90)]
int SetGraphColour([In] int value);

[DispId(91)]
double GetGraphWidth();

[DispId(92)]
double SetGraphWidth([In] double value);

[DispId(95)]
int GetGraphStyle();

[DispId(96)]
int SetGraphStyle([In] int value);

[DispId(97)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetGraphTextFontName();

[DispId(98)]
[return: MarshalAs(UnmanagedType.BStr)]
string SetGraphTextFontName([In, MarshalAs(UnmanagedType.BStr)] string newname);

[DispId(99)]
int GetGraphTextStyle();

[DispId(100)]
int SetGraphTextStyle([In] int value);

[DispId(105)]
int GetGraphTextColour();

[DispId(106)]
int SetGraphTextColour([In] int value);

[DispId(111)]
int GetGraphHatchStyle();

[DispId(112)]
int SetGraphHatchStyle([In] int value);

[DispId(113)]
double GetGraphHatchWidth();

[DispId(114)]
double SetGraphHatchWidth([In] double value);

[DispId(117)]
int GetGraphHatchColour();

[DispId(118)]
int SetGraphHatchColour([In] int value);

/// <summary>
/// Selected* count and id pairs mirror the plain count and id pairs but are exposed under separate
/// DispIds.
/// </summary>
[DispId(133)]
int GetSelectedAllDeviceCount();

[DispId(134)]
int GetSelectedAllDeviceIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(137)]
int GetSelectedTextCount();

[DispId(138)]
int GetSelectedTextIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(139)]
int GetSelectedSymbolCount();

[DispId(140)]
int GetSelectedSymbolIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(145)]
int GetSelectedNetSegmentCount();

[DispId(146)]
int GetSelectedNetSegmentIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

/// <summary>
/// Separator setters return a BSTR rather than a status code, unlike most setters here.
/// </summary>
[DispId(149)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetDeviceNameSeparator();

[DispId(150)]
[return: MarshalAs(UnmanagedType.BStr)]
string SetDeviceNameSeparator([In, MarshalAs(UnmanagedType.BStr)] string newsep);

[DispId(151)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetLocationSeparator();

[DispId(152)]
[return: MarshalAs(UnmanagedType.BStr)]
string SetLocationSeparator([In, MarshalAs(UnmanagedType.BStr)] string newsep);

[DispId(153)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetAssignmentSeparator();

[DispId(154)]
[return: MarshalAs(UnmanagedType.BStr)]
string SetAssignmentSeparator([In, MarshalAs(UnmanagedType.BStr)] string newsep);

[DispId(159)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateVariantObject();

[DispId(164)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateOptionObject();

[DispId(172)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateOutlineObject();

[DispId(179)]
int GetLineColour();

[DispId(180)]
int SetLineColour([In] int newcol);

[DispId(181)]
int GetLineStyle();

[DispId(182)]
int SetLineStyle([In] int newstl);

[DispId(183)]
int GetLineWidth();

[DispId(184)]
int SetLineWidth([In] double newwid);

[DispId(196)]
double GetGridSize();

/// <summary>
/// password is Optional and stays last so callers can omit it without naming arguments.
/// </summary>
[DispId(208)]
int ExportPDF([In, MarshalAs(UnmanagedType.BStr)] string file, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object shtids, [In] int options, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password);

[DispId(210)]
double GetGraphTextHeight();

[DispId(211)]
double SetGraphTextHeight([In] double value);

/// <summary>
/// These suffix-separator setters are declared void, so no status or previous value comes back to
/// the caller.
/// </summary>
[DispId(240)]
void SetDeviceNameSuffixSeparator([In, MarshalAs(UnmanagedType.BStr)] string newsep);

[DispId(241)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetDeviceNameSuffixSeparator();

[DispId(242)]
void SetLocationSuffixSeparator([In, MarshalAs(UnmanagedType.BStr)] string newsep);

[DispId(243)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetLocationSuffixSeparator();

[DispId(244)]
void SetAssignmentSuffixSeparator([In, MarshalAs(UnmanagedType.BStr)] string newsep);

[DispId(245)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetAssignmentSuffixSeparator();

[DispId(254)]
int IsMultiuserProject();

[DispId(256)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateSlotObject();

[DispId(324)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateNetObject();


[DispId(326)]
int GetActiveSheetId();

[DispId(331)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateBoardObject();


[DispId(332)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateLayerObject();

/// <summary>
/// GetGidOfId and GetIdOfGid convert between the int ids used elsewhere in this interface and a
/// string form, in opposite directions.
/// </summary>
[DispId(340)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetGidOfId([In] int id);

[DispId(341)]
int GetIdOfGid([In, MarshalAs(UnmanagedType.BStr)] string gid);

[DispId(347)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateStructureNodeObject();

[DispId(348)]
int GetStructureNodeIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(351)]
int GetActiveSheetTreeID();

[DispId(353)]
int LoadStructureTemplate([In, MarshalAs(UnmanagedType.BStr)] string structure_file);

[DispId(354)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateTreeObject();

[DispId(452)]
int JumpToID([In] int jumpid);

[DispId(457)]
int ExportToDB([In] int bOverwrite);

[DispId(472)]
int GetActiveTreeID();

[DispId(473)]
int GetTreeSelectedSheetIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(498)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateDimensionObject();

[DispId(524)]
[return: MarshalAs(UnmanagedType.BStr)]
string GetMultiuserPath();


[DispId(552)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateGroupObject();

/// <summary>
/// Setting values travel as VARIANTs, so the caller unboxes the returned object to whatever type
/// the named setting holds.
/// </summary>
[DispId(575)]
[return: MarshalAs(UnmanagedType.Struct)]
object GetSettingValue([In, MarshalAs(UnmanagedType.BStr)] string name);

/// <summary>
/// value is passed by reference as a VARIANT even though it is marked In, so callers must pass an
/// assignable variable.
/// </summary>
[DispId(576)]
[return: MarshalAs(UnmanagedType.Struct)]
object SetSettingValue([In, MarshalAs(UnmanagedType.BStr)] string name, 
	[In, MarshalAs(UnmanagedType.Struct)] ref object value);

/// <summary>
/// DispIds from here on are written in hex; they are matched as exact numbers like the decimal ones
/// above, and gaps in the numbering do not matter.
/// </summary>
[DispId(0x60050000)]
int GetTreeSelectedSheetIdsByFolder([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

[DispId(0x60050003)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateFunctionalUnitObject();

[DispId(0x60050004)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateFunctionalPortObject();

[DispId(0x60070000)]
[return: MarshalAs(UnmanagedType.IDispatch)]
object CreateConnectLineObject();

/// <summary>
/// Follows the same ref-VARIANT pattern as the other Ids methods, under its own DispId.
/// </summary>
[DispId(0x60080000)]
int GetAllSheetIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

} // IJobInterface
}
