/*
 * Plain, non-flag list of attribute value types; All is -1, outside codes 1–5.
 */
using System;

namespace E3series.Simplify.Extensions.Entities.Enums.Database
{
    public enum AttributeType : int
    {
        All = -1,
        Int = 1,
        Double = 2,
        UInt = 3,
        String = 4,
        Bool = 5
    }
}
