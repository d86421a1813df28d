using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;

    /// <summary>
    /// Class containing the extensions for the <see cref="INetInterface"/> class.
    /// </summary>
    public static class E3NetExtensions
    {
        /// <summary>
        /// Gets the array of nets segment and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="net">The net.</param>
        public static IEnumerable<int> GetNetSegmentIdsList(this INetInterface net)
        {
            object netSegmentIds = null;
            // No count check is made first; the result of GetNetSegmentIds is converted as it is.
            net.GetNetSegmentIds(ref netSegmentIds);
            return netSegmentIds.ToIEnumerable();
        }
    }
}
