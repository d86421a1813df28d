/*
 * Wraps the project-window tree object created from the job's COM object and turns its selection
 * into enumerations. Each selection method moves a caller-supplied device or sheet iterator across
 * an id list that the tree's COM object returns, so one instance is reused for every element. The
 * AndNot variants merge the folder-based selection with the direct one.
 */
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    /// <summary>
    /// Tree of E3's project window
    /// </summary>
    public class E3Tree : ComWrapper, ITree
    {
        public E3Tree(E3Job job) : base(job, () => job.ComObject.CreateTreeObject()) { }

        public e3.e3Tree ComObject => UntypedComObject as e3.e3Tree;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Selection

        public IEnumerable<IDevice> GetSelectedAllDevices(IDevice iterator)
            => iterator.GetEnumerable(ComObject.GetSelectedAllDeviceIdsList);

        public IEnumerable<IDevice> GetSelectedAllDevicesByFolder(IDevice iterator)
            => iterator.GetEnumerable(ComObject.GetSelectedAllDeviceIdsByFolderList);

        /// <summary>
        /// Union keeps the first occurrence of each id: folder-based ids come first, then direct
        /// ones not already listed; for example {3,5} and {5,7} give 3, 5, 7.
        /// </summary>
        public IEnumerable<IDevice> GetSelectedAllDevicesByFolderAndNot(IDevice iterator)
            => iterator.GetEnumerable(() => ComObject.GetSelectedAllDeviceIdsByFolderList().Union(ComObject.GetSelectedAllDeviceIdsList()));

        public IEnumerable<IDevice> GetSelectedTerminals(IDevice iterator)
            => iterator.GetEnumerable(ComObject.GetSelectedTerminalIdsList);

        public IEnumerable<IDevice> GetSelectedCables(IDevice iterator)
            => iterator.GetEnumerable(ComObject.GetSelectedCableIdsList);

        public IEnumerable<ISheet> GetSelectedSheets(ISheet iterator)
            => iterator.GetEnumerable(ComObject.GetSelectedSheetIdsList);

        public IEnumerable<ISheet> GetSelectedSheetsByFolder(ISheet iterator)
            => iterator.GetEnumerable(ComObject.GetSelectedSheetIdsByFolderList);

        /// <summary>
        /// The same merge for sheets; an id selected both ways is visited once.
        /// </summary>
        public IEnumerable<ISheet> GetSelectedSheetsByFolderAndNot(ISheet iterator)
            => iterator.GetEnumerable(() => ComObject.GetSelectedSheetIdsByFolderList().Union(ComObject.GetSelectedSheetIdsList()));

        #endregion
    }
}
