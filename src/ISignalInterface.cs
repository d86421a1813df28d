/*
 * COM dispatch interface of a signal, with a fixed DispId on every member, strings marshalled as
 * BSTR and id lists filled into ref object parameters marshalled as VARIANT rather than returned.
 * Every member except GetName and GetAttributeValue returns an int.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	public interface ISignalInterface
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
		int GetPinCount();

		[DispId(6)]
		int GetPinIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(7)]
		int GetAttributeCount();

		/// <summary>
		/// attnam carries [Optional], so a C# caller may pass the array alone.
		/// </summary>
		[DispId(8)]
		int GetAttributeIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids, [Optional][In][MarshalAs(UnmanagedType.BStr)] string attnam);

		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(10)]
		int SetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string value);

		[DispId(11)]
		int DeleteAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(12)]
		int HasAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(13)]
		int Search([In][MarshalAs(UnmanagedType.BStr)] string name);
	}
}
