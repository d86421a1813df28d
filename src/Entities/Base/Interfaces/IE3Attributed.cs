/*
 * Contract for reading, writing, listing and deleting named attributes of an E3 object, with a
 * boolean view of values. The GetAttributes overloads take an iterator wrapper, which E3Symbol
 * moves across the attribute ids, so each yielded item is that same instance.
 */
using System.Collections.Generic;
using E3series.Simplify.Entities.Interfaces;

namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3Attributed
    {
        bool HasAttribute(string attributeName);
        string GetAttributeValue(string attributeName);
        int SetAttributeValue(string attributeName, string attributeValue);
        IEnumerable<int> GetAttributeIds();
        IEnumerable<IAttribute> GetAttributes(IAttribute iterator);
        IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName);
        bool GetAttributeValueBool(string attributeName);
        int SetAttributeValueBool(string attributeName, bool attributeValue);
        int DeleteAttribute(string attributeName);
    }
}
