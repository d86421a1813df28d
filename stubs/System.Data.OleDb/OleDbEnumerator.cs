// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// lists the one provider that this replacement serves, on SQLite files through Microsoft.Data.Sqlite.
using System;

namespace System.Data.OleDb
{
    /// <summary>
    /// Enumerates the installed OLE DB providers
    /// </summary>
    public sealed class OleDbEnumerator
    {
        /// <summary>
        /// The provider this replacement stands in for
        /// </summary>
        internal const string Provider = "Microsoft.ACE.OLEDB.12.0";

        /// <summary>
        /// Returns a reader whose column 0 (SOURCES_NAME) lists the installed providers
        /// </summary>
        public static OleDbDataReader GetRootEnumerator()
        {
            DataTable sources = new DataTable();
            sources.Columns.Add("SOURCES_NAME", typeof(string));
            sources.Rows.Add(Provider);
            return new OleDbDataReader(sources.CreateDataReader());
        }
    }
}
