/*
 * Contract for a wrapper around an e3.e3Component, adding its version and model name to the shared
 * identity, naming and attribute interfaces.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IComponent : IComObjectProvider<e3.e3Component>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Attributed, IE3NamedReadonly
    {
        string GetVersion();
        string GetModelName();
    }
}
