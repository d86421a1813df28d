/*
 * Declares the dispatch calls managed code makes on a net segment object of the COM server. It
 * adds id, net-id and node-id queries to the members it inherits from INetSegmentInterface_922.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace e3
{
       /// <summary>
       /// C# interfaces inherit their bases' members, so the members of INetSegmentInterface_922
       /// can also be called through a reference of this type.
       /// </summary>
       [ComImport]
       [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
       [Guid("3321F526-917F-4F7F-B92C-2A3DD2228657")]
       [TypeLibType(TypeLibTypeFlags.FDispatchable)]
       public interface INetSegmentInterface : INetSegmentInterface_922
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
              /// The TypeLibFunc flags only describe the member in type-library metadata; the call
              /// still goes out under DispId 19.
              /// </summary>
              [DispId(19)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable | TypeLibFuncFlags.FDisplayBind)]
              int GetNetId();

              /// <summary>
              /// The node ids come back in the in/out VARIANT ids, not in the int result.
              /// </summary>
              [DispId(43)]
              [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
              [return: MarshalAs(UnmanagedType.I4)]
              [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
              int GetNodeIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids);
       }
}
