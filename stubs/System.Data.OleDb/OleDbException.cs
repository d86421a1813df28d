// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// the error an OLE DB call reports; here raised for an unknown provider or a failing SQLite call.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Error returned by the data source
    /// </summary>
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
