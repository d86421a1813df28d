/*
 * Disposable wrapper contract for an E3 module: typed COM object plus integer and global ids.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IModule : IComObjectProvider<e3.e3Module>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
    }
}
