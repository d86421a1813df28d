/*
 * Wraps a field object that the owning job's COM object creates, and exposes its id, name, device
 * location and assignment, attributes, placement and sheet as typed members. Each member forwards
 * straight to ComObject and keeps no copy of any value, so every read goes back to COM. Global ids
 * are translated through the parent job, so Parent must be an IJob for those members to work.
 * Methods that take an iterator reuse the caller's wrapper instead of creating new ones.
 */
using e3;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace E3series.Simplify.Entities
{
    public class E3Field : ComWrapper, 
        IField
    {
        /// <summary>
        /// The base class receives a factory that asks the job's COM object for a new field object.
        /// </summary>
        public E3Field(E3Job job) : base(job, () => { return job.ComObject.CreateFieldObject(); }) { }

        /// <summary>
        /// Because of the 'as' cast this is null when the underlying object is not an e3Field, and
        /// every member below would then throw a NullReferenceException.
        /// </summary>
        public e3Field ComObject => UntypedComObject as e3Field;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        /// <summary>
        /// The global id is resolved to a numeric id by the parent job, and that id is then
        /// selected; the cast throws InvalidCastException if Parent is not an IJob.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        #endregion

        #region GID Item

        public string GlobalId => GetGlobalId();

        /// <summary>
        /// The current Id is read at each call, so the result follows whichever field is selected
        /// at that moment.
        /// </summary>
        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Name Item

        public string Name
        {
            get => GetName();
            set => SetName(value);
        }

        public string GetName() => ComObject.GetName();

        /// <summary>
        /// Only a COM result of exactly 1 counts as success; any other code yields false.
        /// </summary>
        public bool SetName(string name) => ComObject.SetName(name) == 1;

        #endregion

        #region Field Item

        public string Location
        {
            get => GetLocation();
            set => SetLocation(value);
        }

        public string Assignment
        {
            get => GetAssignment();
            set => SetAssignment(value);
        }

        public string GetLocation() => ComObject.GetDeviceLocation();

        public string GetAssignment() => ComObject.GetDeviceAssignment();

        public int SetLocation(string location) => ComObject.SetDeviceLocation(location);

        public int SetAssignment(string assignment) => ComObject.SetDeviceAssignment(assignment);

        /// <summary>
        /// The sheet is passed by its Id, and the last argument is always 0.
        /// </summary>
        public int Place(ISheet sheet, double x1, double y1, double x2, double y2) => ComObject.Place(sheet.Id, x1, y1, x2, y2, 0);

        #endregion

        #region Attribute Item

        public bool HasAttribute(string attributeName) => ComObject.HasAttribute(attributeName) == 1;

        public string GetAttributeValue(string attributeName) => ComObject.GetAttributeValue(attributeName);

        public int SetAttributeValue(string attributeName, string attributeValue) =>
            ComObject.SetAttributeValue(attributeName, attributeValue);

        public IEnumerable<int> GetAttributeIds() => ComObject.GetAttributeIdsList();

        /// <summary>
        /// The id-list getter is passed as a delegate, so the iterator's GetEnumerable pulls the
        /// ids itself.
        /// </summary>
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator) => iterator.GetEnumerable(GetAttributeIds);

        /// <summary>
        /// Matches an attribute whose internal name or display name equals attributeName, using
        /// ordinal, case-sensitive comparison; the filter runs lazily as the result is enumerated.
        /// </summary>
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName) =>
            GetAttributes(iterator)
                .Where(a => string.Equals(a.InternalName, attributeName) || 
                                     string.Equals(a.Name, attributeName));

        /// <summary>
        /// An empty string or "0" gives false and "1" gives true. Any other value, such as "yes",
        /// "2" or null, falls to the default branch and throws.
        /// </summary>
        public bool GetAttributeValueBool(string attributeName)
        {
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

        public int SetAttributeValueBool(string attributeName, bool attributeValue)
        {
            // Writes "1" or "0", so the value reads back correctly through GetAttributeValueBool.
            return SetAttributeValue(attributeName, attributeValue ? "1" : "0");
        }

        public int DeleteAttribute(string attributeName) => ComObject.DeleteAttribute(attributeName);

        #endregion

        #region Specific Methods

        public SchemaLocationStruct? GetSchemaLocationStruct() => ComObject.GetSchemaLocationStruct();

        public bool IsPlaced() => ComObject.IsPlaced();

        /// <summary>
        /// Points the caller's sheet wrapper at this field's sheet. The wrapper is returned when
        /// SetId gives a nonzero result, and null when it gives 0.
        /// </summary>
        public ISheet GetSheet(ISheet iterator) => iterator.SetId(ComObject.GetSheetId()) != 0 ? iterator : null;

        #endregion
    }
}
