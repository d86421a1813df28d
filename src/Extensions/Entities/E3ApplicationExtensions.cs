/*
 * Extension methods on the E3 application interface that read its component, symbol and
 * configuration databases over OLE DB, and that inspect or send keys to the application's main
 * window. Each database method takes a connection string from the application and passes it to
 * GetConnection, which may swap in another installed provider. It then gets identifier quoting
 * from GetSeparator and a schema prefix from GetSchemaSeparator, splices both around every table
 * and column name, opens the connection and reads rows. All query methods except GetAttributes are
 * iterators, so nothing runs and no connection opens until enumeration starts, and the using
 * blocks dispose connections when enumeration ends or is abandoned. The window helpers resolve the
 * application's process id and use native window calls.
 */
using E3series.Simplify.Extensions.Entities.Enums.Database;
using E3series.Simplify.Extensions.Entities.Models;
using E3series.Simplify.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Linq;



namespace E3series.Simplify.Extensions.Entities
{
    public static class E3ApplicationExtensions
    {
        #region Custom Extensions
        /// <summary>
        /// Returns all terminal symbols from database
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <returns>Symbol names</returns>
        public static IEnumerable<string> GetTerminalSymbols(this e3.IApplicationInterface application)
        {
            // Collects symbol names from the first query, skipping case-insensitive duplicates and
            // keeping the first casing seen; the second query runs once per entry.
            List<string> symbols = new List<string>();
            // This connection is disposed before the symbol database connection opens, so only one
            // is open at a time.
            using (OleDbConnection connection = GetConnection(application.GetComponentDatabase()))
            {
                string separator = GetSeparator(connection.ConnectionString);
                string tableSchema = application.GetComponentDatabaseTableSchema();
                // Builds the table prefix: a non-Oracle string with schema "DB" gives
                // DB.ComponentData, an Oracle one gives "DB"."ComponentData", and a non-Oracle
                // string with no schema gives plain ComponentData.
                string tableSchemaSeparator = GetSchemaSeparator(tableSchema);

                // Joins ComponentData.LPNTR to Gate.ENTRY and keeps rows with ENTRYTYP 25,
                // excluding the two CCTNAME values DUMMYSYM and .NOCONN.; Gate is referenced
                // without the schema prefix in the select, join and filter.
                string terminalSymbolsQuery = $"SELECT {separator}Gate{separator}.{separator}CCTNAME{separator} " +
                                              $"FROM {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}ComponentData{separator} " +
                                              $"INNER JOIN {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}Gate{separator} " +
                                              $"ON {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}ComponentData{separator}.{separator}LPNTR{separator} = {separator}Gate{separator}.{separator}ENTRY{separator} " +
                                              $"WHERE ({separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}ComponentData{separator}.{separator}ENTRYTYP{separator} = 25) " +
                                              $"AND ({separator}Gate{separator}.{separator}CCTNAME{separator} <> 'DUMMYSYM') AND ({separator}Gate{separator}.{separator}CCTNAME{separator} <> '.NOCONN.') " +
                                              $"ORDER BY {separator}Gate{separator}.{separator}CCTNAME{separator}";

                // Getting distinct symbols for connection
                OleDbCommand terminalSymbolsCommand = new OleDbCommand(terminalSymbolsQuery, connection);
                connection.Open();
                using (OleDbDataReader terminalSymbolsReader = terminalSymbolsCommand.ExecuteReader())
                {
                    while(terminalSymbolsReader != null && terminalSymbolsReader.Read())
                    {
                        // Each name is reduced by GetSymbolNameWithoutCharacteristic before the
                        // duplicate check, so several gate names that reduce to the same text add
                        // one entry.
                        string symbolName = terminalSymbolsReader.GetString(0).GetSymbolNameWithoutCharacteristic();
                        if (!symbols.Contains(symbolName, StringComparer.InvariantCultureIgnoreCase))
                        {
                            symbols.Add(symbolName);
                        }
                    }
                }
            }

            // Getting symbol for each item
            using (OleDbConnection symbolDatabaseConnection = GetConnection(application.GetSymbolDatabase()))
            {
                string symbolDatabaseSeparator = GetSeparator(symbolDatabaseConnection.ConnectionString);
                string symbolDatabaseTableSchema = application.GetSymbolDatabaseTableSchema();
                string symbolDatabaseTableSchemaSeparator = GetSchemaSeparator(symbolDatabaseTableSchema);
                // One open connection serves every per-symbol query below.
                symbolDatabaseConnection.Open();
                foreach (string symbol in symbols)
                {
                    // OLE DB binds the two ? markers by position, so the AddWithValue calls must
                    // stay in this order; the "@pattern" and "@symbol" names play no part in
                    // binding.
                    string symbolQuery = $"SELECT {symbolDatabaseSeparator}ENTRY{symbolDatabaseSeparator} " +
                                         $"FROM {symbolDatabaseSeparator}{symbolDatabaseTableSchema}{symbolDatabaseSeparator}{symbolDatabaseTableSchemaSeparator}{symbolDatabaseSeparator}SymbolData{symbolDatabaseSeparator} " +
                                         $"WHERE ({symbolDatabaseSeparator}ENTRY{symbolDatabaseSeparator} LIKE ?) OR ({symbolDatabaseSeparator}ENTRY{symbolDatabaseSeparator} = ?)";
                    OleDbCommand symbolCommand = new OleDbCommand(symbolQuery, symbolDatabaseConnection);
                    // For symbol "ABC" the pattern is "ABC¶%", matching entries such as "ABC¶1",
                    // while the second parameter matches "ABC" exactly.
                    symbolCommand.Parameters.AddWithValue("@pattern", symbol + "¶%");
                    symbolCommand.Parameters.AddWithValue("@symbol", symbol);
                    using (OleDbDataReader symbolReader = symbolCommand.ExecuteReader())
                    {
                        while (symbolReader != null && symbolReader.Read())
                        {
                            // Entries are yielded as found and are not deduplicated across
                            // symbols, so one entry matched by two symbols' queries is returned
                            // twice.
                            yield return symbolReader.GetString(0);
                        }
                    }

                } 
            }
        }

        /// <summary>
        /// Returns all sheet formats from database
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <returns>Sheet Formats</returns>
        public static IEnumerable<SheetInDatabase> GetSheetFormats(this e3.IApplicationInterface application)
        {
            using (OleDbConnection connection = GetConnection(application.GetSymbolDatabase()))
            {
                string separator = GetSeparator(connection.ConnectionString);
                string tableSchema = application.GetSymbolDatabaseTableSchema();
                // Sheet formats come from SymbolData.LPNTR joined to SymbolDimension.ENTRY, joined
                // in turn to SheetInformation.ENTRY, keeping only SheetType 1.
                string tableSchemaSeparator = GetSchemaSeparator(tableSchema);
                // Getting value of [LSHX1, LSHY1, LSHX2, LSHY2] (where 1 is lower left corner and 2 is top right corner)
                OleDbCommand formatCommand = new OleDbCommand($"SELECT {separator}SymbolData{separator}.{separator}ENTRY{separator}, " +
                    $"{separator}SymbolDimension{separator}.{separator}LSHX1{separator}, {separator}SymbolDimension{separator}.{separator}LSHY1{separator}, " +
                    $"{separator}SymbolDimension{separator}.{separator}LSHX2{separator}, {separator}SymbolDimension{separator}.{separator}LSHY2{separator} " +
                    $"FROM {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}SymbolData{separator} " +
                    $"INNER JOIN ({separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}SymbolDimension{separator} " +
                    $"INNER JOIN {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}SheetInformation{separator} " +
                    $"ON {separator}SymbolDimension{separator}.{separator}ENTRY{separator} = {separator}SheetInformation{separator}.{separator}ENTRY{separator}) " +
                    $"ON {separator}SymbolData{separator}.{separator}LPNTR{separator} = {separator}SymbolDimension{separator}.{separator}ENTRY{separator} " +
                    $"WHERE {separator}SheetInformation{separator}.{separator}SheetType{separator} = 1", connection);
                connection.Open();
                using(OleDbDataReader formatReader = formatCommand.ExecuteReader())
                {
                    while(formatReader != null && formatReader.Read())
                    {
                        // Columns are read by name through the GetValue helper, so their order in
                        // the SELECT doesn't matter.
                        string name = formatReader.GetValue<string>("ENTRY");
                        float x1 = formatReader.GetValue<float>("LSHX1");
                        float x2 = formatReader.GetValue<float>("LSHX2");
                        float y1 = formatReader.GetValue<float>("LSHY1");
                        float y2 = formatReader.GetValue<float>("LSHY2");
                        // The constructor takes both x values and then both y values, unlike the
                        // x1, y1, x2, y2 order of the selected columns.
                        yield return new SheetInDatabase(name, x1, x2, y1, y2);
                    }
                }
            }
        }

        /// <summary>
        /// Returns schematic types from database
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <returns>Schematic types</returns>
        public static IEnumerable<SchematicType> GetSchematicTypes(this e3.IApplicationInterface application)
        {
            using (OleDbConnection connection = GetConnection(application.GetConfigurationDatabase()))
            {
                string separator = GetSeparator(connection.ConnectionString);
                string tableSchema = application.GetConfigurationDatabaseTableSchema();
                string tableSchemaSeparator = GetSchemaSeparator(tableSchema);
                // Getting value of [Type, DESCRIPTION_07]
                OleDbCommand schematicTypeCommand = new OleDbCommand($"SELECT {separator}Type{separator}, {separator}DESCRIPTION_07{separator} " +
                    $"FROM {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}SchematicTypes{separator} " +
                    $"ORDER BY {separator}Type{separator}", connection);
                // Rows come back sorted by Type; DESCRIPTION_07 is the only description column
                // read.
                connection.Open();
                using(OleDbDataReader schematicTypeReader = schematicTypeCommand.ExecuteReader())
                {
                    while(schematicTypeReader != null && schematicTypeReader.Read())
                    {
                        int type = schematicTypeReader.GetValue<int>("Type");
                        string description = schematicTypeReader.GetValue<string>("DESCRIPTION_07");
                        yield return new SchematicType(type, description);
                    }
                }
            }
        }

        /// <summary>
        /// Returns all attributes from database (unique based on name, owner and owner2)
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <param name="attributeOwner">Attribute owner</param>
        /// <param name="attributeOwner2">Attribute owner 2</param>
        /// <param name="attributeType">Attribute type</param>
        /// <returns>Attribute names, attribute owners, attribute owner 2 and attribute types from database</returns>
        public static IEnumerable<AttributeInDatabase> GetAttributes(this e3.IApplicationInterface application,
            AttributeOwner attributeOwner = AttributeOwner.None, AttributeOwner2 attributeOwner2 = AttributeOwner2.None, AttributeType attributeType = AttributeType.All)
        {
            // GetAttributes is not an iterator, so this check throws at call time, and the whole
            // result list is built before the method returns.
            if (application == null)
            {
                throw new NoNullAllowedException();
            }

            List<AttributeInDatabase> attributes = new List<AttributeInDatabase>();

            using (OleDbConnection connection = GetConnection(application.GetConfigurationDatabase()))
            {
                string separator = GetSeparator(connection.ConnectionString);
                string tableSchema = application.GetConfigurationDatabaseTableSchema();
                string tableSchemaSeparator = GetSchemaSeparator(tableSchema);

                OleDbCommand attributeCommand = new OleDbCommand($"SELECT {separator}AttributeName{separator}, {separator}Owner{separator}, {separator}Owner2{separator}, {separator}Typ{separator}, {separator}DESCRIPTION_07{separator} " +
                                                                 $"FROM {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}AttributeDefinition{separator}", connection);

                connection.Open();
                using (OleDbDataReader attributeReader = attributeCommand.ExecuteReader())
                {
                    while (attributeReader != null && attributeReader.Read())
                    {
                        string name = attributeReader.GetValue<string>("AttributeName");
                        string description = attributeReader.GetValue<string>("DESCRIPTION_07");
                        // Owner, Owner2 and Typ are read as nullable so an empty column can be
                        // told apart from zero in the filters below.
                        int? owner = attributeReader.GetValue<int?>("Owner");
                        int? owner2 = attributeReader.GetValue<int?>("Owner2");
                        int? typ = attributeReader.GetValue<int?>("Typ");
                        
                        // Check if attribute type using flag has been specified
                        if (attributeType != AttributeType.All && typ != (int)attributeType)
                        {
                            continue;
                        }

                        // Check if attribute owner using flag has been specified
                        if (owner == null && attributeOwner != AttributeOwner.None)
                        {
                            continue;
                        }
                        // HasFlag needs every bit of the requested flag set: owner 3 passes a
                        // filter of 1, but owner 1 fails a filter of 3.
                        if (owner != null && attributeOwner != AttributeOwner.None && !((AttributeOwner)owner).HasFlag(attributeOwner))
                        {
                            continue;
                        }

                        // Check if attribute owner 2 using flag has been specified
                        if (owner2 == null && attributeOwner2 != AttributeOwner2.None)
                        {
                            continue;
                        }
                        if (owner2 != null && attributeOwner2 != AttributeOwner2.None && !((AttributeOwner2)owner2).HasFlag(attributeOwner2))
                        {
                            continue;
                        }

                        // Check if attribute already exists
                        if (attributes.All(att => att.Name != name))
                        {
                            attributes.Add(new AttributeInDatabase(name, description, owner, owner2, typ));
                        }                        
                    }
                }
            }

            return attributes;
        }

        /// <summary>
        /// Returns all symbols of a schematic type
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <param name="schemeType">Schematic type</param>
        /// <returns>Symbol names</returns>
        public static IEnumerable<string> GetSymbolsForSchemeType(this e3.IApplicationInterface application, int schemeType)
        {
            // This method is an iterator, so the null check runs only when enumeration starts, not
            // at call time.
            if (application == null)
            {
                throw new NoNullAllowedException();
            }

            using (OleDbConnection connection = GetConnection(application.GetSymbolDatabase()))
            {
                string separator = GetSeparator(connection.ConnectionString);
                string tableSchema = application.GetSymbolDatabaseTableSchema();
                string tableSchemaSeparator = GetSchemaSeparator(tableSchema);

                connection.Open();
                // schemeType is written into a quoted literal and compared as text against
                // AttributeValue, so type 5 matches the value '5'.
                OleDbCommand symbolCommand = new OleDbCommand($"SELECT {separator}ENTRY{separator} " +
                                                              $"FROM {separator}{tableSchema}{separator}{tableSchemaSeparator}{separator}SymbolAttribute{separator} " +
                                                              $"WHERE ({separator}AttributeName{separator} = '.SCHEMATIC_TYPE') AND ({separator}AttributeValue{separator} = '{schemeType}')", connection);
                using (OleDbDataReader symbolReader = symbolCommand.ExecuteReader())
                {
                    while(symbolReader != null && symbolReader.Read())
                    {
                        yield return symbolReader.GetString(0);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Creates OleDbConnection object based on connectionString provided
        /// </summary>
        /// <param name="oleDbConnectionString">My connection string</param>
        /// <returns>OleDbConnection from connectionString; InvalidOperationException when no installed provider can open it</returns>
        private static OleDbConnection GetConnection(string oleDbConnectionString)
        {
            // Using OleDb builder to create connection string
            OleDbConnectionStringBuilder connectionBuilder =
                new OleDbConnectionStringBuilder(oleDbConnectionString);

            // Get installed providers
            List<string> installedProviders = new List<string>();
            // Collects the first column of each root enumerator row, the provider name, used both
            // to test the requested provider and as fallbacks.
            using (OleDbDataReader enumerator = OleDbEnumerator.GetRootEnumerator())
            {
                while (enumerator.Read())
                {
                    installedProviders.Add(enumerator.GetString(0));
                }
            }

            // Check requested provider is installed
            if (!installedProviders.Contains(connectionBuilder.Provider, StringComparer.InvariantCultureIgnoreCase))
            {
                // Set default based on CPU
                List<string> desiredProviders = IntPtr.Size == 8
                    ? new List<string> { "Microsoft.ACE.OLEDB.12.0", "Microsoft.Jet.OLEDB.4.0" }
                    : new List<string> { "Microsoft.Jet.OLEDB.4.0", "Microsoft.ACE.OLEDB.12.0" };

                // Stays true until a candidate provider opens the database.
                bool error = true;

                // Candidates are the two preferred providers, ordered by process bitness
                // (IntPtr.Size 8 in a 64-bit process), then every other installed provider,
                // deduplicated ignoring case; a preferred one that isn't installed simply fails to
                // open.
                foreach (string desiredProvider in desiredProviders.Concat(installedProviders).Distinct(StringComparer.InvariantCultureIgnoreCase))
                {
                    // The builder is changed in place, so after a successful break it still holds
                    // the provider that worked and is used for the returned connection.
                    connectionBuilder.Provider = desiredProvider;
                    try
                    {
                        // The test connection only proves the provider works and is disposed at
                        // once; open failures are caught and the next candidate is tried.
                        using (OleDbConnection connection = new OleDbConnection(connectionBuilder.ConnectionString))
                        {
                            connection.Open();
                            error = false;
                            break;
                        }
                    }
                    catch (InvalidOperationException)
                    {

                    }
                    catch (OleDbException)
                    {

                    }
                }
                // Only reached when the requested provider is missing and no candidate opened the
                // database.
                if (error)
                {
                    throw new InvalidOperationException("No installed OLE DB provider can open the database.");
                }
            }

            // The returned connection is not open, and callers must Open it; when the requested
            // provider was installed no test open was done, so errors surface at the caller's
            // Open.
            return new OleDbConnection(connectionBuilder.ConnectionString);
        }

        /// <summary>
        /// Get schema separator based on whether schema is empty or not
        /// </summary>
        /// <param name="schema">Table schema</param>
        /// <returns>Empty string if schema is empty, dot otherwise</returns>
        private static string GetSchemaSeparator(string schema)
        {
            // Null or empty schema gives no separator, so table names carry no schema prefix.
            if (string.IsNullOrEmpty(schema))
            {
                return string.Empty;
            }
            return ".";
        }

        private static string GetSeparator(string connectionString)
        {
            // Any occurrence of "oracle", in any case and anywhere in the string, switches
            // identifiers to double-quote quoting; every other connection string leaves them
            // unquoted.
            if (connectionString.Contains("oracle", StringComparison.InvariantCultureIgnoreCase))
            {
                return "\"";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns True if a project in E3 is opened, False otherwise
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <returns>True/False</returns>
        public static bool IsProjectOpened(this e3.IApplicationInterface application)
        {
            // True for any nonzero job count returned by GetJobCount.
            return application.GetJobCount() != 0;
        }

        /// <summary>
        /// Refreshes opened document in E3series by sending F5 to its main window
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        public static void RefreshDrawing(this e3.IApplicationInterface application)
        {
            // GetId is used as an operating-system process id to find the application's main
            // window.
            int processId = application.GetId();
            IntPtr mainWindowHandle;
            // Only the handle value is kept, so the Process object can be disposed right away.
            using (Process process = Process.GetProcessById(processId))
            {
                mainWindowHandle = process.MainWindowHandle;
            }

            // 116 is the virtual-key code of F5, posted as a key press to the main window.
            SendKeysInWindowByHandle(mainWindowHandle, 116);
        }

        /// <summary>
        /// Checks if cursor position is under a drawing area
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <returns>True/False</returns>
        public static bool IsCursorOnDrawing(this e3.IApplicationInterface application)
        {
            // Both checks must hold: the window under the cursor has the exact, case-sensitive
            // class name AfxFrameOrView90u, and the foreground window is the application's main
            // window.
            string windowClassName = Helpers.Native.WinApi.GetWindowClassName(Helpers.Native.WinApi.GetWindowUnderCursor());
            return windowClassName == "AfxFrameOrView90u" && application.IsCursorOnE3Application();
        }

        /// <summary>
        /// Checks if the foreground window belongs to the E3 application process
        /// </summary>
        /// <param name="application">IApplicationInterface application</param>
        /// <returns>True/False</returns>
        public static bool IsCursorOnE3Application(this e3.IApplicationInterface application)
        {
            int appId = application.GetId();
            Process process;
            IntPtr hwnd = Helpers.Native.WinApi.GetForegroundWindow();
            // When GetId returns 0 the id is taken from the process owning the foreground main
            // window, so the comparison below then matches that same process.
            if (appId == 0)
            {
                process = Process.GetProcesses().FirstOrDefault(p => p.MainWindowHandle == hwnd);
                if (process == null)
                {
                    return false;
                }
                appId = process.Id;
            }

            // Only top-level main window handles are compared, so when a dialog or other non-main
            // window is in the foreground no process matches and the result is false.
            process = Process.GetProcesses().FirstOrDefault(p => p.MainWindowHandle == hwnd);
            return process != null && process.Id == appId;
        }

        /// <summary>
        /// Sends a key with key down and key up messagesd to a window using its handle
        /// </summary>
        /// <param name="hWnd">Window handle</param>
        /// <param name="key">Specified virtual key</param>
        public static void SendKeysInWindowByHandle(IntPtr hWnd, int key)
        {
            // 256 and 257 are WM_KEYDOWN and WM_KEYUP; lParam 1 sets a repeat count of one, and
            // PostMessage queues both messages without waiting for them to be handled.
            Helpers.Native.WinApi.PostMessage(hWnd, 256, (IntPtr)key, (IntPtr)1);
            Helpers.Native.WinApi.PostMessage(hWnd, 257, (IntPtr)key, (IntPtr)1);
        }
    }
}
