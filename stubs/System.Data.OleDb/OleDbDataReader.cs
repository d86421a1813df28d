// Stands in for the Windows-only System.Data.OleDb package (its OLE DB providers Microsoft ACE/Jet):
// reads the rows of a query run on a SQLite file through Microsoft.Data.Sqlite (or the provider list).
using System;

namespace System.Data.OleDb
{
    /// <summary>
    /// Forward-only reader over the rows of a command or of the provider list
    /// </summary>
    public sealed class OleDbDataReader : IDataRecord, IDisposable
    {
        private readonly IDataReader reader;

        internal OleDbDataReader(IDataReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// Moves to the next row; false when there is none
        /// </summary>
        public bool Read()
        {
            return reader.Read();
        }

        /// <summary>
        /// The value of the column as a string
        /// </summary>
        public string GetString(int i)
        {
            return reader.GetString(i);
        }

        /// <summary>
        /// The value of the named column
        /// </summary>
        public object this[string name]
        {
            get { return reader[name]; }
        }

        public void Dispose()
        {
            reader.Dispose();
        }

        #region IDataRecord
        int IDataRecord.FieldCount => reader.FieldCount;
        object IDataRecord.this[int i] => reader[i];
        bool IDataRecord.GetBoolean(int i) => reader.GetBoolean(i);
        byte IDataRecord.GetByte(int i) => reader.GetByte(i);
        long IDataRecord.GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        char IDataRecord.GetChar(int i) => reader.GetChar(i);
        long IDataRecord.GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => reader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        IDataReader IDataRecord.GetData(int i) => reader.GetData(i);
        string IDataRecord.GetDataTypeName(int i) => reader.GetDataTypeName(i);
        DateTime IDataRecord.GetDateTime(int i) => reader.GetDateTime(i);
        decimal IDataRecord.GetDecimal(int i) => reader.GetDecimal(i);
        double IDataRecord.GetDouble(int i) => reader.GetDouble(i);
        Type IDataRecord.GetFieldType(int i) => reader.GetFieldType(i);
        float IDataRecord.GetFloat(int i) => reader.GetFloat(i);
        Guid IDataRecord.GetGuid(int i) => reader.GetGuid(i);
        short IDataRecord.GetInt16(int i) => reader.GetInt16(i);
        int IDataRecord.GetInt32(int i) => reader.GetInt32(i);
        long IDataRecord.GetInt64(int i) => reader.GetInt64(i);
        string IDataRecord.GetName(int i) => reader.GetName(i);
        int IDataRecord.GetOrdinal(string name) => reader.GetOrdinal(name);
        object IDataRecord.GetValue(int i) => reader.GetValue(i);
        int IDataRecord.GetValues(object[] values) => reader.GetValues(values);
        bool IDataRecord.IsDBNull(int i) => reader.IsDBNull(i);
        #endregion
    }
}
