using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;

    /// <summary>
    /// Class containing the extensions for the <see cref="IComponentInterface"/> class.
    /// </summary>
    public static class E3ComponentExtensions
    {
        /// <summary>
        /// Gets the attribute ids.
        /// </summary>
        /// <param name="cmp">The component.</param>
        public static IEnumerable<int> GetAttributeIdsList(this IComponentInterface cmp)
        {
            // With zero attributes an empty array is returned, so GetAttributeIds only runs when
            // the count is nonzero.
            if (cmp.GetAttributeCount() == 0)
            {
                return new int[0];
            }
            // Must be assigned before it is passed by ref.
            object attributeIds = null;
            cmp.GetAttributeIds(ref attributeIds, null);
            return attributeIds.ToIEnumerable();
        }
    }
}
