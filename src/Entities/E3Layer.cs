/*
 * Wraps a layer COM object created from the parent job's COM object. It exposes the numeric ID,
 * and it converts to and from global IDs through the job's GetIdOfGid and GetGidOfId.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    public class E3Layer : ComWrapper, ILayer
    {
        public E3Layer(E3Job job)
            : base(job, () => job.ComObject.CreateLayerObject())
        {
        }

        public e3.e3Layer ComObject { get { return this.UntypedComObject as e3.e3Layer; } }

        public int Id { get { return GetId(); } set { SetId(value); } }

        public int SetId(int id)
        {
            return ComObject.SetId(id);
        }
        /// <summary>
        /// Parent must be an IJob, here the job given to the constructor; the job first turns the
        /// global ID into a numeric ID, which is then set on the layer.
        /// </summary>
        public int SetId(string globalId)
        {
            return ComObject.SetId(((IJob) this.Parent).GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }
        
        public string GlobalId { get { return GetGlobalId(); } }

        public string GetGlobalId()
        {
            return ((IJob) this.Parent).GetGidOfId(Id);
        }
    }
}
