namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;
    using Structs;

    /// <summary>
    /// Class containing the extensions for the <see cref="ITextInterface"/> class.
    /// </summary>
    public static class E3TextExtensions
    {
        /// <summary>
        /// Gets the schema location structure.
        /// </summary>
        /// <param name="text">The text.</param>
        public static SchemaLocationStruct? GetSchemaLocationStruct(this ITextInterface text)
        {
            // GetSchemaLocation fills these three outputs by reference; they stay null if the call
            // writes nothing.
            object e3X = null;
            object e3Y = null;
            object grid = null;

            // The return value is the sheet id, and 0 means the text is not placed on any sheet.
            var res = text.GetSchemaLocation(ref e3X, ref e3Y, ref grid);

            // On 0 this returns null, so the unboxing casts never run on coordinates that were not
            // filled.
            return res == 0 ? (SchemaLocationStruct?)null : new SchemaLocationStruct((double)e3X, (double)e3Y, grid as string);
        }

        /// <summary>
        /// Gets the sheet Id.
        /// </summary>
        /// <param name="text">The text.</param>
        public static int GetSheetId(this ITextInterface text)
        {
            object e3X = null;
            object e3Y = null;
            object grid = null;
            // Only the sheet id is used here; the coordinates and grid are discarded.
            return text.GetSchemaLocation(ref e3X, ref e3Y, ref grid);
        }

        /// <summary>
        /// Determines whether the text is placed
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>
        ///   <c>true</c> if the text is placed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsPlaced(this ITextInterface text)
        {
            // Placed means the text reports a nonzero sheet id.
            return text.GetSheetId() != 0;
        }
    }
}
