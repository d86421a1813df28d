/*
 * Disposable wrapper contract for an E3 functional unit: typed COM object plus integer and global
 * ids.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IFunctionalUnit : IComObjectProvider<e3.e3FunctionalUnit>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
    }
}
