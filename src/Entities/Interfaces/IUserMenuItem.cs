/*
 * Disposable wrapper of a user menu item that exposes only its typed COM object, with no ids.
 */
using System;
using E3series.Simplify.Entities.Base.Interfaces;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IUserMenuItem : IComObjectProvider<e3.e3UserMenuItem>, IDisposable
    {
    }
}
