/*
 * Bit flags for PDF export that can be combined, e.g. 3 sets both.
 */
using System;

namespace E3series.Simplify.Entities.Enums
{
    [Flags]
    public enum ExportPDFFlags
    {
        None = 0,
        BlackAndWhite = 1,
        WithoutHyperlinks = 2
    }
}
