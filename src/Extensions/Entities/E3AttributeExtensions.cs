using e3;
using E3series.Simplify.Extensions.Entities.Enums;

namespace E3series.Simplify.Extensions.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// Class containing the extensions for the <see cref="IAttributeInterface"/> class.
    /// </summary>
    public static class E3AttributeExtensions
    {
        /// <summary>
        /// Gets the arrays of textid of the attribute using the specified type and the search string and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="attribute">The attribute.</param>
        /// <param name="txtType">The text type.</param>
        /// <param name="searchString">The search string.</param>
        public static IEnumerable<int> GetTextIdsList(this IAttributeInterface attribute, int txtType = 0, string searchString = "")
        {
            // A ref argument must be assigned before the call, so it starts as null and GetTextIds
            // fills it.
            object textIds = null;
            attribute.GetTextIds(ref textIds, txtType, searchString);
            // There is no count check here, so an empty result is passed to ToIEnumerable as is.
            return textIds.ToIEnumerable();
        }
    }
}
