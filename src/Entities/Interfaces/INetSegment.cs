/*
 * Contract for a wrapper around an e3.e3NetSegment exposing the id of its net and enumerating its
 * nodes as IPin wrappers through an iterator.
 */
using E3series.Simplify.Entities.Base.Interfaces;

using System;
using System.Collections.Generic;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface INetSegment : IComObjectProvider<e3.e3NetSegment>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
        int NetId { get; }
        IEnumerable<E3series.Simplify.Entities.Interfaces.IPin> GetNodes(E3series.Simplify.Entities.Interfaces.IPin iterator);
    }
}
