/*
 * Declares the late-bound calls managed code makes on a pin object of the COM server. They cover
 * identity and name, named attributes on the pin and on its ends, end-pin lookup, schema position,
 * and count-plus-id-list queries for cores, destinations and views. Each call is dispatched
 * through IDispatch by its DispId. Id lists and coordinates come back through VARIANT parameters
 * passed by ref, and the caller must keep hold of those to read the results.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace e3
{
              /// <summary>
              /// The interface derives from IPinInterface_923, so a reference of this type also
              /// reaches that interface's members. No compile-time check ties these DispIds to the
              /// server's, so each one must match what the server expects.
              /// </summary>
              [ComImport]
              [Guid("A0E88012-31CA-41EA-A7E2-FB85ACA5E54A")]
              [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
              [TypeLibType(TypeLibTypeFlags.FDispatchable)]
       public interface IPinInterface : IPinInterface_923
       {
              [DispId(1)]
              [return: MarshalAs(UnmanagedType.I4)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              int GetId();

              [DispId(2)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetId([In, MarshalAs(UnmanagedType.I4)] int id);

              /// <summary>
              /// The name arrives as a BSTR, and the marshaller turns it into a managed string.
              /// </summary>
              [DispId(3)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
                     string GetName();

              [DispId(4)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetName([In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(7)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetAttributeCount();

              /// <summary>
              /// attnam is optional, so C# callers may leave it out. The attribute ids are written
              /// into the in/out VARIANT ids.
              /// </summary>
              [DispId(8)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetAttributeIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, Optional, MarshalAs(UnmanagedType.BStr)] string attnam);

              /// <summary>
              /// Attribute values are read and written by name as BSTRs. SetAttributeValue passes
              /// both of its strings in only, so nothing is written back to the caller.
              /// </summary>
              [DispId(9)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
                     string GetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(10)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value);

              [DispId(11)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int DeleteAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(13)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int HasAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

              /// <summary>
              /// which is passed as a 32-bit int ahead of the attribute name. HasEndAttribute and
              /// GetEndAttributeValue take the same arguments as HasAttribute and
              /// GetAttributeValue, plus this extra leading int.
              /// </summary>
              [DispId(14)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int HasEndAttribute([In, MarshalAs(UnmanagedType.I4)] int which, [In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(18)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
                     string GetEndAttributeValue([In, MarshalAs(UnmanagedType.I4)] int which, [In, MarshalAs(UnmanagedType.BStr)] string name);

              /// <summary>
              /// flags is optional with a default of 0. The C# compiler writes that value into each
              /// call site, so a changed default only reaches callers once they are recompiled.
              /// </summary>
              [DispId(20)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetEndPinId([In, MarshalAs(UnmanagedType.I4)] int which, [In, Optional, DefaultParameterValue(0)] int flags);

              /// <summary>
              /// All five arguments are VARIANTs passed in and out. If a C# caller omits
              /// column_value and row_value, the compiler passes Type.Missing for them, and nothing
              /// is copied back for those two.
              /// </summary>
              [DispId(26)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetSchemaLocation([In, Out, MarshalAs(UnmanagedType.Struct)] ref object x, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object y, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object grid, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object column_value, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object row_value);

              /// <summary>
              /// The count and the id list are fetched by separate dispatch calls, so each one is
              /// its own round trip to the server.
              /// </summary>
              [DispId(29)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetCoreCount();

              [DispId(30)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetCoreIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              [DispId(33)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetDestinationCount();

              [DispId(34)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetDestinationIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              [DispId(35)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
                     string GetSignalName();

              [DispId(36)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetSignalName([In, MarshalAs(UnmanagedType.BStr)] string name);

              [DispId(55)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetViewCount();

              [DispId(56)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetViewIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              /// <summary>
              /// Both equivalence queries return a single 32-bit id as the result and take no
              /// parameters.
              /// </summary>
              [DispId(59)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetLogicalEquivalenceID();

              [DispId(60)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int GetNameEquivalenceID();

              /// <summary>
              /// GetPortName is the only member here above DispId 60, which shows that DispIds in a
              /// dispatch interface need not be contiguous.
              /// </summary>
              [DispId(105)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.BStr)]
                     string GetPortName();
       }
}
