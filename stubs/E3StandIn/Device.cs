// Stands in for E3.series' device object (e3Device), on the in-memory model.
using System;
using System.Collections.Generic;
using System.Linq;

namespace E3StandIn
{
    public class Device : StandInObject, e3.e3Device
    {
        public Device(E3Model model) : base(model, ObjectKind.Device)
        {
        }

        public string GetName() => Item?.Name ?? "";
        public int SetName(string name) => Change(() => Item.Name = name);
        public string GetAssignment() => Item?.Get("Assignment", "") ?? "";
        public int SetAssignment(string assignment) => Change(() => Item.Set("Assignment", assignment));
        public string GetLocation() => Item?.Get("Location", "") ?? "";
        public int SetLocation(string location) => Change(() => Item.Set("Location", location));
        public string GetComponentName() => Item?.Get("ComponentName", "") ?? "";
        public int SetComponentName(string name, string version) => Change(() => Item.Set("ComponentName", name).Set("ComponentVersion", version));
        public string GetMasterPinName() => Item?.Get("MasterPinName", "") ?? "";
        public int SetMasterPinName(string name) => Change(() => Item.Set("MasterPinName", name));

        /// <summary>The value of the attribute of the device's component, "" when it has none</summary>
        public string GetComponentAttributeValue(string name)
            => Item?.Get<Dictionary<string, string>>("ComponentAttributes") is Dictionary<string, string> values
               && values.TryGetValue(name, out var value) ? value : "";

        #region Kinds

        public int IsDevice() => IsType("Device");
        public int IsTerminal() => IsType("Terminal");
        public int IsTerminalBlock() => IsType("TerminalBlock");
        public int IsCable() => IsType("Cable");
        public int IsWireGroup() => IsType("WireGroup");
        public int IsCableDuct() => IsType("CableDuct");
        public int IsMount() => IsType("Mount");
        public int IsAssembly() => IsType("Assembly");
        public int IsAssemblyPart() => (Item?.Get("AssemblyId", 0) ?? 0) != 0 ? 1 : 0;
        public int IsView() => Item?.Get("IsView", false) == true ? 1 : 0;
        public int GetTerminalBlockId() => Item?.Get("TerminalBlockId", 0) ?? 0;

        /// <summary>The top assembly the device belongs to, following AssemblyId up; 0 when it is not a part</summary>
        public int GetRootAssemblyId()
        {
            int root = 0;
            var seen = new HashSet<int>();
            var device = Item;
            while (device != null && device.Get("AssemblyId", 0) != 0 && seen.Add(device.Id))
            {
                root = device.Get("AssemblyId", 0);
                device = Project.Find(root, ObjectKind.Device);
            }
            return root;
        }

        private int IsType(string type) => Item != null && Item.Get("Type", "Device") == type ? 1 : 0;

        #endregion

        #region Views

        public int GetViewCount() => Related("Views").Count();
        public int GetViewIds(ref object ids) => ToE3(Related("Views"), out ids);
        public int GetViewNumber() => Item?.Get("ViewNumber", 0) ?? 0;
        public int GetOriginalId() => Item?.Get("OriginalId", 0) ?? 0;

        /// <summary>
        /// Creates a view of the device (of its original when it is a view itself) with a view of each of its pins, numbered after its
        /// other views and put in the block device of id blockid when there is one; moves to it and returns its id
        /// </summary>
        public int CreateView(int from, int level, int blockid, string databaseDeviceView = "")
        {
            if (Item == null)
            {
                return 0;
            }
            var original = Item.Get("IsView", false) ? Project.Find(Item.Get("OriginalId", 0), ObjectKind.Device) ?? Item : Item;
            var view = Project.Add(ObjectKind.Device, original.Name, original.OwnerId)
                              .Set("Type", original.Get("Type", "Device")).Set("Location", original.Get("Location", ""))
                              .Set("Assignment", original.Get("Assignment", "")).Set("ComponentName", original.Get("ComponentName", ""))
                              .Set("IsView", true).Set("ViewNumber", original.Link("Views").Count + 1).Set("OriginalId", original.Id);
            foreach (var pin in Objects(original.Link("Pins")))
            {
                var pinView = Project.Add(ObjectKind.Pin, pin.Name, view.Id).Set("SignalName", pin.Get("SignalName", ""));
                view.Link("Pins").Add(pinView.Id);
                pin.Link("Views").Add(pinView.Id);
            }
            original.Link("Views").Add(view.Id);
            Project.Find(blockid, ObjectKind.Device)?.Link("Devices").Add(view.Id);
            return MoveTo(view);
        }

        #endregion

        #region Pins and cores

        public int GetPinCount() => Related("Pins").Count();
        public int GetPinIds(ref object ids) => ToE3(Related("Pins"), out ids);
        public int GetAllPinCount() => AllPins(Item, new HashSet<int>()).Count();
        public int GetAllPinIds(ref object ids) => ToE3(AllPins(Item, new HashSet<int>()), out ids);
        public int GetAllCoreCount() => AllCores().Count();
        public int GetAllCoreIds(ref object ids) => ToE3(AllCores(), out ids);

        /// <summary>The pins of the device and those of its sub-devices, each once</summary>
        private IEnumerable<int> AllPins(E3Object device, HashSet<int> seen)
            => device == null || !seen.Add(device.Id)
                ? Enumerable.Empty<int>()
                : device.Link("Pins").Concat(Objects(device.Link("Devices")).ToList().SelectMany(d => AllPins(d, seen))).Distinct().ToList();

        private IEnumerable<int> AllCores() => Objects(AllPins(Item, new HashSet<int>())).Where(p => p.Get("Core", false)).Select(p => p.Id);

        #endregion

        #region Symbols

        public int GetSymbolCount(int get_mode = 0) => Symbols(get_mode).Count();
        public int GetSymbolIds(ref object ids, int get_mode = 0) => ToE3(Symbols(get_mode), out ids);

        /// <summary>
        /// The device's symbols by mode: 0 all, 1 placed, 2 unplaced (these three without attribute template symbols), 3 all with
        /// the templates, 4 only the templates, 5 only cable protection symbols
        /// </summary>
        private IEnumerable<int> Symbols(int mode)
            => Objects(Related("Symbols")).Where(s =>
            {
                var symbolMode = s.Get("Mode", "");
                bool template = symbolMode == "Template", placed = s.Get("SheetId", 0) != 0;
                switch (mode)
                {
                    case 0: return !template;
                    case 1: return !template && placed;
                    case 2: return !template && !placed;
                    case 3: return true;
                    case 4: return template;
                    case 5: return symbolMode == "CableProtection";
                    default: return false;
                }
            }).Select(s => s.Id);

        #endregion

        #region Panel, mounted and sub-devices

        /// <summary>x, y, z and rotation of the device placed in a panel: 1; else 0 and zeros</summary>
        public int GetPanelLocation(out object x, out object y, out object z, out object rot, ref object pivot)
        {
            var location = Item?.Get<double[]>("PanelLocation");
            x = location?[0] ?? 0.0;
            y = location?[1] ?? 0.0;
            z = location?[2] ?? 0.0;
            rot = location?[3] ?? 0.0;
            return location == null ? 0 : 1;
        }

        public int GetMountedCount() => Related("Mounted").Count();
        public int GetMountedIds(ref object ids) => ToE3(Related("Mounted"), out ids);
        public int GetDeviceCount() => Related("Devices").Count();
        public int GetDeviceIds(ref object ids) => ToE3(Related("Devices"), out ids);

        #endregion

        /// <summary>Deletes the device with its pins and symbols (and their texts and attributes)</summary>
        public int Delete()
        {
            var device = Item;
            if (device == null)
            {
                return 0;
            }
            var parts = Objects(device.Link("Pins").Concat(device.Link("Symbols"))).Append(device).ToList();
            foreach (var id in parts.SelectMany(o => o.Link("Texts").Concat(o.Link("Attributes")).Append(o.Id)).Distinct().ToList())
            {
                Project.Remove(id);
            }
            Current = 0;
            return 1;
        }

        private IEnumerable<E3Object> Objects(IEnumerable<int> ids) => ids.Select(id => Project?.Find(id)).Where(o => o != null);

        private int Change(Action change)
        {
            if (Item == null)
            {
                return 0;
            }
            change();
            return 1;
        }
    }
}
