/*
 * Wraps an E3 variant object created from the job's COM object, and keeps the job as parent.
 * Global ids are mapped to ids and back through the parent job, so setting by global id moves this
 * wrapper.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    public class E3Variant : ComWrapper, IVariant
    {
        public E3Variant(E3Job job) : base(job, () => job.ComObject.CreateVariantObject())
        {
        }

        public e3.e3Variant ComObject => UntypedComObject as e3.e3Variant;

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
    }
}
