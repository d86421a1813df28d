// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// runs the SQL on the SQLite connection through Microsoft.Data.Sqlite, binding '?' markers by position.
using Microsoft.Data.Sqlite;
using System;
using System.Text;

namespace System.Data.OleDb
{
    /// <summary>
    /// SQL statement run against a data source
    /// </summary>
    public sealed class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        /// <summary>
        /// The parameters, bound in the order added to the '?' markers
        /// </summary>
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        /// <summary>
        /// Runs the command and returns a reader over its rows
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            if (connection?.Sqlite == null)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }

            // Microsoft.Data.Sqlite binds by name only: name the '?' markers outside quotes @p0, @p1, ...
            StringBuilder sql = new StringBuilder();
            char quote = '\0';
            int markers = 0;
            foreach (char c in commandText)
            {
                if (quote == '\0' && c == '?')
                {
                    sql.Append("@p").Append(markers++);
                    continue;
                }
                if (c == quote)
                {
                    quote = '\0';
                }
                else if (quote == '\0' && (c == '\'' || c == '"'))
                {
                    quote = c;
                }
                sql.Append(c);
            }
            if (markers > Parameters.Values.Count)
            {
                throw new OleDbException("No value given for one or more required parameters.");
            }

            SqliteCommand command = connection.Sqlite.CreateCommand();
            command.CommandText = sql.ToString();
            for (int i = 0; i < markers; i++)
            {
                command.Parameters.AddWithValue("@p" + i, Parameters.Values[i]);
            }
            try
            {
                return new OleDbDataReader(command.ExecuteReader());
            }
            catch (SqliteException e)
            {
                command.Dispose();
                throw new OleDbException(e.Message, e);
            }
        }
    }
}
