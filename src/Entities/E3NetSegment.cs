/*
 * Wraps a net segment of the E3 COM job, giving its own ID, the ID of the net it belongs to and
 * its node pins. Node pins are enumerated by handing a caller-supplied pin to the GetEnumerable
 * extension together with the COM method that lists node IDs, and global ID conversion goes
 * through the parent job.
 */
using System.Collections.Generic;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    public class E3NetSegment : ComWrapper, INetSegment
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of E3NetSegment using a new net segment.
        /// </summary>
        public E3NetSegment(E3Job job) : base(job, () => job.ComObject.CreateNetSegmentObject()) { }

        #endregion

        #region E^3 link

        public new e3.e3NetSegment ComObject
        {
            // Null when the wrapped object is not an e3NetSegment.
            get => UntypedComObject as e3.e3NetSegment;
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

        /// <summary>
        /// Reads Id first, so each call makes one COM query for the ID and one job lookup for the
        /// global ID.
        /// </summary>
        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Implementing INetSegment

        /// <summary>
        /// Returns the net ID
        /// </summary>
        public int NetId => ComObject.GetNetId();

        /// <summary>
        /// Returns the nodes of the net segment.
        /// </summary>
        public IEnumerable<IPin> GetNodes(IPin iterator)
            => iterator.GetEnumerable(ComObject.GetNodeIdsList);

        #endregion
    }
}
