/*
 * Disposable wrapper contract for an E3 functional port: typed COM object plus integer and global
 * ids.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IFunctionalPort : IComObjectProvider<e3.e3FunctionalPort>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
    }
}
