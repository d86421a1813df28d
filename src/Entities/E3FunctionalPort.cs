/*
 * Wraps a functional port object that the owning job's COM object creates, and exposes only its
 * numeric id and its global id. Global ids are translated through the parent job, so Parent must
 * be an IJob.
 */
using e3;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    public class E3FunctionalPort : ComWrapper, 
        IFunctionalPort
    {
        public E3FunctionalPort(E3Job job) : base(job, () => { return job.ComObject.CreateFunctionalPortObject(); }) { }

        public e3FunctionalPort ComObject => UntypedComObject as e3FunctionalPort;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        /// <summary>
        /// The global id is resolved by the parent job before the port is selected.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        #endregion

        #region GID Item

        public string GlobalId => GetGlobalId();

        /// <summary>
        /// Reads the current Id each time, so it follows the port that is selected.
        /// </summary>
        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion
    }
}
