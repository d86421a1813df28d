using System;
using System.Reflection;using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace e3
	{
		// Library: component.tlb 
		[ComImport()] 
		[Guid("20DBE612-2384-4CE6-946C-90A9551E7EAA")] 
		[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] 
		public interface IComponentInterface
		{
			/// <summary>
			/// Get the internal id of the device.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			int GetId();

			/// <summary>
			/// Assign this instance of the COM object to a different device.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			int SetId([In] int id);

			/// <summary>
			/// Returns the device's system assigned name.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetName();

			/// <summary>
			/// Gets the devices version number.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetVersion();

			/// <summary>
			/// Gets the count of the device's attributes.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			int GetAttributeCount();

			/// <summary>
			/// Gets an array of all the devices attribute ids of a specific type.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			int GetAttributeIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, MarshalAs(UnmanagedType.BStr), Optional] string attnam);

			/// <summary>
			/// Gets the value of the attribute based on its name.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name);

			/// <summary>
			/// Sets the value of the attribute based on its name.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			int SetAttributeValue([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string value);

			/// <summary>
			/// Deletes an attribute based on its name.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			int DeleteAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

			/// <summary>
			/// Tests whether an attribute exists on the device.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			int HasAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

			/// <summary>
			/// Returns the model name of the device as defined by model creation.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetModelName();
		}}
