/*
 * Wraps a signal of the E3 COM job, exposing its ID, name, attributes, pin count, lookup by name
 * and its pins. Every member forwards to the COM object, and integer status results of name and
 * attribute calls become booleans by comparison with 1. Attribute and pin sequences are built by
 * passing a caller-supplied iterator to the GetEnumerable extension together with a COM method
 * that lists IDs. Global IDs are converted through the parent, which must be an IJob.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    public class E3Signal : ComWrapper, ISignal
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of E3Signal using a new signal.
        /// </summary>
        public E3Signal(E3Job job) : base(job, () => job.ComObject.CreateSignalObject()) { }

        #endregion

        #region E^3 link

        public new e3.e3Signal ComObject
        {
            // Null if the wrapped object is not an e3Signal, in which case member calls would
            // throw NullReferenceException.
            get => UntypedComObject as e3.e3Signal;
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
        /// Converts the global ID with GetIdOfGid on the parent job, then sets the resulting
        /// numeric ID on COM, returning COM's result.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));
        public int GetId() => ComObject.GetId();

        /// <summary>
        /// Not cached: each read performs a COM ID query and a job lookup.
        /// </summary>
        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Implementing INamed

        /// <inheritdoc />
        public string Name
        {
            get => GetName();
            // SetName's success flag is dropped here; call SetName to learn whether renaming
            // worked.
            set => SetName(value);
        }

        /// <inheritdoc />
        public string GetName() => ComObject.GetName();

        /// <inheritdoc />
        public bool SetName(string name) => ComObject.SetName(name) == 1;

        #endregion

        #region Implementing IAttributed

        /// <inheritdoc />
        public bool HasAttribute(string attributeName)
            => ComObject.HasAttribute(attributeName) == 1;

        /// <inheritdoc />
        public string GetAttributeValue(string attributeName)
            => ComObject.GetAttributeValue(attributeName);

        /// <inheritdoc />
        public int SetAttributeValue(string attributeName, string attributeValue)
            => ComObject.SetAttributeValue(attributeName, attributeValue);

        /// <inheritdoc />
        public IEnumerable<int> GetAttributeIds()
            => ComObject.GetAttributeIdsList();

        /// <inheritdoc />
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator)
            => iterator.GetEnumerable(GetAttributeIds);

        /// <inheritdoc />
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName)
            => GetAttributes(iterator).Where(a => string.Equals(a.InternalName, attributeName) || string.Equals(a.Name, attributeName));

        /// <inheritdoc />
        public bool GetAttributeValueBool(string attributeName)
        {
            // Only the raw strings "", "0" and "1" are accepted; a value such as "true" or "2"
            // throws rather than being guessed.
            switch (GetAttributeValue(attributeName))
            {
                // An empty value counts as false, the same as "0".
                case "":
                case "0":
                    return false;

                case "1":
                    return true;

                // Any other text, including padded forms such as " 1", ends here with
                // InvalidCastException.
                default:
                    throw new InvalidCastException("Invalid attribute value");
            }
        }

        /// <inheritdoc />
        public int SetAttributeValueBool(string attributeName, bool attributeValue) => SetAttributeValue(attributeName, attributeValue ? "1" : "0");

        /// <inheritdoc />
        public int DeleteAttribute(string attributeName) => ComObject.DeleteAttribute(attributeName);

        #endregion

        #region Implementing ISignal

        /// <summary>
        /// Returns the number of associated pins.
        /// </summary>
        public int PinCount => ComObject.GetPinCount();

        /// <summary>
        /// Searches for a signal instance with the given name.
        /// </summary>
        /// <returns>This signal if the specified signal instance has been found, otherwise <see langword="null"/>.</returns>
        public ISignal Search(string name) => ComObject.Search(name) == 0 ? null : this;

        /// <summary>
        /// Returns the pins of the signal instance.
        /// </summary>
        public IEnumerable<IPin> GetPins(IPin iterator)
            => iterator.GetEnumerable(ComObject.GetPinIdsList);

        #endregion
    }
}
