/*
 * Wraps an E3 testpoint object created from the job's COM object, and keeps the job as parent.
 * Integer ids move the wrapper directly, while global ids are mapped to ids and back through the
 * parent job.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    public class E3Testpoint : ComWrapper, ITestpoint
    {
        public E3Testpoint(E3Job job) : base(job, () => job.ComObject.CreateTestpointObject())
        {
        }

        public e3.e3Testpoint ComObject => UntypedComObject as e3.e3Testpoint;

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
