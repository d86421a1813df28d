/*
 * COM dispatch interface of a tree, offering only its id and the ids selected in it (devices,
 * cables, sheets, terminals), each filled into one ref object array. The ByFolder and All variants
 * are separate dispatch members.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	public interface ITreeInterface
	{
		[DispId(1)]
		int GetId();

		[DispId(2)]
		int SetId([In] int id);

		[DispId(3)]
		int GetSelectedDeviceIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(4)]
		int GetSelectedAllDeviceIdsByFolder([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(5)]
		int GetSelectedAllDeviceIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(6)]
		int GetSelectedCableIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(7)]
		int GetSelectedSheetIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(8)]
		int GetSelectedSheetIdsByFolder([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(9)]
		int GetSelectedTerminalIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);
	}
}
