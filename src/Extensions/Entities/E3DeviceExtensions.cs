using System;
using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;
    using Enums;
    using Structs;

    /// <summary>
    /// Class containing the extensions for the <see cref="IDeviceInterface"/> class.
    /// </summary>
    public static class E3DeviceExtensions
    {
        /// <summary>
        /// Gets the device ids list.
        /// </summary>
        /// <param name="device">The device.</param>
        public static IEnumerable<int> GetDeviceIdsList(this IDeviceInterface device)
        {
            // Delegates with expandAll false, so assemblies come back as their own ids rather than
            // as their member devices.
            return device.GetDeviceIdsList(false);
        }

        /// <summary>
        /// Gets the view ids list.
        /// </summary>
        /// <param name="device">The device.</param>
        public static IEnumerable<int> GetViewIdsList(this IDeviceInterface device)
        {
            // Checking the count first means GetViewIds is only called when there is at least one
            // view; with none, a fresh empty array is returned.
            if (device.GetViewCount() == 0)
            {
                return new int[0];
            }
            object viewIds = null;
            device.GetViewIds(ref viewIds);
            return viewIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the device ids list.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="expandAll">if set to <c>true</c>, the assemblies will be expanded into their devices.</param>
        public static IEnumerable<int> GetDeviceIdsList(this IDeviceInterface device, bool expandAll)
        {
            // With no child devices, an empty array is returned before GetDeviceIds is called, and
            // the expandAll walk is skipped too.
            if (device.GetDeviceCount() == 0)
            {
                return new int[0];
            }

            object devices = null;
            device.GetDeviceIds(ref devices);

            if (!expandAll)
            {
                return devices.ToIEnumerable();
            }

            // Flattening walk. Each child is loaded into the same interface with SetId, so the
            // current id is saved and put back at the end. Example: children 5 and 7, where 7 is
            // an assembly holding 8 and 9, gives 5, 8, 9. Assembly ids themselves are left out.
            var ret = new List<int>();
            var deviceId = device.GetId();
            foreach (var id in devices.ToIEnumerable())
            {
                // SetId repoints this shared interface, so every call below reads the child, not
                // the device the caller passed in.
                device.SetId(id);
                if (device.IsAssembly() == 1)
                {
                    // Recursion on the same interface. The nested call saves the assembly id and
                    // restores it before returning, and the next pass overwrites it anyway. Nested
                    // assemblies are expanded to any depth.
                    ret.AddRange(device.GetDeviceIdsList(true));
                }
                else
                {
                    ret.Add(id);
                }
            }
            // Restores the caller's device so the interface points where it did on entry.
            device.SetId(deviceId);

            return ret;
        }

        /// <summary>
        /// Gets the symbol ids list.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="mode">The Symbol's mode.</param>
        public static IEnumerable<int> GetSymbolIdsList(this IDeviceInterface device, SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            // The count and the ids use the same mode, so the guard matches the set that
            // GetSymbolIds is asked for.
            if (GetSymbolCount(device, mode) == 0)
            {
                return new int[0];
            }

            object symbolIds = null;
            device.GetSymbolIds(ref symbolIds, (int)mode);
            return symbolIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the symbol count.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="mode">The Symbol's mode.</param>
        public static int GetSymbolCount(this IDeviceInterface device, SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            return device.GetSymbolCount((int)mode);
        }

        /// <summary>
        /// Gets the pin ids.
        /// </summary>
        /// <param name="device">The device.</param>
        public static IEnumerable<int> GetPinIdsList(this IDeviceInterface device)
        {
            if (device.GetPinCount() == 0)
            {
                return new int[0];
            }
            object pinsIds = null;
            device.GetPinIds(ref pinsIds);
            return pinsIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets all core ids.
        /// </summary>
        /// <param name="device">The device.</param>
        public static IEnumerable<int> GetAllCoreIdsList(this IDeviceInterface device)
        {
            if (device.GetAllCoreCount() == 0)
            {
                return new int[0];
            }
            object coreIds = null;
            device.GetAllCoreIds(ref coreIds);
            return coreIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the attribute ids list.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="attributeName">The attribute name.</param>
        public static IEnumerable<int> GetAttributeIdsList(this IDeviceInterface device, string attributeName = "")
        {
            // Only null is rejected. The default empty string and whitespace both mean all
            // attributes.
            if (attributeName == null) throw new ArgumentNullException("attributeName");
            object attributesIds = null;

            if (!string.IsNullOrWhiteSpace(attributeName))
            {
                // A named lookup is guarded with HasAttribute rather than GetAttributeCount, which
                // counts every attribute.
                if (device.HasAttribute(attributeName) == 0)
                {
                    return new int[0];
                }

                device.GetAttributeIds(ref attributesIds, attributeName);
                return attributesIds.ToIEnumerable();
            }

            if (device.GetAttributeCount() == 0)
            {
                return new int[0];
            }

            // A null name asks GetAttributeIds for every attribute of the device.
            device.GetAttributeIds(ref attributesIds, null);
            return attributesIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets all pin ids.
        /// </summary>
        /// <param name="device">The device.</param>
        public static IEnumerable<int> GetAllPinIdsList(this IDeviceInterface device)
        {
            if (device.GetAllPinCount() == 0)
            {
                return new int[0];
            }

            object pinIds = null;
            device.GetAllPinIds(ref pinIds);
            return pinIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the panel location structure.
        /// </summary>
        /// <param name="device">The device.</param>
        public static PanelLocationStruct? GetPanelLocation(this IDeviceInterface device)
        {
            object x, y, z, rotation;
            object pivot = null;

            // pivot is passed by ref but is not used in the result.
            int retval = device.GetPanelLocation(out x, out y, out z, out rotation, ref pivot);

            // A zero return means there is no panel location, giving null. The unboxing casts need
            // boxed doubles; any other boxed type throws InvalidCastException.
            return retval == 0 ? (PanelLocationStruct?)null : new PanelLocationStruct((double)x, (double)y, (double)z, (double)rotation);
        }


        /// <summary>
        /// Gets the mounted ids list.
        /// </summary>
        /// <param name="device">The device.</param>
        public static IEnumerable<int> GetMountedIdsList(this IDeviceInterface device)
        {
            if (device.GetMountedCount() == 0)
            {
                return new int[0];
            }
            object deviceIds = null;
            device.GetMountedIds(ref deviceIds);
            return deviceIds.ToIEnumerable();
        }
    }
}
