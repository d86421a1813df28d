/*
 * Declares the COM dispatch interface for an object with an id, name, attributes, schematic
 * location, placement on a sheet, and a device assignment and location. Calls are late-bound
 * through IDispatch and matched by the DispId on each member.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	[ComImport,Guid("384D1911-9BA2-4F3D-8E98-E92051210C03"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFieldInterface : IFieldInterface_920
	{
		[DispId(1)]
		int GetId();

		[DispId(2)]
		int SetId([In] int id);

		[DispId(3)]
		int SetName([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetName();

		[DispId(8)]
		int GetAttributeCount();

		[DispId(9)]
		int GetAttributeIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids, [Optional][In][MarshalAs(UnmanagedType.BStr)] string attnam);

		[DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(11)]
		int SetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string value);

		[DispId(12)]
		int DeleteAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(13)]
		int HasAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		/// <summary>
		/// All five arguments are VARIANTs passed both ways, so the server writes into
		/// caller-supplied objects; column_value and row_value may be omitted.
		/// </summary>
		[DispId(16)]
		int GetSchemaLocation([In][Out][MarshalAs(UnmanagedType.Struct)] ref object x, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object y, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object grid, [In][Out][Optional][MarshalAs(UnmanagedType.Struct)] ref object column_value, [In][Out][Optional][MarshalAs(UnmanagedType.Struct)] ref object row_value);

		/// <summary>
		/// Takes an int shti and two coordinate pairs; moveall may be omitted.
		/// </summary>
		[DispId(23)]
		int Place([In] int shti, [In] double x1, [In] double y1, [In] double x2, [In] double y2, [In][Optional] int moveall);

		/// <summary>
		/// These four members use large explicit DispIds; dispatch depends only on these numbers,
		/// so they must stay exactly as given.
		/// </summary>
		[DispId(1610940417)]
		int SetDeviceAssignment([In][MarshalAs(UnmanagedType.BStr)] string newass);

		[DispId(1610940418)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDeviceAssignment();

		[DispId(1610940419)]
		int SetDeviceLocation([In][MarshalAs(UnmanagedType.BStr)] string newloc);

		[DispId(1610940420)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDeviceLocation();
	}
}
