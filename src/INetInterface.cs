/*
 * Declares how managed code calls a net object held by the COM server. Each call is packed into
 * IDispatch::Invoke under the member's DispId, and the runtime supplies the method bodies, so a
 * usable instance has to come from the server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace e3
{
       /// <summary>
       /// Calls are bound by DispId, not by declaration order. Members can be moved freely, but
       /// changing a DispId sends the call to a different server member.
       /// </summary>
       [ComImport]
       [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
       [Guid("79ADAFFD-BAA9-4DEB-891E-B0EDD718673B")]
       [TypeLibType(TypeLibTypeFlags.FDispatchable)]
              public interface INetInterface
       {
                            [DispId(1)]
              [return: MarshalAs(UnmanagedType.I4)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              int GetId();

              [DispId(2)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetId([In, MarshalAs(UnmanagedType.I4)] int id);

              /// <summary>
              /// The server writes its result into ids, which travels in and out as a VARIANT.
              /// </summary>
              [DispId(15)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetNetSegmentIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);

              [DispId(16)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int IsSignalTransferred();

              [DispId(17)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              int SetTransferSignal([In, MarshalAs(UnmanagedType.I4)] int value);
       }
}
