/*
 * Contract for a wrapper around an e3.e3Tree that enumerates what is selected in it. Devices come
 * through GetSelectedAllDevices, its ByFolder and ByFolderAndNot variants, and terminal and cable
 * lookups; sheets come through GetSelectedSheets and the same two variants. Each method takes an
 * iterator of the element type and yields wrappers of that type, and IJob.GetActiveTree and
 * GetActiveSheetTree return trees to call them on.
 */
using E3series.Simplify.Entities.Base.Interfaces;

using System;
using System.Collections.Generic;


namespace E3series.Simplify.Entities.Interfaces
{
    public interface ITree : IComObjectProvider<e3.e3Tree>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly
    {
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetSelectedAllDevices(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetSelectedAllDevicesByFolder(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetSelectedAllDevicesByFolderAndNot(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetSelectedTerminals(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IDevice> GetSelectedCables(E3series.Simplify.Entities.Interfaces.IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetSelectedSheets(E3series.Simplify.Entities.Interfaces.ISheet iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetSelectedSheetsByFolder(E3series.Simplify.Entities.Interfaces.ISheet iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISheet> GetSelectedSheetsByFolderAndNot(E3series.Simplify.Entities.Interfaces.ISheet iterator);
    }
}
