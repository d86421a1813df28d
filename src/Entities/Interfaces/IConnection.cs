/*
 * Contract for a wrapper around an e3.e3Connection whose one own member, Create, builds a
 * connection on a sheet id from a list of PointStruct points and returns an int.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Extensions.Entities.Structs;
using System.Collections.Generic;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IConnection : IComObjectProvider<e3.e3Connection>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
        int Create(int sheetId, IList<PointStruct> points);
    }
}
