using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;

    /// <summary>
    /// Class containing the extensions for the <see cref="IStructureNodeInterface"/> class.
    /// </summary>
    public static class E3StructureNodeExtensions
    {
        /// <summary>
        /// Gets the array of structure nodes and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="structureNode">The structure node.</param>
        public static IEnumerable<int> GetStructureNodeIdsList(this IStructureNodeInterface structureNode)
        {
            // Unlike the signal and component helpers, none of these three methods checks a count
            // first. An empty result is whatever ToIEnumerable makes of the value the call leaves.
            object nodes = null;
            structureNode.GetStructureNodeIds(ref nodes);
            return nodes.ToIEnumerable();
        }

        /// <summary>
        /// Gets the all device ids list.
        /// </summary>
        /// <param name="structureNode">The structure node.</param>
        public static IEnumerable<int> GetAllDeviceIdsList(this IStructureNodeInterface structureNode)
        {
            // Starts null only because a ref argument must be assigned; GetAllDeviceIds replaces
            // it.
            object devices = null;
            structureNode.GetAllDeviceIds(ref devices);
            return devices.ToIEnumerable();
        }

        /// <summary>
        /// Gets the array of attributes and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="structureNode">The structure node.</param>
        public static IEnumerable<int> GetAttributeIdsList(this IStructureNodeInterface structureNode)
        {
            // Unlike the signal version, there is no GetAttributeCount check, so this call runs
            // even for a node without attributes.
            object attributes = null;
            structureNode.GetAttributeIds(ref attributes, null);
            return attributes.ToIEnumerable();
        }
    }
}
