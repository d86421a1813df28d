/*
 * Contract for a wrapper around an e3.e3Device, combining identity, naming, assignment, attributes
 * and pins with device-specific queries. A set of Is... predicates classifies the device (cable,
 * terminal, terminal block, assembly, mount and so on), and id getters link it to its original,
 * root assembly and terminal block. Older id-returning lookups are marked obsolete in favour of
 * the iterator-based GetDevices, GetSymbols and GetSymbolsByPins; for multiuser projects the
 * obsolete notes direct callers to the ByPins variants.
 */
using System;
using System.Collections.Generic;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Extensions.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IDevice : IComObjectProvider<e3.e3Device>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Assigned, IE3Named, IE3Attributed, IE3Pins
    {
        /// <summary>
        /// Replaced by GetDevices, which yields IDevice wrappers instead of raw ids.
        /// </summary>
        [Obsolete("Используйте метод GetDevices()")]
        IEnumerable<int> GetDeviceIds();
        int GetDevicesCount();
        int GetPinCount();

        [Obsolete("Используйте метод GetSymbols(), в случае многопользовательского проекта - метод GetSymbolsByPins()")]
        IEnumerable<int> GetSymbolIds(SymbolModeEnum mode = SymbolModeEnum.AllSymbols);
        bool IsCableDuct();
        bool IsDevice();
        bool IsTerminalBlock();
        bool IsTerminal();
        bool IsCable();
        bool IsWireGroup();
        bool IsView();
        bool IsAssembly();
        bool IsAssemblyPart();
        bool IsMount();

        int GetOriginalId();
        int GetRootAssemblyId();
        int GetTerminalBlockId();

        /// <summary>
        /// The obsolete note applies to multiuser projects, pointing to GetSymbolCountByPins, which
        /// takes pin and sheet iterators.
        /// </summary>
        [Obsolete("В случае многопользовательского проекта используйте метод GetSymbolCountByPins()")]
        int GetSymbolCount(SymbolModeEnum mode = SymbolModeEnum.AllSymbols);
        string GetComponentAttributeValue(string attributeName);
        IEnumerable<int> GetViewIds();
        int GetViewNumber();
        int CreateView(int from, int level, int blockId = 0, string databaseDeviceView = "");

        bool Delete();

        IEnumerable<IDevice> GetDevices(IDevice iterator, bool expandAll);
        [Obsolete("В случае многопользовательского проекта используйте метод GetSymbolsByPins()")]
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISymbol> GetSymbols(E3series.Simplify.Entities.Interfaces.ISymbol iterator, SymbolModeEnum mode = SymbolModeEnum.AllSymbols);
        /// <summary>
        /// Takes separate symbol, pin and sheet iterator objects; this is the variant the obsolete
        /// notes name for multiuser projects.
        /// </summary>
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISymbol> GetSymbolsByPins(E3series.Simplify.Entities.Interfaces.ISymbol symbolIterator, E3series.Simplify.Entities.Interfaces.IPin pinIterator, E3series.Simplify.Entities.Interfaces.ISheet sheetIterator, SymbolModeEnum mode = SymbolModeEnum.AllSymbols);
        int GetSymbolCountByPins(E3series.Simplify.Entities.Interfaces.IPin pinIterator, E3series.Simplify.Entities.Interfaces.ISheet sheetIterator, SymbolModeEnum mode = SymbolModeEnum.AllSymbols);
        IEnumerable<IDevice> GetMountedDevices(IDevice iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IPin> GetAllCores(E3series.Simplify.Entities.Interfaces.IPin iterator);

        string ComponentName { get; set; }
        string MasterPinName { get; set; }
        /// <summary>
        /// The return is nullable, so callers must handle a null PanelLocationStruct.
        /// </summary>
        PanelLocationStruct? GetPanelLocation();
    }
}
