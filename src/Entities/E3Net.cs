using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    /// <summary>
    /// Wraps a net object created through the job, which stays the parent for id and global id
    /// lookups.
    /// </summary>
    public class E3Net : ComWrapper, INet
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of E3Net using a new net.
        /// </summary>
        public E3Net(E3Job job) : base(job, () => job.ComObject.CreateNetObject()) { }

        #endregion

        #region E^3 link

        public new e3.e3Net ComObject
        {
            get => UntypedComObject as e3.e3Net;
        }

        #endregion

        #region Implementing IEntity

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

        #region Implementing INet

        /// <summary>
        /// Returns whether signal transfer is supported by the net.
        /// Read/Write - Set to <see langword="true"/> to enable signal transfer or <see langword="false"/> to disable it.
        /// </summary>
        public bool TransferSignal
        {
            // Only a result of exactly 1 counts as transferred; any other value reads as false.
            get => ComObject.IsSignalTransferred() == 1;
            // The flag is passed as 1 or 0 rather than as a bool.
            set => ComObject.SetTransferSignal(value ? 1 : 0);
        }

        #endregion
    }
}
