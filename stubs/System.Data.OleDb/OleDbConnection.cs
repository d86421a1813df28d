// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// a connection with the ACE provider opens the SQLite file named by Data Source through Microsoft.Data.Sqlite.
using Microsoft.Data.Sqlite;
using System;

namespace System.Data.OleDb
{
    /// <summary>
    /// Connection to a data source
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The connection string
        /// </summary>
        public string ConnectionString { get; }

        /// <summary>
        /// The open SQLite connection, null until opened
        /// </summary>
        internal SqliteConnection Sqlite { get; private set; }

        /// <summary>
        /// Opens the data source: fails when the provider is not installed or the file does not exist
        /// </summary>
        public void Open()
        {
            if (Sqlite != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }

            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(ConnectionString);
            if (!string.Equals(builder.Provider, OleDbEnumerator.Provider, StringComparison.OrdinalIgnoreCase))
            {
                throw new OleDbException($"The '{builder.Provider}' provider is not registered on the local machine.");
            }

            SqliteConnectionStringBuilder sqliteBuilder = new SqliteConnectionStringBuilder
            {
                DataSource = builder.TryGetValue("Data Source", out object dataSource) ? Convert.ToString(dataSource) : string.Empty,
                Mode = SqliteOpenMode.ReadWrite // open only, never create
            };
            SqliteConnection sqlite = new SqliteConnection(sqliteBuilder.ConnectionString);
            try
            {
                sqlite.Open();
            }
            catch (SqliteException e)
            {
                sqlite.Dispose();
                throw new OleDbException($"Could not open '{sqliteBuilder.DataSource}': {e.Message}", e);
            }
            Sqlite = sqlite;
        }

        public void Dispose()
        {
            Sqlite?.Dispose();
            Sqlite = null;
        }
    }
}
