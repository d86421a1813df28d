/*
 * Contract for a wrapper around an e3.e3Pin, with identity, naming, attributes and schema location
 * plus a settable signal name. Besides its port name and equivalence ids, it works with two ends,
 * first and second: for each it reads attribute values, checks whether a value is present, and
 * returns the end pin through an iterator. Cores, destinations and views are enumerated as IPin
 * sequences.
 */
using E3series.Simplify.Entities.Base.Interfaces;

using System;
using System.Collections.Generic;

using e3;


namespace E3series.Simplify.Entities.Interfaces
{
    public interface IPin : IComObjectProvider<e3.e3Pin>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Named, IE3Attributed, IE3SchemaLocation
    {
        string SignalName { get; set; }
        string GetPortName();
        int GetLogicalEquivalenceID();
        int GetNameEquivalenceID();

        string GetEndFirstAttributeValue(string attribute);
        string GetEndSecondAttributeValue(string attribute);
        E3series.Simplify.Entities.Interfaces.IPin GetEndPinFirst(E3series.Simplify.Entities.Interfaces.IPin iterator);
        E3series.Simplify.Entities.Interfaces.IPin GetEndPinSecond(E3series.Simplify.Entities.Interfaces.IPin iterator);
        /// <summary>
        /// The Has... checks let callers test an end's attribute before reading it with the
        /// matching Get... method.
        /// </summary>
        bool HasEndFirstAttributeValue(string attribute);
        bool HasEndSecondAttributeValue(string attribute);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IPin> GetCores(E3series.Simplify.Entities.Interfaces.IPin iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IPin> GetDestinations(E3series.Simplify.Entities.Interfaces.IPin iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IPin> GetViews(E3series.Simplify.Entities.Interfaces.IPin iterator);
    }
}
