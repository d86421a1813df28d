using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;

    /// <summary>
    /// Class containing the extensions for the <see cref="INetSegmentInterface"/> class.
    /// </summary>
    public static class E3NetSegmentExtensions
    {
        /// <summary>
        /// Gets the NodeIds List.
        /// </summary>
        /// <param name="ns">The NS.</param>
        public static IEnumerable<int> GetNodeIdsList(this INetSegmentInterface ns)
        {
            // Starts null to satisfy the ref rule. There is no count check, so an empty segment's
            // result goes straight to ToIEnumerable.
            object nodes = null;
            ns.GetNodeIds(ref nodes);
            return nodes.ToIEnumerable();
        }
    }
}
