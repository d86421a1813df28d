/*
 * COM dispatch interface of a symbol, declared in a different namespace from the other interfaces,
 * so e3Symbol has to name it in full. Positions and areas come back through several ref object
 * out-values in one call, each boxed as a VARIANT that the caller must unpack. Id and type lists
 * come back through one ref object array each. GetSymbolTypeName, GetVersion, GetAttributeValue
 * and GetDBAttributeValue return strings, and every other member returns an int.
 */
using System;
using System.Runtime.InteropServices;

namespace Zuken.E3.Lib.Api
{
	public interface ISymbolInterface
	{
		[DispId(1)]
		int GetId();

		[DispId(2)]
		int SetId([In] int id);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSymbolTypeName();

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetVersion();

		[DispId(5)]
		int GetCode();

		[DispId(6)]
		int GetSchemaLocation([In][Out][MarshalAs(UnmanagedType.Struct)] ref object x, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object y, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object grid);

		[DispId(7)]
		int GetPinCount();

		[DispId(8)]
		int GetPinIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(9)]
		int GetSchematicTypes([In][Out][MarshalAs(UnmanagedType.Struct)] ref object types);

		[DispId(10)]
		int GetAttributeCount();

		/// <summary>
		/// Unlike the signal and structure node interfaces, this GetAttributeIds takes no attribute
		/// name to narrow the list.
		/// </summary>
		[DispId(11)]
		int GetAttributeIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids);

		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(13)]
		int SetAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string value);

		[DispId(14)]
		int DeleteAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(15)]
		int HasAttribute([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDBAttributeValue([In][MarshalAs(UnmanagedType.BStr)] string name);

		[DispId(17)]
		int GetTextCount();

		/// <summary>
		/// txttyp has a C# default of 0 rather than [Optional], so callers that leave it out pass
		/// 0.
		/// </summary>
		[DispId(18)]
		int GetTextIds([In][Out][MarshalAs(UnmanagedType.Struct)] ref object ids, [In] int txttyp = 0);

		/// <summary>
		/// GetArea and GetPlacedArea each fill the four bounds xmin, ymin, xmax and ymax through
		/// separate ref objects.
		/// </summary>
		[DispId(19)]
		int GetArea([In][Out][MarshalAs(UnmanagedType.Struct)] ref object xmin, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object ymin, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object xmax, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object ymax);

		[DispId(20)]
		int GetPlacedArea([In][Out][MarshalAs(UnmanagedType.Struct)] ref object xmin, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object ymin, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object xmax, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object ymax);

		[DispId(21)]
		int Load([In][MarshalAs(UnmanagedType.BStr)] string name, [In][MarshalAs(UnmanagedType.BStr)] string version);

		[DispId(22)]
		int PlaceInteractively();

		[DispId(23)]
		int Delete();

		/// <summary>
		/// The pin and the sheet are passed as ids, the position as two doubles, and the rotation
		/// as a string, not a number.
		/// </summary>
		[DispId(24)]
		int PlacePinView([In] int pinid, [In] int shtid, [In] double x, [In] double y, [In][MarshalAs(UnmanagedType.BStr)] string symnam, [In][MarshalAs(UnmanagedType.BStr)] string version, [In][MarshalAs(UnmanagedType.BStr)] string rot);
	}
}
