/*
 * COM dispatch interface of a structure node, with the same id, name and attribute members as
 * ISignalInterface, plus child node ids, all device ids, a type name and IsObjectTypeAllowed
 * taking two ints. The DispIds of the shared members differ between the two interfaces:
 * GetAttributeIds is 8 on a signal and 7 here, so a dispatch id only means something within its
 * own interface.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	public interface IStructureNodeInterface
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
		int GetStructureNodeIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(6)]
		int GetAllDeviceIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(7)]
		int GetAttributeIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids, [Optional][In][MarshalAs(UnmanagedType.BStr)] string attnam);

		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(9)]
		int SetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string value);

		[DispId(10)]
		int DeleteAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(11)]
		int HasAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTypeName();

		[DispId(13)]
		int IsObjectTypeAllowed([In] int sheets, [In] int devices);
	}
}
