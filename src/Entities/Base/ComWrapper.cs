using System;
using System.Runtime.InteropServices;

namespace E3series.Simplify.Entities.Base
{
    /// <summary>
    /// Base of the wrappers: holds E3's COM object and the wrapper that created it
    /// </summary>
    public abstract class ComWrapper : IDisposable
    {
        /// <summary>
        /// Parent is set before the factory runs. Whatever the factory returns becomes the COM
        /// object, null included.
        /// </summary>
        protected ComWrapper(object parent, Func<object> createComObject)
        {
            Parent = parent;
            UntypedComObject = createComObject();
        }

        /// <summary>
        /// The wrapper that created this one (the job for entities, the application for the job and user menu items, null for the application)
        /// </summary>
        public dynamic Parent { get; }

        /// <summary>
        /// E3's COM object
        /// </summary>
        public object UntypedComObject { get; private set; }

        public void Dispose()
        {
            // ReleaseComObject rejects objects that are not COM objects, hence the check. Setting
            // null afterwards makes a second Dispose do nothing.
            if (UntypedComObject != null && Marshal.IsComObject(UntypedComObject))
            {
                Marshal.ReleaseComObject(UntypedComObject);
            }
            UntypedComObject = null;
        }
    }
}
