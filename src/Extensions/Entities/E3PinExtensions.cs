using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;
    using Structs;

    /// <summary>
    /// Class containing the extensions for the <see cref="IPinInterface"/> class.
    /// </summary>
    public static class E3PinExtensions
    {
        /// <summary>
        /// Gets the array of pin cores and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="pin">The pin.</param>
        public static IEnumerable<int> GetCoreIdsList(this IPinInterface pin)
        {
            // Returns a new empty array when there are no cores, so GetCoreIds is only called with
            // a non-zero count.
            if (pin.GetCoreCount() == 0)
            {
                return new int[0];
            }

            object pinCoresIds = null;

            pin.GetCoreIds(ref pinCoresIds);
            return pinCoresIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the destination ids list.
        /// </summary>
        /// <param name="pin">The pin.</param>
        public static IEnumerable<int> GetDestinationIdsList(this IPinInterface pin)
        {
            if (pin.GetDestinationCount() == 0)
            {
                return new int[0];
            }

            object destinationIds = null;
            pin.GetDestinationIds(ref destinationIds);
            return destinationIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the View ids list.
        /// </summary>
        /// <param name="pin">The pin.</param>
        public static IEnumerable<int> GetViewIdsList(this IPinInterface pin)
        {
            if (pin.GetViewCount() == 0)
            {
                return new int[0];
            }

            object viewIds = null;
            pin.GetViewIds(ref viewIds);
            return viewIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the attribute ids list.
        /// </summary>
        /// <param name="pin">The pin.</param>
        public static IEnumerable<int> GetAttributeIdsList(this IPinInterface pin)
        {
            if (pin.GetAttributeCount() == 0)
            {
                return new int[0];
            }

            object attributesIds = null;
            // A null name asks GetAttributeIds for all attributes of the pin.
            pin.GetAttributeIds(ref attributesIds, null);
            return attributesIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the schema location structure.
        /// </summary>
        /// <param name="pin">The pin.</param>
        public static SchemaLocationStruct? GetSchemaLocationStruct(this IPinInterface pin)
        {
            object e3X = null;
            object e3Y = null;
            object grid = null;

            // Zero from GetSchemaLocation means the pin is not placed, giving null. The
            // coordinates must be boxed doubles for the casts, and grid becomes null when it is
            // not a string.
            var res = pin.GetSchemaLocation(ref e3X, ref e3Y, ref grid);

            return res == 0 ? (SchemaLocationStruct?)null : new SchemaLocationStruct((double)e3X, (double)e3Y, grid as string);
        }

        /// <summary>
        /// Gets the sheet Id.
        /// </summary>
        /// <param name="pin">The pin.</param>
        public static int GetSheetId(this IPinInterface pin)
        {
            object e3X = null;
            object e3Y = null;
            object grid = null;
            // The return value of GetSchemaLocation doubles as the sheet id; the coordinates are
            // thrown away.
            return pin.GetSchemaLocation(ref e3X, ref e3Y, ref grid);
        }

        /// <summary>
        /// Determines whether the pin is placed
        /// </summary>
        /// <param name="pin">The pin.</param>
        /// <returns>
        ///   <c>true</c> if the pin is placed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsPlaced(this IPinInterface pin)
        {
            // A non-zero sheet id means placed, which is the same rule as the field and symbol
            // versions.
            return pin.GetSheetId() != 0;
        }
    }
}
