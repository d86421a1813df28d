/*
 * Wraps a cable bundle COM object of an E3 job; an instance addresses one bundle through its
 * numeric Id, and global ids are converted to and from numeric ids through Parent.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    /// <summary>
    ///     Kabelbündel
    /// </summary>
    public class E3Bundle : ComWrapper, IBundle
    {
        /// <summary>
        /// The factory delegate passed to the base asks the job's COM object for a new bundle
        /// object.
        /// </summary>
        public E3Bundle(E3Job job) : base(job, () => job.ComObject.CreateBundleObject())
        {
        }

        public new e3.e3Bundle ComObject => UntypedComObject as e3.e3Bundle;

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id)
        {
            return ComObject.SetId(id);
        }

        public int SetId(string globalId)
        {
            // Converts the global id to a numeric id through Parent before selecting the bundle.
            return ComObject.SetId(Parent.GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        public string GlobalId => GetGlobalId();

        public string GetGlobalId()
        {
            // Uses the current Id, read from the COM object at call time.
            return Parent.GetGidOfId(Id);
        }
    }
}
