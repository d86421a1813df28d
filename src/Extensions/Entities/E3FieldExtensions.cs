namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;
    using Structs;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Class containing the extensions for the <see cref="IFieldInterface"/> class.
    /// </summary>
    public static class E3FieldExtensions
    {
        /// <summary>
        /// Gets the attribute ids list.
        /// </summary>
        /// <param name="fld">The field.</param>
        public static IEnumerable<int> GetAttributeIdsList(this IFieldInterface fld)
        {
            if (fld.GetAttributeCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object attributesIds = null;
            fld.GetAttributeIds(ref attributesIds, null);
            return attributesIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the schema location structure.
        /// </summary>
        /// <param name="fld">The field.</param>
        public static SchemaLocationStruct? GetSchemaLocationStruct(this IFieldInterface fld)
        {
            object e3X = null;
            object e3Y = null;
            object grid = null;

            // A zero result means the field is not on a sheet, so null is returned instead of a
            // struct. grid becomes null when it is not a string.
            var res = fld.GetSchemaLocation(ref e3X, ref e3Y, ref grid);

            return res == 0 ? (SchemaLocationStruct?)null : new SchemaLocationStruct((double)e3X, (double)e3Y, grid as string);
        }

        /// <summary>
        /// Gets the sheet Id.
        /// </summary>
        /// <param name="fld">The field.</param>
        public static int GetSheetId(this IFieldInterface fld)
        {
            // The sheet id is the return value of GetSchemaLocation; the coordinates it fills are
            // discarded.
            object e3X = null;
            object e3Y = null;
            object grid = null;
            return fld.GetSchemaLocation(ref e3X, ref e3Y, ref grid);
        }

        /// <summary>
        /// Determines whether the field is placed
        /// </summary>
        /// <param name="fld">The field.</param>
        /// <returns>
        ///   <c>true</c> if the field is placed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsPlaced(this IFieldInterface fld)
        {
            // Placed means the schema location reports a non-zero sheet id.
            return fld.GetSheetId() != 0;
        }
    }
}
