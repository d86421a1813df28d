/*
 * Contract for a wrapper around an e3.e3Net, with identity plus a readable and writable
 * TransferSignal flag.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface INet : IComObjectProvider<e3.e3Net>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
        bool TransferSignal { get; set; }
    }
}
