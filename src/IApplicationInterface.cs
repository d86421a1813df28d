using System;
using System.Reflection;using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace e3
	{
		// Library: application.tlb 
		[ComImport()] 
		[Guid("39BA00B9-318B-472A-A764-C6196B120AAD")] 
		[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] 
		public interface IApplicationInterface : IApplicationInterface_900
		{
			/// <summary>
			/// Returns the name of the currently logged in user.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetName();
			/// <summary>
			/// Returns the full path and filename of the E3.series executable.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetFullName();
			/// <summary>
			/// Returns the process id of the E3.series executable.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			new int GetId();
			/// <summary>
			/// Create a new JobObject
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			new object CreateJobObject();
			/// <summary>
			/// Returns the number of JobObjects in the system.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			new int GetJobCount();
			/// <summary>
			/// Lists a text message in the e3interface group of the output window.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			new int PutMessage([In, MarshalAs(UnmanagedType.BStr)] string text, [In] int item = 0);
			/// <summary>
			/// Calls go through IDispatch by DispId, so each DispId must match the type library.
			/// Members redeclared with new hide those of IApplicationInterface_900.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			new int PutInfo([In] int ok, [In, MarshalAs(UnmanagedType.BStr)] string text, [In] int item = 0);
			/// <summary>
			/// Same shape as PutInfo: a flag, the message text and an optional item that defaults
			/// to 0.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(16)]
			new int PutWarning([In] int ok, [In, MarshalAs(UnmanagedType.BStr)] string text, [In] int item = 0);
			/// <summary>
			/// Same shape as PutInfo and PutWarning, with item defaulting to 0.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(17)]
			new int PutError([In] int ok, [In, MarshalAs(UnmanagedType.BStr)] string text, [In] int item = 0);
			/// <summary>
			/// Gets the ComponentDatabase connection string, such as /FILE:C:\Temp\Database\comp.edb
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(31)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetComponentDatabase();

			/// <summary>
			/// Gets the ConfigurationDatabase connection string, such as /FILE:C:\Temp\Database\config.edb
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(32)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetConfigurationDatabase();

			/// <summary>
			/// Gets the SymbolDatabase connection string, The symbol database defines where the symbol libraries are located. For example: /FILE:C:\Temp\Database\sym.edb
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(33)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetSymbolDatabase();

			/// <summary>
			/// Returns the name of the database server. This method will return an empty string for a file based database.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(36)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetServerName();

			/// <summary>
			/// Returns the port for the database server. This method will return an empty string for a file based database.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(38)]
			new int GetServerPort();

			/// <summary>
			/// Returns the API's multiuser mode.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(52)]
			new int IsMultiuser();

			/// <summary>
			/// Returns whether or not the API is running in viewer mode.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(57)]
			new int IsViewer();

			/// <summary>
			/// Returns whether or not the API is running in ViewPlus mode.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(58)]
			new int IsViewPlus();

			/// <summary>
			/// Returns the API build number.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(66)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetBuild();

			/// <summary>
			/// Returns whether or not the API is running as Redliner.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(71)]
			new int IsRedliner();

			/// <summary>
			/// Creates a new MenuItem object.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(79)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			new object CreateMenuItemObject();

			// Returns the schema for the component database.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(103)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetComponentDatabaseTableSchema();
		
			// Returns the schema for the configuration database.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(104)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetConfigurationDatabaseTableSchema();

			// Returns the schema for the symbol database.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(105)]
			[return: MarshalAs(UnmanagedType.BStr)]
			new string GetSymbolDatabaseTableSchema();

			/// <summary>
			/// filename is an in/out VARIANT. The caller passes an object variable by reference and
			/// reads the result from it.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(111)]
			new int GetTrigger([In, MarshalAs(UnmanagedType.BStr)] string name, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object filename);

			/// <summary>
			/// arguments is marshalled as a VARIANT by reference, so callers pass a boxed value in
			/// an object variable.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(118)]
			new int Run([In, MarshalAs(UnmanagedType.BStr)] string filename, [In, MarshalAs(UnmanagedType.Struct)] ref object arguments);
		}}
