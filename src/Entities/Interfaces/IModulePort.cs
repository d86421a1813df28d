/*
 * Disposable wrapper contract for an E3 module port: typed COM object plus integer and global ids.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IModulePort : IComObjectProvider<e3.e3ModulePort>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
    }
}
