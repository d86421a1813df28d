/*
 * Declares the object types that the library and E3StandIn build on. There is one empty interface
 * per earlier version number, and one e3 type per object kind that inherits that kind's full
 * member interface. A last group of types carries nothing but GetId and SetId, with DispIds 1 and
 * 2, the same ids that ISignalInterface, IStructureNodeInterface, ISymbolInterface, ITextInterface
 * and ITreeInterface give those two members. E3StandIn's classes Board through Variant implement
 * every id-only type except e3UserMenuItem.
 */
using System.Runtime.InteropServices;

namespace e3
{
	// Earlier versions of E3's interfaces, inherited by the current ones
	public interface IApplicationInterface_900 { }
	/// <summary>
	/// Each is empty, so a reference typed as one of these offers nothing to call.
	/// </summary>
	public interface IConnectionInterface_850 { }
	public interface IDeviceInterface_923 { }
	public interface IFieldInterface_920 { }
	public interface IGraphInterface_912 { }
	public interface IJobInterface_922 { }
	public interface INetSegmentInterface_922 { }
	public interface IPinInterface_923 { }
	public interface ISheetInterface_923 { }

	// E3's objects, each with the interface of its kind
	public interface e3Application : IApplicationInterface { }
	public interface e3Job : IJobInterface { }
	public interface e3Attribute : IAttributeInterface { }
	public interface e3Component : IComponentInterface { }
	public interface e3Connection : IConnectionInterface { }
	public interface e3Device : IDeviceInterface { }
	public interface e3Field : IFieldInterface { }
	public interface e3Graph : IGraphInterface { }
	public interface e3Net : INetInterface { }
	public interface e3NetSegment : INetSegmentInterface { }
	public interface e3Pin : IPinInterface { }
	public interface e3Sheet : ISheetInterface { }
	public interface e3Signal : ISignalInterface { }
	public interface e3StructureNode : IStructureNodeInterface { }
	public interface e3Text : ITextInterface { }
	/// <summary>
	/// This is the only e3 type whose member interface lies outside this namespace, hence the
	/// qualified name.
	/// </summary>
	public interface e3Symbol : Zuken.E3.Lib.Api.ISymbolInterface { }
	public interface e3Tree : ITreeInterface { }

	// E3's objects of which only the id is used
	public interface e3Board { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Bundle { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3ConnectLine { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Dimension { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3ExternalDocument { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3FunctionalPort { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3FunctionalUnit { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Group { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Layer { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Module { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3ModulePort { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Option { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Outline { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Slot { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Supply { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Testpoint { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	public interface e3Variant { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
	/// <summary>
	/// No id-only E3StandIn class implements this one; the Application's CreateMenuItemObject
	/// builds a UserMenuItem without passing it the model.
	/// </summary>
	public interface e3UserMenuItem { [DispId(1)] int GetId(); [DispId(2)] int SetId([In] int id); }
}
