// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// keeps a command's parameter values in the order added, the order OLE DB binds them to '?' markers.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    /// <summary>
    /// Parameters of an OleDbCommand, bound by position
    /// </summary>
    public sealed class OleDbParameterCollection
    {
        /// <summary>
        /// The values in the order they were added
        /// </summary>
        internal List<object> Values { get; } = new List<object>();

        /// <summary>
        /// Adds a parameter; the name is ignored, as OLE DB binds by position
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            // Unlike System.Data.OleDb, returns no OleDbParameter.
            Values.Add(value ?? DBNull.Value);
        }
    }
}
