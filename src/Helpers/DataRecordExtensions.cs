using System;
using System.Data;
using System.Globalization;

namespace E3series.Simplify.Helpers
{
    /// <summary>
    /// Class containing the extensions for the data records
    /// </summary>
    public static class DataRecordExtensions
    {
        /// <summary>
        /// Gets the value of the column converted to <typeparamref name="T"/>, default when it is DBNull
        /// </summary>
        /// <param name="record">The data record</param>
        /// <param name="column">The column name</param>
        public static T GetValue<T>(this IDataRecord record, string column)
        {
            object value = record[column];
            // A null or DBNull value gives default(T): null for reference and nullable types, 0
            // for int.
            if (value == null || value is DBNull)
            {
                return default(T);
            }

            // For int?, the conversion targets int, since ChangeType does not target Nullable; the
            // boxed int then casts to int?.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            // The invariant culture parses "1.5" the same on any machine. A value that cannot
            // convert throws.
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
