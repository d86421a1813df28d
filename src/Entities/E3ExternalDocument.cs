/*
 * Wraps an external-document COM object of an E3 job, addressed by numeric Id, with conversion
 * between numeric and global ids through Parent.
 */
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities
{
    public class E3ExternalDocument : ComWrapper, IExternalDocument
    {
        /// <summary>
        /// The base gets a factory delegate that asks the job's COM object for an external-document
        /// object.
        /// </summary>
        public E3ExternalDocument(E3Job job) : base(job, () => job.ComObject.CreateExternalDocumentObject())
        {
        }

        public new e3.e3ExternalDocument ComObject => UntypedComObject as e3.e3ExternalDocument;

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
            // Translates the global id through Parent, then selects the document.
            return ComObject.SetId(Parent.GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        public string GlobalId => GetGlobalId();

        public string GetGlobalId()
        {
            // Reads the current Id from the COM object on every call.
            return Parent.GetGidOfId(Id);
        }
    }
}
