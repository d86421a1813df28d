/*
 * Declares the late-bound calls managed code makes on a sheet object of the COM server. They cover
 * naming and display, the drawing and working areas, and queries that return ids of texts,
 * symbols, graphs, embedded sheets and hyperlink texts. They also cover named attributes,
 * assignment and location strings, format, status checks, Create and CheckOut. Every call is
 * routed by DispId through IDispatch, and id lists and coordinates come back in VARIANT arguments
 * passed by ref. Members inherited from ISheetInterface_923 can be reached through the same
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace e3
{
       /// <summary>
       /// Because these are ComImport interfaces, C# lets callers drop the ref keyword on VARIANT
       /// arguments. The compiler then passes a temporary, and any value the server writes back is
       /// discarded.
       /// </summary>
       [ComImport]
       [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
       [Guid("C72A4645-16E5-40BE-87EA-0B43C277D0BA")]
       [TypeLibType(TypeLibTypeFlags.FDispatchable)]
       public interface ISheetInterface : ISheetInterface_923
       {
              [DispId(1)]
              [return: MarshalAs(UnmanagedType.BStr)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              string GetName();

              /// <summary>
              /// Unlike every other setter here, SetName is marshalled to return a BSTR, so its
              /// result must be read as a string rather than an int.
              /// </summary>
              [DispId(2)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
              string SetName([In, MarshalAs(UnmanagedType.BStr)] string name);

              /// <summary>
              /// Display, Remove, Visible and Delete take no arguments, and each returns only a
              /// 32-bit int.
              /// </summary>
              [DispId(3)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int Display();

              [DispId(4)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int Remove();

              [DispId(5)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int Visible();

              [DispId(6)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int Delete();

              /// <summary>
              /// Each of xmin, ymin, xmax and ymax is an in/out VARIANT that the server fills, so
              /// the caller receives four objects and converts them itself. For example, a variable
              /// holding null goes out as an empty VARIANT and comes back holding whatever type the
              /// server stores.
              /// </summary>
              [DispId(7)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetDrawingArea([In, Out, MarshalAs(UnmanagedType.Struct)] ref object xmin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ymin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object xmax, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ymax);

              [DispId(8)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetTextCount();

              /// <summary>
              /// txttyp is marked Optional but has no default value, so when it is omitted the C#
              /// compiler passes default(int), which is 0. The default for search_string is
              /// compiled into each caller.
              /// </summary>
              [DispId(9)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetTextIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, Optional] int txttyp, [In, MarshalAs(UnmanagedType.BStr)] string search_string = "");

              [DispId(10)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetSymbolCount();

              [DispId(11)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetSymbolIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              /// <summary>
              /// Create passes all five arguments in only and by value: modi, position and before
              /// as 32-bit ints, and name and symbol as BSTRs. Nothing comes back except the int
              /// result.
              /// </summary>
              [DispId(12)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int Create([In, MarshalAs(UnmanagedType.I4)] int modi, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string symbol, [In, MarshalAs(UnmanagedType.I4)] int position, [In, MarshalAs(UnmanagedType.I4)] int before);

              /// <summary>
              /// On this interface the id pair sits at DispIds 14 and 15, not at 1 and 2 as on the
              /// pin and net interfaces. DispIds must therefore be copied from each declaration,
              /// not filled in by analogy.
              /// </summary>
              [DispId(14)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetId();

              [DispId(15)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetId([In, MarshalAs(UnmanagedType.I4)] int id);

              [DispId(17)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetGraphCount();

              [DispId(18)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetGraphIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              [DispId(22)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetNetSegmentCount();

              [DispId(27)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetAttributeCount();

              /// <summary>
              /// attnam may be left out by C# callers. As with the other id queries, ids is filled
              /// through the in/out VARIANT.
              /// </summary>
              [DispId(28)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetAttributeIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, Optional, MarshalAs(UnmanagedType.BStr)] string attnam);

              [DispId(29)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
              string GetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(30)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value);

              [DispId(31)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int DeleteAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(32)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int HasAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

              /// <summary>
              /// lock is escaped with @ because it is a C# keyword. If it is omitted, 1 is sent. If
              /// sheetids is omitted, Type.Missing is sent and no list is copied back to the
              /// caller.
              /// </summary>
              [DispId(33)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int CheckOut([In, Optional, DefaultParameterValue(1)] int @lock, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object sheetids);

              /// <summary>
              /// Assignment and location are plain BSTR strings that can be both read and written;
              /// their setters return an int.
              /// </summary>
              [DispId(38)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
              string GetAssignment();

              [DispId(39)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetAssignment([In, MarshalAs(UnmanagedType.BStr)] string newass);

              [DispId(40)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
              string GetLocation();

              [DispId(41)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetLocation([In, MarshalAs(UnmanagedType.BStr)] string newloc);

              /// <summary>
              /// The embedded sheet ids come back through a VARIANT, whereas GetParentSheetId
              /// returns its single id directly as the int result.
              /// </summary>
              [DispId(44)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetEmbeddedSheetIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              [DispId(46)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetParentSheetId();

              /// <summary>
              /// sym is required and rot is optional, and both travel as BSTRs. FNonBrowsable only
              /// hides the member in type-library browsers; callers can still use it.
              /// </summary>
              [DispId(50)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int SetFormat([In, MarshalAs(UnmanagedType.BStr)] string sym, [In, Optional, MarshalAs(UnmanagedType.BStr)] string rot);

              [DispId(51)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
              string GetFormat();

              /// <summary>
              /// IsOffline, IsReadOnly and IsClipboardPart are marshalled as 32-bit ints, not
              /// bools, so callers have to compare the number themselves.
              /// </summary>
              [DispId(53)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int IsOffline();

              [DispId(67)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int IsReadOnly();

              [DispId(80)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
              string GetOwner();

              [DispId(81)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int IsClipboardPart();

              /// <summary>
              /// Like GetTextIds, this returns ids in the in/out VARIANT, but it takes no type or
              /// search arguments.
              /// </summary>
              [DispId(85)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetHyperlinkTextIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              /// <summary>
              /// GetWorkingArea takes the same four in/out VARIANT bounds as GetDrawingArea under a
              /// different DispId, so the same four variables can be passed to either call.
              /// </summary>
              [DispId(88)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetWorkingArea([In, Out, MarshalAs(UnmanagedType.Struct)] ref object xmin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ymin, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object xmax, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object ymax);
       }
}
