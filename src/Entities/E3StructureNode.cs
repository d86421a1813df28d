/*
 * Wraps a structure node of the E3 COM job, exposing its ID, name, attributes, type name, the
 * object types it may hold and its child nodes. Calls forward to the COM object, and integer
 * results of name, attribute and object-type checks become booleans by comparison with 1. Child
 * nodes are enumerated by giving a caller-supplied node to the GetEnumerable extension with the
 * COM method that lists child IDs. Global IDs are mapped through the parent, which must be an
 * IJob.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    public class E3StructureNode : ComWrapper, IStructureNode
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of E3StructureNode using a new structure node.
        /// </summary>
        public E3StructureNode(E3Job job) : base(job, () => job.ComObject.CreateStructureNodeObject()) { }

        #endregion

        #region E^3 link

        public new e3.e3StructureNode ComObject
        {
            // Null if the object is not an e3StructureNode.
            get => UntypedComObject as e3.e3StructureNode;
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
        /// Looks up the numeric ID for the global ID in the parent job before setting it on COM.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));
        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Implementing INamed

        /// <inheritdoc />
        public string Name
        {
            get => GetName();
            // The setter drops SetName's boolean, so a failed rename goes unnoticed through Name.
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
            // Strict parse: "" and "0" map to false, "1" to true, anything else throws.
            switch (GetAttributeValue(attributeName))
            {
                case "":
                case "0":
                    return false;

                case "1":
                    return true;

                default:
                    // Reached for values like "yes" or "true"; the caller must handle
                    // InvalidCastException.
                    throw new InvalidCastException("Invalid attribute value");
            }
        }

        /// <inheritdoc />
        public int SetAttributeValueBool(string attributeName, bool attributeValue) => SetAttributeValue(attributeName, attributeValue ? "1" : "0");

        /// <inheritdoc />
        public int DeleteAttribute(string attributeName) => ComObject.DeleteAttribute(attributeName);

        #endregion

        #region Implementing IStructureNode

        /// <summary>
        /// Returns the type name of a structure node.
        /// </summary>
        public string GetTypeName() => ComObject.GetTypeName();

        /// <summary>
        /// Determines whether a structure node can have devices, sheets, or both as children or not.
        /// </summary>
        public bool IsObjectTypeAllowed(StructureNodeObjectTypeEnum objectType)
        {
            // Each enum value is turned into a pair of flags for the COM call, the first for
            // sheets and the second for devices, as the three cases show by their argument pairs.
            switch (objectType)
            {
                case StructureNodeObjectTypeEnum.SheetsOnly:
                    // Sheets flag 1, devices flag 0; true only when COM reports 1.
                    return ComObject.IsObjectTypeAllowed(1, 0) == 1;

                case StructureNodeObjectTypeEnum.DevicesOnly:
                    // Sheets flag 0, devices flag 1.
                    return ComObject.IsObjectTypeAllowed(0, 1) == 1;

                case StructureNodeObjectTypeEnum.DevicesAndSheets:
                    // Both flags set, asking whether sheets and devices are allowed together.
                    return ComObject.IsObjectTypeAllowed(1, 1) == 1;

                default:
                    // Any value outside the three handled members, such as an integer cast to the
                    // enum, throws instead of reaching COM.
                    throw new ArgumentOutOfRangeException(nameof(objectType));
            }
        }

        /// <summary>
        /// Returns the child structure nodes.
        /// </summary>
        public IEnumerable<IStructureNode> GetStructureNodes(IStructureNode iterator)
            => iterator.GetEnumerable(ComObject.GetStructureNodeIdsList);

        #endregion
    }
}
