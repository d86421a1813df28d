/*
 * COM dispatch interface of a text item, with paired Get and Set members for content, visibility,
 * hyperlink, alignment, style, mode and colour. It also has read-only type and type id members and
 * a schema location returned through three ref objects.
 */
using System;
using System.Runtime.InteropServices;

namespace e3
{
	public interface ITextInterface
	{
		[DispId(1)]
		int GetId();

		[DispId(2)]
		int SetId([In] int id);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetText();

		[DispId(4)]
		int SetText([In][MarshalAs(UnmanagedType.BStr)] string newtext);

		/// <summary>
		/// This GetType returns an int and is the dispatch member with DispId 5, not the
		/// parameterless reflection method of System.Object with the same name.
		/// </summary>
		[DispId(5)]
		int GetType();

		[DispId(6)]
		int GetTypeId();

		[DispId(7)]
		int GetVisibility();

		[DispId(8)]
		int SetVisibility([In] int newval);

		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetHyperlinkAddress();

		[DispId(10)]
		int SetHyperlinkAddress([In][MarshalAs(UnmanagedType.BStr)] string newaddress);

		/// <summary>
		/// Takes a gid string, the form to which the E3StandIn Job's GetGidOfId maps an id.
		/// </summary>
		[DispId(11)]
		int SetHyperlinkAddressByGID([In][MarshalAs(UnmanagedType.BStr)] string gid);

		[DispId(12)]
		int GetAlignment();

		[DispId(13)]
		int SetAlignment([In] int newalign);

		[DispId(14)]
		int GetStyle();

		[DispId(15)]
		int SetStyle([In] int newstyle);

		[DispId(16)]
		int GetMode();

		[DispId(17)]
		int SetMode([In] int newmode);

		[DispId(18)]
		int GetColour();

		[DispId(19)]
		int SetColour([In] int newcol);

		[DispId(20)]
		int GetSchemaLocation([In][Out][MarshalAs(UnmanagedType.Struct)] ref object x, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object y, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object grid);
	}
}
