using System;
using System.Reflection;using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace e3
	{
		// Library: connection.tlb 
		[ComImport()] 
		[Guid("83026979-BB93-438B-B378-C937C2635722")] 
		[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] 
		public interface IConnectionInterface : IConnectionInterface_850
		{
			/// <summary>
			/// Get the id of the connection.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			new int GetId();
			/// <summary>
			/// Assign this instance of the COM object to a different connection.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			new int SetId([In] int id);
			/// <summary>
			/// Create is DispId 33 and hides an inherited member with the same signature. x, y and
			/// PointTypArr go out as VARIANTs by reference, marked [In] only.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(33)]
			new int Create([In] int shti, [In] int pnts, [In, MarshalAs(UnmanagedType.Struct)] ref object x, [In, MarshalAs(UnmanagedType.Struct)] ref object y, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PointTypArr);
		}
}
