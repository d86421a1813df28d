using System;
using System.Reflection;using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace e3
	{
		// Library: Attribute.tlb 
		[ComImport()] 
		[Guid("3B3F9E17-3240-4A9F-9123-8C038B594254")] 
		[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] 
		public interface IAttributeInterface
		{
			/// <summary>
			/// Get the attribute's id.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			int GetId();

			/// <summary>
			/// Stores an id in the attribute.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			int SetId([In] int id);

			/// <summary>
			/// Gets the attribute's user defined name.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetName();

			/// <summary>
			/// Gets the attribute's user defined internal name.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetInternalName();

			/// <summary>
			/// Gets the attribute's value.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetValue();

			/// <summary>
			/// Gets the attribute's value, displayed in the program's default system of units.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetInternalValue();

			/// <summary>
			/// Stores a string in the attribute.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			int SetValue([In, MarshalAs(UnmanagedType.BStr)] string value);

			/// <summary>
			/// Delete an attribute from an object.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			int Delete();

			/// <summary>
			/// Command is obsolete. Use GetAttributeIds instead.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			int GetTextIds([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ids, [In, Optional] int txttyp, [In, MarshalAs(UnmanagedType.BStr)] string search_string = "");

			/// <summary>
			/// Causes the attribute to become visible when the user double clicks on the device.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			int DisplayAttribute([In] int id = 0);
			
			/// <summary>
			/// Get the id of the object (device or net) that the attribute is contained in.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			int GetOwnerId();

			/// <summary>
			/// Returns the value of the attribute formatted according to the current settings.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string GetFormattedValue();

			/// <summary>
			/// Causes the attribute to become visible for the user at a specific location (x,y) in the drawing area.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			int DisplayValueAt([In] int sheetid, [In] double x, [In] double y, [In] int bindid = 0);
		}}
