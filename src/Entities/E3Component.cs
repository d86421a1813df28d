/*
 * Wraps a component COM object of an E3 job and adds attribute helpers on top of id handling.
 * Attributes can be read and written by name as strings, or as booleans stored as "1" and "0".
 * They can also be listed as ids or as IAttribute items produced through a caller-supplied
 * iterator. Every call goes to the COM object when made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    /// <summary>
    ///     Bauteil
    /// </summary>
    public class E3Component : ComWrapper, IComponent
    {
        public E3Component(E3Job job) : base(job, () => job.ComObject.CreateComponentObject())
        {
        }

        public new e3.e3Component ComObject => UntypedComObject as e3.e3Component;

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
            return ComObject.SetId(Parent.GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        public string GlobalId => GetGlobalId();

        public string GetGlobalId()
        {
            return Parent.GetGidOfId(Id);
        }


        /// <summary>
        /// True only when the COM call returns exactly 1.
        /// </summary>
        public bool HasAttribute(string attributeName)
        {
            return ComObject.HasAttribute(attributeName) == 1;
        }

        public string GetAttributeValue(string attributeName)
        {
            return ComObject.GetAttributeValue(attributeName);
        }

        public int SetAttributeValue(string attributeName, string attributeValue)
        {
            return ComObject.SetAttributeValue(attributeName, attributeValue);
        }

        /// <summary>
        /// Called with no argument, unlike the device version, which passes an empty string.
        /// </summary>
        public IEnumerable<int> GetAttributeIds()
        {
            return ComObject.GetAttributeIdsList();
        }

        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator)
        {
            return iterator.GetEnumerable(GetAttributeIds);
        }

        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName)
        {
            // Where is deferred, so nothing is filtered until the result is enumerated. The match
            // is an exact, case-sensitive comparison against either the internal name or the
            // display name, so "Length" does not match "length".
            return GetAttributes(iterator).Where(a => string.Equals(a.InternalName, attributeName) || string.Equals(a.Name, attributeName));
        }

        /// <summary>
        ///     Gibt den Wert des angegebenen Attributes als bool zurück
        /// </summary>
        /// <param name="attributeName">Name des Attributs</param>
        /// <exception cref="InvalidCastException">Der Attributwert konnte nicht in eine bool gecastet werden</exception>
        /// <returns>Wert des angegebenen Attributes als bool</returns>
        public bool GetAttributeValueBool(string attributeName)
        {
            // Only "", "0" and "1" are accepted; a value such as "true", "yes" or " 1" reaches the
            // default branch and throws.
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

        /// <summary>
        ///     Wert des angegebenen Attributs auf bool setzen
        /// </summary>
        /// <param name="attributeName">Name des Attributs</param>
        /// <param name="attributeValue">Wert (bool)</param>
        /// <returns></returns>
        public int SetAttributeValueBool(string attributeName, bool attributeValue)
        {
            // Writes the same "1"/"0" strings that GetAttributeValueBool reads, so a written bool
            // reads back unchanged.
            return SetAttributeValue(attributeName, attributeValue ? "1" : "0");
        }

        /// <summary>
        ///     Löscht das angegebene Attribut
        /// </summary>
        /// <param name="attributeName">Name des Attributs</param>
        /// <returns></returns>
        public int DeleteAttribute(string attributeName)
        {
            return ComObject.DeleteAttribute(attributeName);
        }

        public string Name => GetName();
        public string GetName()
        {
            return ComObject.GetName();
        }

        public string GetVersion()
        {
            return ComObject.GetVersion();
        }

        public string GetModelName()
        {
            return ComObject.GetModelName();
        }
    }
}
