/*
 * Declares the late-bound COM dispatch interface through which .NET code reads and edits a device
 * object held by a COM server: its id, name, assignment, location, component, attributes, views,
 * pins, symbols, mounted items, assembly relations and cores. Each member declared here is invoked
 * through IDispatch by its DispId, so the numbers, not the declaration order or gaps between them,
 * decide which server method runs. Methods that hand back id lists use a VARIANT passed in both
 * directions.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	/// <summary>
	/// Because the interface is dispatch-only, a wrong DispId would call a different server member
	/// or fail at run time, so each value must match the server's.
	/// </summary>
	[ComImport,Guid("CD54A132-9F61-4839-8171-3114510031B7"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDeviceInterface : IDeviceInterface_923
	{
		[DispId(1)]
		int GetId();

		[DispId(2)]
		int SetId([In] int id);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetName();

		[DispId(4)]
		int SetName([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAssignment();

		[DispId(6)]
		int SetAssignment([In][MarshalAs(UnmanagedType.BStr)] string assignment);

		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLocation();

		[DispId(8)]
		int SetLocation([In][MarshalAs(UnmanagedType.BStr)] string location);

		[DispId(11)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetComponentName();

		[DispId(13)]
		int SetComponentName([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string version);

		[DispId(17)]
		int GetAttributeCount();

		/// <summary>
		/// ids is marshalled as a VARIANT both ways, so the caller passes an object by reference
		/// and reads back whatever the server stores in it; attnam may be left out.
		/// </summary>
		[DispId(18)]
		int GetAttributeIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids, [Optional][In][MarshalAs(UnmanagedType.BStr)] string attnam);

		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(20)]
		int SetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string value);

		[DispId(21)]
		int DeleteAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(22)]
		int HasAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(23)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetComponentAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(24)]
		int GetViewCount();

		[DispId(25)]
		int GetViewIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(26)]
		int IsView();

		[DispId(27)]
		int GetViewNumber();

		[DispId(28)]
		int GetOriginalId();

		[DispId(29)]
		int GetPinCount();

		[DispId(30)]
		int GetPinIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(31)]
		int GetAllPinCount();

		[DispId(32)]
		int GetAllPinIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(41)]
		int IsTerminal();

		[DispId(42)]
		int IsTerminalBlock();

		[DispId(43)]
		int GetTerminalBlockId();

		/// <summary>
		/// Callers that omit get_mode pass 0, because C# compiles the default into the call site;
		/// GetSymbolIds has the same default.
		/// </summary>
		[DispId(45)]
		int GetSymbolCount([In] int get_mode = 0);

		[DispId(46)]
		int GetSymbolIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids, [In] int get_mode = 0);

		/// <summary>
		/// blockid is optional with no default value given, while databaseDeviceView carries an
		/// explicit default that C# callers get when they omit it.
		/// </summary>
		[DispId(50)]
		int CreateView([In] int from, [In] int level, [Optional][In] int blockid, [In][MarshalAs(UnmanagedType.BStr)] string databaseDeviceView = "");

		[DispId(51)]
		int IsDevice();

		[DispId(53)]
		int IsCable();

		[DispId(54)]
		int IsWireGroup();

		[DispId(58)]
		int Delete();

		[DispId(59)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMasterPinName();

		[DispId(60)]
		int SetMasterPinName([In][MarshalAs(UnmanagedType.BStr)] string name);

		/// <summary>
		/// x, y, z and rot are out VARIANTs assigned by the server, so their runtime types are
		/// whatever it returns; pivot is an optional in/out VARIANT.
		/// </summary>
		[DispId(66)]
		int GetPanelLocation([MarshalAs(UnmanagedType.Struct)] out object x, [MarshalAs(UnmanagedType.Struct)] out object y, [MarshalAs(UnmanagedType.Struct)] out object z, [MarshalAs(UnmanagedType.Struct)] out object rot, [In][Out][Optional][MarshalAs(UnmanagedType.Struct)] ref object pivot);

		[DispId(67)]
		int IsMount();

		[DispId(68)]
		int IsCableDuct();

		[DispId(69)]
		int GetMountedCount();

		[DispId(70)]
		int GetMountedIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(75)]
		int IsAssembly();

		[DispId(76)]
		int IsAssemblyPart();

		[DispId(78)]
		int GetDeviceCount();

		[DispId(79)]
		int GetDeviceIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(107)]
		int GetRootAssemblyId();

		[DispId(144)]
		int GetAllCoreCount();

		/// <summary>
		/// Like the other id getters, this one delivers its list through the ids VARIANT rather
		/// than the int return value.
		/// </summary>
		[DispId(145)]
		int GetAllCoreIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);
	}
}
