// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// parses OLE DB connection strings (Provider, Data Source) for the SQLite files of Microsoft.Data.Sqlite.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Builds and parses OLE DB connection strings
    /// </summary>
    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The OLE DB provider, empty when not set
        /// </summary>
        public string Provider
        {
            get
            {
                return TryGetValue("Provider", out object provider) ? Convert.ToString(provider) : string.Empty;
            }
            set
            {
                this["Provider"] = value;
            }
        }
    }
}
