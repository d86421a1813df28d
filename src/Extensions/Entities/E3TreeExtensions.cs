/*
 * Exposes the tree's current selection as integer id sequences, with one method for each kind:
 * devices, cables, sheets and terminals, plus folder-based variants for devices and sheets. Each
 * method lets the tree fill a fresh ref object and passes it unchanged to ToIEnumerable. No count
 * is checked beforehand, so an empty selection yields whatever ToIEnumerable returns for the
 * filled value.
 */
using System;
using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    public static class E3TreeExtensions
    {
        public static IEnumerable<Int32> GetSelectedDeviceIdsList(this e3.ITreeInterface tree)
        {
            object deviceIds = null;
            tree.GetSelectedDeviceIds(ref deviceIds);
            return deviceIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetSelectedAllDeviceIdsByFolderList(this e3.ITreeInterface tree)
        {
            object deviceIds = null;
            // Uses a separate tree call for folder-based selection, but returns the same kind of
            // id sequence as the plain variant.
            tree.GetSelectedAllDeviceIdsByFolder(ref deviceIds);
            return deviceIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetSelectedAllDeviceIdsList(this e3.ITreeInterface tree)
        {
            object deviceIds = null;
            tree.GetSelectedAllDeviceIds(ref deviceIds);
            return deviceIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetSelectedCableIdsList(this e3.ITreeInterface tree)
        {
            object cableIds = null;
            tree.GetSelectedCableIds(ref cableIds);
            return cableIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetSelectedSheetIdsList(this e3.ITreeInterface tree)
        {
            object sheetIds = null;
            tree.GetSelectedSheetIds(ref sheetIds);
            return sheetIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetSelectedSheetIdsByFolderList(this e3.ITreeInterface tree)
        {
            object sheetIds = null;
            // Same pattern for sheets: the folder-based call fills its own object, which is
            // converted in the same way.
            tree.GetSelectedSheetIdsByFolder(ref sheetIds);
            return sheetIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetSelectedTerminalIdsList(this e3.ITreeInterface tree)
        {
            object terminalIds = null;
            tree.GetSelectedTerminalIds(ref terminalIds);
            return terminalIds.ToIEnumerable();
        }

    }
}
