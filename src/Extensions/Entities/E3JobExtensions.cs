using System.Collections.Generic;
using System.Linq;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;

    /// <summary>
    /// Class containing the extensions for the <see cref="IJobInterface"/> class.
    /// </summary>
    public static class E3JobExtensions
    {
        /// <summary>
        /// Gets the list of the sheets ids.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSheetIdsList(this IJobInterface job)
        {

            // Count guard: with no sheets an empty sequence is returned and GetSheetIds is never
            // called. The other guarded methods here follow the same pattern, some returning
            // Enumerable.Empty and some a new empty array.
            if (job.GetSheetCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object sheetsIds = null;
            job.GetSheetIds(ref sheetsIds);
            return sheetsIds.ToIEnumerable();
        }


        /// <summary>
        /// Gets all sheet ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetAllSheetIdsList(this IJobInterface job)
        {
            // Unlike GetSheetIdsList, there is no count check here; whatever GetAllSheetIds leaves
            // in sheetsIds is converted as it is.
            object sheetsIds = null;
            job.GetAllSheetIds(ref sheetsIds);
            return sheetsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the tree selected sheet ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetTreeSelectedSheetIdsList(this IJobInterface job)
        {
            // The selection comes straight from GetTreeSelectedSheetIds, with no count check
            // before the call.
            object selectedSheetsIds = null;
            job.GetTreeSelectedSheetIds(ref selectedSheetsIds);
            return selectedSheetsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the tree selected sheet ids by folder list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetTreeSelectedSheetIdsByFolderList(this IJobInterface job)
        {
            // Same shape as GetTreeSelectedSheetIdsList, but it reads through the ByFolder call.
            object selectedSheetsIds = null;
            job.GetTreeSelectedSheetIdsByFolder(ref selectedSheetsIds);
            return selectedSheetsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the selected net segment ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSelectedNetSegmentIdsList(this IJobInterface job)
        {
            // Returns an empty array when nothing is selected, so GetSelectedNetSegmentIds is only
            // called when a selection is present.
            if (job.GetSelectedNetSegmentCount() == 0)
            {
                return new int[0];
            }
            object netSegmentsIds = null;
            job.GetSelectedNetSegmentIds(ref netSegmentsIds);
            return netSegmentsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the selected symbol ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSelectedSymbolIdsList(this IJobInterface job)
        {
            if (job.GetSelectedSymbolCount() == 0)
            {
                return new int[0];
            }

            object symbolIds = null;
            job.GetSelectedSymbolIds(ref symbolIds);
            return symbolIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the selected text ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSelectedTextIdsList(this IJobInterface job)
        {
            if (job.GetSelectedTextCount() == 0)
            {
                return new int[0];
            }

            object textIds = null;
            job.GetSelectedTextIds(ref textIds);
            return textIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the list of the signal ids.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSignalIdsList(this IJobInterface job)
        {
            if (job.GetSignalCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object signalsIds = null;
            job.GetSignalIds(ref signalsIds);
            return signalsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the list of the terminal ids.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetTerminalIdsList(this IJobInterface job)
        {
            if (job.GetTerminalCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object terminalsIds = null;
            job.GetTerminalIds(ref terminalsIds);
            return terminalsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the attribute ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetAttributeIdsList(this IJobInterface job)
        {
            if (job.GetAttributeCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object attributesIds = null;
            // A null name asks GetAttributeIds for all attributes of the job.
            job.GetAttributeIds(ref attributesIds, null);
            return attributesIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the structure node ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetStructureNodeIdsList(this IJobInterface job)
        {
            object structureNodesIds = null;

            // No count check is made; the array is converted as GetStructureNodeIds leaves it.
            job.GetStructureNodeIds(ref structureNodesIds);
            return structureNodesIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the device ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetDeviceIdsList(this IJobInterface job)
        {
            if (job.GetDeviceCount() == 0)
            {
                return new int[0];
            }
            object devices = null;
            job.GetDeviceIds(ref devices);
            return devices.ToIEnumerable();
        }

        /// <summary>
        /// Gets the selected all device ids list
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSelectedAllDeviceIdsList(this IJobInterface job)
        {
            // The guard and the ids call both use the SelectedAll pair, so the count matches the
            // set that is fetched.
            if (job.GetSelectedAllDeviceCount() == 0)
            {
                return new int[0];
            }
            object devices = null;
            job.GetSelectedAllDeviceIds(ref devices);
            return devices.ToIEnumerable();
        }

        /// <summary>
        /// Gets the list of the symbol ids of the entire project.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetSymbolIdsList(this IJobInterface job)
        {
            if (job.GetSymbolCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object symbolsIds = null;
            // The guard uses GetSymbolCount with no arguments, while the ids call passes null, -1
            // and -1. These values are fixed here and are not exposed to callers.
            job.GetSymbolIds(ref symbolsIds, null, -1, -1);
            return symbolsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets all component ids list.
        /// </summary>
        /// <param name="job">The job.</param>
        public static IEnumerable<int> GetAllComponentIdsList(this IJobInterface job)
        {
            if (job.GetAllComponentCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object componentsIds = null;
            job.GetAllComponentIds(ref componentsIds);
            return componentsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets all device ids list.
        /// </summary>
        /// <param name="job">The job</param>
        public static IEnumerable<int> GetAllDeviceIdsList(this IJobInterface job)
        {
            // Uses the GetAll variants for both the count and the ids, whereas GetDeviceIdsList
            // above uses the plain ones.
            if (job.GetAllDeviceCount() == 0)
            {
                return Enumerable.Empty<int>();
            }

            object deviceIds = null;
            job.GetAllDeviceIds(ref deviceIds);
            return deviceIds.ToIEnumerable();
        }
    }
}
