/*
 * Wraps a device COM object of an E3 job. It covers name, location and assignment, attributes,
 * type checks, and navigation to related devices, views and symbols. Each member forwards to the
 * COM object when called. The IDevice and ISymbol overloads wrap id lists into items through a
 * caller-supplied iterator. The two ByPins methods first check out, read-only, any offline sheets
 * that hold this device's pins when the project is multiuser, and only then query symbols.
 * Conversion between global and numeric ids goes through Parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    /// <summary>
    ///     Betriebsmittel
    /// </summary>
    public partial class E3Device : ComWrapper, IDevice
    {
        /// <summary>
        /// The base receives a factory delegate that asks the job's COM object to create a device
        /// object.
        /// </summary>
        public E3Device(E3Job job) : base(job, () => job.ComObject.CreateDeviceObject())
        {
        }

        /// <summary>
        /// Typed view of the untyped COM object; the 'as' cast yields null if the stored object is
        /// of another type.
        /// </summary>
        public new e3.e3Device ComObject => UntypedComObject as e3.e3Device;

        public int Id
        {
            get => GetId();
            // Drops SetId's int result; call SetId to see the status.
            set => SetId(value);
        }

        public int SetId(int id)
        {
            return ComObject.SetId(id);
        }

        public int SetId(string globalId)
        {
            // Converts the global id to a numeric id through Parent, then selects the device.
            return ComObject.SetId(Parent.GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        public string GlobalId => GetGlobalId();

        public string GetGlobalId()
        {
            // Computed from the current Id on every call.
            return Parent.GetGidOfId(Id);
        }

        /// <summary>
        ///     Name des Memberns
        /// </summary>
        public string Name
        {
            get => GetName();
            // The setter discards SetName's bool result.
            set => SetName(value);
        }

        /// <summary>
        ///     Name des Memberns
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return ComObject.GetName();
        }

        /// <summary>
        ///     Name des Memberns festlegen
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool SetName(string name)
        {
            // Success means the COM call returned exactly 1.
            return ComObject.SetName(name) == 1;
        }

        /// <summary>
        ///     Einbauort für Basis-Baugruppen
        /// </summary>
        public string Location
        {
            get => GetLocation();
            // The setter drops SetLocation's int result.
            set => SetLocation(value);
        }

        /// <summary>
        ///     Gerätezuordnung für Bauteil-Baugruppen
        /// </summary>
        public string Assignment
        {
            get => GetAssignment();
            // The setter drops SetAssignment's int result.
            set => SetAssignment(value);
        }

        /// <summary>
        ///     Einbauort für Basis-Baugruppen
        /// </summary>
        /// <returns></returns>
        public string GetLocation()
        {
            return ComObject.GetLocation();
        }


        /// <summary>
        ///     Gerätezuordnung des Bauteils
        /// </summary>
        /// <returns></returns>
        public string GetAssignment()
        {
            return ComObject.GetAssignment();
        }

        /// <summary>
        ///     Einbauort für Basis-Baugruppen
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public int SetLocation(string location)
        {
            return ComObject.SetLocation(location);
        }

        /// <summary>
        ///     Gerätezuordnung des Bauteils
        /// </summary>
        /// <param name="assignment"></param>
        /// <returns></returns>
        public int SetAssignment(string assignment)
        {
            return ComObject.SetAssignment(assignment);
        }


        public bool HasAttribute(string attributeName)
        {
            // True only on a COM return of exactly 1.
            return ComObject.HasAttribute(attributeName) == 1;
        }

        public string GetAttributeValue(string attributeName)
        {
            return ComObject.GetAttributeValue(attributeName);
        }

        public int SetAttributeValue(string attributeName, string attributeValue)
        {
            return ComObject.SetAttributeValue(attributeName, attributeValue);
        }

        public IEnumerable<int> GetAttributeIds()
        {
            // An empty string is passed as the COM call's argument, unlike the component version,
            // which passes none.
            return ComObject.GetAttributeIdsList("");
        }

        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator)
        {
            return iterator.GetEnumerable(GetAttributeIds);
        }

        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName)
        {
            // Deferred filter with exact, case-sensitive matching on either the internal name or
            // the display name; nothing is compared until enumeration.
            return GetAttributes(iterator).Where(a => string.Equals(a.InternalName, attributeName) || string.Equals(a.Name, attributeName));
        }

        /// <summary>
        ///     Gibt den Wert des angegebenen Attributes als bool zurück
        /// </summary>
        /// <param name="attributeName">Name des Attributs</param>
        /// <exception cref="InvalidCastException">Der Attributwert konnte nicht in eine bool gecastet werden</exception>
        /// <returns>Wert des angegebenen Attributes als bool</returns>
        public bool GetAttributeValueBool(string attributeName)
        {
            // Only "", "0" and "1" map to a bool; every other stored string throws
            // InvalidCastException.
            switch (GetAttributeValue(attributeName))
            {
                case "":
                case "0":
                    return false;
                case "1":
                    return true;
                default:
                    throw new InvalidCastException("Invalid attribute value");
            }
        }

        /// <summary>
        ///     Wert des angegebenen Attributs auf bool setzen
        /// </summary>
        /// <param name="attributeName">Name des Attributs</param>
        /// <param name="attributeValue">Wert (bool)</param>
        /// <returns></returns>
        public int SetAttributeValueBool(string attributeName, bool attributeValue)
        {
            // Stores "1" or "0", the two values GetAttributeValueBool turns back into true or
            // false.
            return SetAttributeValue(attributeName, attributeValue ? "1" : "0");
        }

        /// <summary>
        ///     Löscht das angegebene Attribut
        /// </summary>
        /// <param name="attributeName">Name des Attributs</param>
        /// <returns></returns>
        public int DeleteAttribute(string attributeName)
        {
            return ComObject.DeleteAttribute(attributeName);
        }

        /// <summary>
        ///     Liefert die IDs der Geräte angegebenen Geräte
        /// </summary>
        /// <returns>IDs der Geräte</returns>
        public IEnumerable<int> GetDeviceIds()
        {
            return ComObject.GetDeviceIdsList();
        }

        /// <summary>
        ///     Liefert die ID der Anreihklemme
        /// </summary>
        /// <returns>ID des Objekts, 0 falls das Gerät keine Anreihklemme ist</returns>
        public int GetTerminalBlockId()
        {
            return ComObject.GetTerminalBlockId();
        }

        public int GetSymbolCountByPins(
            IPin pinIterator,
            ISheet sheetIterator,
            SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            // Sheets are checked out only in multiuser projects; otherwise the count comes
            // straight from GetSymbolCount.
            if (Parent.IsMultiuserProject())
            {
                // For each pin, the sheet comes from GetSheet with the shared sheet iterator; pins
                // with no sheet, or whose sheet is not offline, are skipped. The query is lazy and
                // runs inside the foreach below.
                var sheets = GetPins(pinIterator).Select(pin => pin.GetSheet(sheetIterator)).Where(sheet => sheet != null && sheet.IsOffline);

                foreach (var sheet in sheets)
                {
                    // The checkout is read-only and its result is not checked, so counting goes
                    // ahead whatever it returns.
                    sheet.CheckOut(CheckOutMode.ReadOnly);
                }
            }

            // The count is taken after all the checkouts above have run.
            return GetSymbolCount(mode);
        }

        public string ComponentName
        {
            get => ComObject.GetComponentName();
            // A fixed second argument "0" is always passed with the new component name.
            set => ComObject.SetComponentName(value ,"0");
        }

        public string MasterPinName
        {
            get => ComObject.GetMasterPinName();
            set => ComObject.SetMasterPinName(value);
        }

        public bool IsCableDuct()
        {
            // Like the other Is* checks below, this is true only when the COM call returns exactly
            // 1.
            return ComObject.IsCableDuct() == 1;
        }

        public bool IsDevice()
        {
            return ComObject.IsDevice() == 1;
        }

        public bool IsTerminalBlock()
        {
            return ComObject.IsTerminalBlock() == 1;
        }

        public bool IsTerminal()
        {
            return ComObject.IsTerminal() == 1;
        }

        public bool IsCable()
        {
            return ComObject.IsCable() == 1;
        }

        public bool IsWireGroup()
        {
            return ComObject.IsWireGroup() == 1;
        }

        public bool IsView()
        {
            return ComObject.IsView() == 1;
        }

        public bool IsAssembly()
        {
            return ComObject.IsAssembly() == 1;
        }

        public bool IsAssemblyPart()
        {
            return ComObject.IsAssemblyPart() == 1;
        }

        public bool IsMount()
        {
            return ComObject.IsMount() == 1;
        }

        public int GetOriginalId()
        {
            return ComObject.GetOriginalId();
        }

        public int GetRootAssemblyId()
        {
            return ComObject.GetRootAssemblyId();
        }

        public int GetPinCount()
        {
            return ComObject.GetPinCount();
        }

        public IEnumerable<int> GetSymbolIds(SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            // The mode is passed unchanged to the COM call; by default all symbols are listed.
            return ComObject.GetSymbolIdsList(mode);
        }

        public int GetDevicesCount()
        {
            return ComObject.GetDeviceCount();
        }

        public int GetSymbolCount(SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            // PinCount and GetPinCount call the COM object again on each use, so counts are not
            // cached.
            return ComObject.GetSymbolCount(mode);
        }

        public PanelLocationStruct? GetPanelLocation()
        {
            return ComObject.GetPanelLocation();
        }

        public string GetComponentAttributeValue(string attributeName)
        {
            return ComObject.GetComponentAttributeValue(attributeName);
        }

        public IEnumerable<int> GetViewIds()
        {
            return ComObject.GetViewIdsList();
        }

        public int GetViewNumber()
        {
            return ComObject.GetViewNumber();
        }

        public int CreateView(int from, int level, int blockId = 0, string databaseDeviceView = "")
        {
            // Arguments go through unchanged; the defaults pass block id 0 and an empty database
            // view name. The returned int comes straight from the COM call.
            return ComObject.CreateView(from, level, blockId, databaseDeviceView);
        }

        public bool Delete()
        {
            // True only when the COM call returns 1.
            return ComObject.Delete() == 1;
        }

        public IEnumerable<IDevice> GetMountedDevices(IDevice iterator)
        {
            // The id list is obtained through a delegate handed to GetEnumerable on the caller's
            // iterator.
            return iterator.GetEnumerable(() => ComObject.GetMountedIdsList());
        }

        public IEnumerable<IDevice> GetDevices(IDevice iterator, bool expandAll = false)
        {
            // expandAll goes to the COM call and defaults to false.
            return iterator.GetEnumerable(() => ComObject.GetDeviceIdsList(expandAll));
        }

        public IEnumerable<ISymbol> GetSymbols(ISymbol iterator, SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            // Uses GetSymbolIds with the same mode, so it lists the same symbols as GetSymbolIds.
            return iterator.GetEnumerable(() => GetSymbolIds(mode));
        }

        public IEnumerable<ISymbol> GetSymbolsByPins(
            ISymbol symbolIterator,
            IPin pinIterator,
            ISheet sheetIterator,
            SymbolModeEnum mode = SymbolModeEnum.AllSymbols)
        {
            // In multiuser projects, the offline sheets holding this device's pins are checked out
            // read-only when this method is called, before the returned enumerable is used.
            if (Parent.IsMultiuserProject())
            {
                var sheets = GetPins(pinIterator).Select(pin => pin.GetSheet(sheetIterator)).Where(sheet => sheet != null && sheet.IsOffline);

                foreach (var sheet in sheets)
                {
                    sheet.CheckOut(CheckOutMode.ReadOnly);
                }
            }

            // Checkout has already happened by this point, even if the caller never enumerates the
            // result.
            return GetSymbols(symbolIterator, mode);
        }

        /// <summary>
        /// Same COM call as GetPinCount, made again on every access.
        /// </summary>
        public int PinCount => ComObject.GetPinCount();
    }
}
