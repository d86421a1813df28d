using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    /// <summary>
    /// Wraps one E3 pin. Setting Id moves the same object to another pin instead of creating a new
    /// wrapper.
    /// </summary>
    public class E3Pin : ComWrapper, IPin
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of E3Pin using a new pin.
        /// </summary>
        public E3Pin(E3Job job) : base(job, () => job.ComObject.CreatePinObject()) { }

        #endregion

        #region E^3 link

        /// <summary>
        /// Hides the base untyped ComObject. "as" yields null if the underlying object is not an
        /// e3Pin, and then every member call throws NullReferenceException.
        /// </summary>
        public new e3.e3Pin ComObject
        {
            get => UntypedComObject as e3.e3Pin;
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
        /// Parent must be an IJob; the global ID is turned into a numeric ID before it reaches E3.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));
        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        /// <summary>
        /// Read from the current Id each time, so it changes when the pin is repositioned.
        /// </summary>
        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Implementing INamed

        /// <inheritdoc />
        public string Name
        {
            get => GetName();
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
            // An empty value counts as false, as does "0", so a missing attribute reads as false
            // instead of failing. Only "1" is true. Anything else, such as "true" or "2", throws
            // InvalidCastException.
            switch (GetAttributeValue(attributeName))
            {
                case "":
                case "0":
                    return false;

                case "1":
                    return true;

                default:
                    throw new InvalidCastException("Invalid attribute value");
            }
        }

        /// <inheritdoc />
        public int SetAttributeValueBool(string attributeName, bool attributeValue) => SetAttributeValue(attributeName, attributeValue ? "1" : "0");

        /// <inheritdoc />
        public int DeleteAttribute(string attributeName) => ComObject.DeleteAttribute(attributeName);

        #endregion

        #region Implementing ISchemaLocation

        /// <inheritdoc />
        public bool IsPlaced()
            => ComObject.IsPlaced();

        /// <inheritdoc />
        public SchemaLocationStruct? GetSchemaLocationStruct()
            => ComObject.GetSchemaLocationStruct();

        /// <inheritdoc />
        public ISheet GetSheet(ISheet iterator)
            => iterator.SetId(ComObject.GetSheetId()) != 0 ? iterator : null;

        #endregion

        #region Implementing IPin

        /// <summary>
        /// The setter drops the result of SetSignalName, so a rejected signal name is not reported
        /// to the caller.
        /// </summary>
        public string SignalName
        {
            get => ComObject.GetSignalName();
            set => ComObject.SetSignalName(value);
        }

        /// <summary>
        /// Retrieves the port name from the given pin.
        /// </summary>
        /// <returns>NULL, if the pin is not a port pin, otherwise the port name.</returns>
        public string GetPortName()
            => ComObject.GetPortName();

        /// <summary>
        /// Returns a common logical ID of all circuit symbol pins electrically joined to the current pin.
        /// </summary>
        /// <returns>Common logical ID (integer)</returns>
        public int GetLogicalEquivalenceID()
            => ComObject.GetLogicalEquivalenceID();

        /// <summary>
        /// Returns a common name ID of all circuit symbol pins having the same signal name or being electrically joined to the current pin.
        /// </summary>
        /// <returns>Common name ID (integer)</returns>
        public int GetNameEquivalenceID()
            => ComObject.GetNameEquivalenceID();

        /// <summary>
        /// 1 and 2 select the first and second end of the connection, the same numbering
        /// GetEndPinId uses.
        /// </summary>
        public string GetEndFirstAttributeValue(string attribute)
            => ComObject.GetEndAttributeValue(1, attribute);
        public string GetEndSecondAttributeValue(string attribute)
            => ComObject.GetEndAttributeValue(2, attribute);
        /// <summary>
        /// Only a result of exactly 1 counts as present. Every other return value, including error
        /// codes, gives false.
        /// </summary>
        public bool HasEndFirstAttributeValue(string attribute)
            => ComObject.HasEndAttribute(1, attribute) == 1;
        public bool HasEndSecondAttributeValue(string attribute)
             => ComObject.HasEndAttribute(2, attribute) == 1;

        /// <summary>
        /// Returns the first end of the connection.
        /// </summary>
        public IPin GetEndPinFirst(IPin iterator)
        {
            // The passed iterator is overwritten and returned. To hold both ends at once, call
            // GetEndPinFirst and GetEndPinSecond with two different iterators.
            iterator.Id = ComObject.GetEndPinId(1, 0);
            return iterator;
        }

        /// <summary>
        /// Returns the second end of the connection.
        /// </summary>
        public IPin GetEndPinSecond(IPin iterator)
        {
            iterator.Id = ComObject.GetEndPinId(2, 0);
            return iterator;
        }

        /// <summary>
        /// Returns the cores of the pin.
        /// </summary>
        public IEnumerable<IPin> GetCores(IPin iterator)
            => iterator.GetEnumerable(ComObject.GetCoreIdsList);

        /// <summary>
        /// Returns the destinations of the pin.
        /// </summary>
        public IEnumerable<IPin> GetDestinations(IPin iterator)
            => iterator.GetEnumerable(ComObject.GetDestinationIdsList);

        /// <summary>
        /// Returns the views of the pin.
        /// </summary>
        public IEnumerable<IPin> GetViews(IPin iterator)
            => iterator.GetEnumerable(ComObject.GetViewIdsList);

        #endregion
    }
}
