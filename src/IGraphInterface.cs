/*
 * Declares the COM dispatch interface for creating graphical items (text, rotated text, lines,
 * rectangles, circles) on a sheet identified by shti, and for reading or setting their text
 * height, font, colour, line width and hatch pattern, plus grouping. Each call is late-bound
 * through IDispatch by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	[ComImport,Guid("C56ADE6B-D5A7-4661-8F15-A6B4B27E914B"),InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IGraphInterface : IGraphInterface_912
	{
		[DispId(1)]
		int GetId();

		[DispId(2)]
		int SetId([In] int id);

		[DispId(3)]
		int CreateText([In] int shti, [In][MarshalAs(UnmanagedType.BStr)] string text, [In] double x, [In] double y);

		[DispId(4)]
		int CreateRotatedText([In] int shti, [In][MarshalAs(UnmanagedType.BStr)] string text, [In] double x, [In] double y, [In] double rotation);

		[DispId(5)]
		int CreateLine([In] int shti, [In] double x1, [In] double y1, [In] double x2, [In] double y2);

		[DispId(6)]
		int CreateRectangle([In] int shti, [In] double x1, [In] double y1, [In] double x2, [In] double y2);

		[DispId(9)]
		int CreateCircle([In] int shti, [In] double x, [In] double y, [In] double radius);

		/// <summary>
		/// Calling GetType on an IGraphInterface-typed reference reaches this int-returning COM
		/// member; through an object-typed reference it reaches System.Object.GetType instead.
		/// </summary>
		[DispId(12)]
		int GetType();

		[DispId(22)]
		double GetTextHeight();

		[DispId(23)]
		int SetTextHeight([In] double hgt);

		[DispId(28)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTextFontName();

		[DispId(29)]
		int SetTextFontName([In][MarshalAs(UnmanagedType.BStr)] string newname);

		[DispId(32)]
		int GetColour();

		[DispId(33)]
		int SetColour([In] int newcol);

		/// <summary>
		/// Returns a double, unlike the other setters here, which return int.
		/// </summary>
		[DispId(47)]
		double SetLineWidth([In] double newwid);

		[DispId(59)]
		int SetHatchPattern([In] int newpat, [In] double angle1, [In] double angle2);

		/// <summary>
		/// Takes its id list as an input VARIANT passed by reference.
		/// </summary>
		[DispId(68)]
		int CreateGroup([In][MarshalAs(UnmanagedType.Struct)] ref object ids);
	}
}
