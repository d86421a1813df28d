/*
 * Contract for a wrapper around an e3.e3Signal with identity, naming and attributes; Search takes
 * a name and returns an ISignal, and the signal's pins are counted and enumerated through an IPin
 * iterator.
 */
using E3series.Simplify.Entities.Base.Interfaces;

using System;
using System.Collections.Generic;

using e3;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface ISignal : IComObjectProvider<e3.e3Signal>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Named, IE3Attributed
    {
        ISignal Search(string name);
        int PinCount { get; }
        IEnumerable<E3series.Simplify.Entities.Interfaces.IPin> GetPins(E3series.Simplify.Entities.Interfaces.IPin iterator);
    }
}
