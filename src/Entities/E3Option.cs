/*
 * Wraps an option object of the E3 COM job, passing ID reads and writes to COM and mapping global
 * IDs through the parent job.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    public class E3Option : ComWrapper, IOption
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of E3Option using a new option.
        /// </summary>
        public E3Option(E3Job job) : base(job, () => job.ComObject.CreateOptionObject()) { }

        #endregion

        #region E^3 link

        public new e3.e3Option ComObject
        {
            // Null if the object is not an e3Option.
            get => UntypedComObject as e3.e3Option;
        }

        #endregion

        #region Implementing IEntity

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }
        public int SetId(int id) => ComObject.SetId(id);
        /// <summary>
        /// Looks up the numeric ID for the global ID in the parent job, which must be an IJob, then
        /// sets it on the COM object.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));
        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion
    }
}
