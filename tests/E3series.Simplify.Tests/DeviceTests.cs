/*
 * Checks the job's device wrapper against a project built directly in the application model.
 * Devices with pins, attributes, symbols, views, cores, sub-devices and assemblies are added to
 * the model, then read back through a job created from the application. The constructor gives each
 * test a new application and opened project, so the job sees only that test's objects. The helpers
 * reduce result lists to names or ids in the order the library returns them, and the assertions
 * compare that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities.Enums;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class DeviceTests
    {
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;

        public DeviceTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            job = new E3Application(e3).CreateJobObject();
        }

        private static List<string> Names<T>(IEnumerable<T> items) where T : IE3NamedReadonly => items.Select(i => i.Name).ToList();

        private static List<int> Ids<T>(IEnumerable<T> items) where T : IE3IdentificatedReadonly => items.Select(i => i.Id).ToList();

        /// <summary>
        /// Finds a device by name among all devices; First throws when none matches and takes the
        /// earliest when names repeat.
        /// </summary>
        private IDevice Device(string name) => job.GetAllDevices(job.CreateDeviceObject()).First(d => d.Name == name);

        [Fact]
        public void Devices()
        {
            var sheet = project.AddSheet("1");
            // Set returns the object, so the component, master pin, component attributes and a
            // panel location of X 1, Y 2, Z 3 and rotation 90 are chained onto the new device.
            var motor = project.AddDevice("-M1", "Device", "+CAB", "=PUMP").Set("ComponentName", "MOTOR-4KW").Set("MasterPinName", "PE")
                               .Set("ComponentAttributes", new Dictionary<string, string> { ["Power"] = "4 kW" }).Set("PanelLocation", new[] { 1.0, 2, 3, 90 });
            project.AddPin(motor, "U");
            project.AddPin(motor, "V");
            project.AddAttribute(motor, "Maker", "ACME");
            var placed = project.PlaceSymbol(sheet, motor, "M3");
            // A null sheet leaves this symbol unplaced.
            var unplaced = project.PlaceSymbol(null, motor, "M3-2");
            var template = project.PlaceSymbol(sheet, motor, "ATT", mode: "Template");
            // The view device takes the same name as its original and points back to it through
            // OriginalId; the motor's Views link is what GetViewIds is expected to read.
            var view = project.AddDevice("-M1").Set("IsView", true).Set("ViewNumber", 1).Set("OriginalId", motor.Id);
            motor.Link("Views").Add(view.Id);
            motor.Link("Mounted").Add(project.AddDevice("-K1").Id);
            var cable = project.AddDevice("-W1", "Cable");
            project.AddCore(cable, "1");
            project.AddCore(cable, "2");
            // Core 3 sits on a wire-group sub-device, yet GetAllCores on the cable is expected to
            // list it after cores 1 and 2.
            project.AddCore(project.AddSubDevice(cable, "-W1.1", "WireGroup"), "3");
            var block = project.AddDevice("-X1", "TerminalBlock");
            project.AddSubDevice(block, "-X1:1", "Terminal");

            // The motor was added first, so it is the first device returned.
            var device = job.GetAllDevices(job.CreateDeviceObject()).First();
            Assert.Equal(new[] { "-M1", "+CAB", "=PUMP", "MOTOR-4KW", "PE", "4 kW", "ACME" },
                new[] { device.Name, device.Location, device.Assignment, device.ComponentName, device.MasterPinName, device.GetComponentAttributeValue("Power"), device.GetAttributeValue("Maker") });
            Assert.Equal(new[] { "U", "V" }, Names(device.GetPins(job.CreatePinObject())));
#pragma warning disable CS0618
            // The default mode returns the placed and unplaced symbols but not the attribute
            // template symbol; each of the two filter modes narrows the list to one symbol.
            Assert.Equal(new[] { placed.Id, unplaced.Id }, Ids(device.GetSymbols(job.CreateSymbolObject())));
            Assert.Equal(new[] { unplaced.Id }, Ids(device.GetSymbols(job.CreateSymbolObject(), SymbolModeEnum.OnlyUnplacedSymbols)));
            Assert.Equal(new[] { template.Id }, Ids(device.GetSymbols(job.CreateSymbolObject(), SymbolModeEnum.OnlyAssignedAttributeTemplateSymbols)));
#pragma warning restore CS0618
            // Only the device linked through Mounted is listed, not the view.
            Assert.Equal(new[] { "-K1" }, Names(device.GetMountedDevices(job.CreateDeviceObject())));
            var location = device.GetPanelLocation().Value;
            Assert.Equal(new[] { 1.0, 2, 3, 90 }, new[] { location.X, location.Y, location.Z, location.Rotation });

            var viewObject = job.CreateDeviceObject(device.GetViewIds().Single());
            Assert.Equal(new object[] { true, 1, motor.Id }, new object[] { viewObject.IsView(), viewObject.GetViewNumber(), viewObject.GetOriginalId() });
            Assert.Equal(new[] { "1", "2", "3" }, Names(Device("-W1").GetAllCores(job.CreatePinObject())));
            Assert.Equal(block.Id, Device("-X1:1").GetTerminalBlockId());
            // A device without a PanelLocation setting yields null, not a zero location.
            Assert.Null(Device("-W1").GetPanelLocation());

            Assert.True(device.Delete());
            // No device named -M1 may remain, which also covers the view that shares the name.
            Assert.DoesNotContain("-M1", Names(job.GetAllDevices(job.CreateDeviceObject())));
        }

        [Fact]
        public void IsKindsFollowTheDeviceType()
        {
            // Each device is named after its type, one for each kind.
            var types = new[] { "Device", "Terminal", "TerminalBlock", "Cable", "WireGroup", "CableDuct", "Mount", "Assembly" };
            foreach (var type in types)
            {
                project.AddDevice(type, type);
            }

            var kinds = job.GetAllDevices(job.CreateDeviceObject()).Select(d => string.Concat(
                new[] { d.IsDevice(), d.IsTerminal(), d.IsTerminalBlock(), d.IsCable(), d.IsWireGroup(), d.IsCableDuct(), d.IsMount(), d.IsAssembly() }.Select(k => k ? 1 : 0)));
            // Each device must answer true to exactly its own Is check: the device at index i
            // yields a 1 at position i, so the third, TerminalBlock, reads 00100000.
            Assert.Equal(types.Select((t, i) => new string('0', i) + "1" + new string('0', types.Length - 1 - i)), kinds);
        }

        [Fact]
        public void GetDevicesExpandsSubAssembliesAndLeavesTheDeviceOnItself()
        {
            var assembly = project.AddDevice("-A1", "Assembly");
            project.AddSubDevice(assembly, "-K1");
            var subAssembly = project.AddSubDevice(assembly, "-A2", "Assembly");
            project.AddSubDevice(subAssembly, "-K2");
            project.AddSubDevice(subAssembly, "-K3");
            var device = Device("-A1");

            // Without expansion the direct children are listed, sub-assembly included; with it,
            // -A2 is replaced by its parts, giving -K1, -K2, -K3.
            Assert.Equal(new[] { "-K1", "-A2" }, Names(device.GetDevices(job.CreateDeviceObject(), false)));
            Assert.Equal(new[] { "-K1", "-K2", "-K3" }, Names(device.GetDevices(job.CreateDeviceObject(), true)));
            // Filling the passed device object must not change the object the method was called
            // on.
            Assert.Equal("-A1", device.Name);
            var part = Device("-K2");
            // -K2 sits under -A2, but its root assembly is -A1, and the assembly itself is not a
            // part.
            Assert.Equal(new object[] { true, false, assembly.Id }, new object[] { part.IsAssemblyPart(), Device("-A1").IsAssemblyPart(), part.GetRootAssemblyId() });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SymbolsByPinsCheckOutOfflineSheetsOnlyInAMultiuserProject(bool multiuser)
        {
            // The application and the project take the same multiuser flag.
            e3.Model.IsMultiuser = project.IsMultiuser = multiuser;
            var first = project.AddSheet("1").Set("Offline", true);
            var second = project.AddSheet("2").Set("Offline", true);
            var motor = project.AddDevice("-M1");
            project.AddPin(motor, "U").Set("SheetId", first.Id);
            var symbol = project.PlaceSymbol(first, motor, "M3");
            var pump = project.AddDevice("-M2");
            project.AddPin(pump, "U").Set("SheetId", second.Id);
            project.PlaceSymbol(second, pump, "M3");

            // The symbol is found through the sheet of the device's pin, and both sheets start
            // offline.
            Assert.Equal(new[] { symbol.Id }, Ids(Device("-M1").GetSymbolsByPins(job.CreateSymbolObject(), job.CreatePinObject(), job.CreateSheetObject())));
            Assert.Equal(1, Device("-M2").GetSymbolCountByPins(job.CreatePinObject(), job.CreateSheetObject()));
            foreach (var sheet in new[] { first, second })
            {
                // Each pin sheet ends up online in a single-user project, while in a multiuser one
                // it stays offline and is marked read-only.
                Assert.Equal(new[] { !multiuser, multiuser }, new[] { sheet.Get("Offline", false), sheet.Get("ReadOnly", false) });
            }
        }

        [Fact]
        public void AttributesByNameOrInternalNameAndAsBool()
        {
            var motor = project.AddDevice("-M1");
            project.AddAttribute(motor, "Maker", "ACME").Set("InternalName", "ATT_MAKER");
            project.AddAttribute(motor, "Spare", "0");
            project.AddAttribute(motor, "Ex", "1");
            project.AddAttribute(motor, "Tested", "yes");
            var device = Device("-M1");

            Assert.Equal(new[] { "ACME" }, device.GetAttributes(job.CreateAttributeObject(), "Maker").Select(a => a.Value));
            // The internal name finds the attribute too, and its display name is what comes back.
            Assert.Equal(new[] { "Maker" }, Names(device.GetAttributes(job.CreateAttributeObject(), "ATT_MAKER")));
            Assert.Empty(device.GetAttributes(job.CreateAttributeObject(), "Colour"));
            // A missing attribute reads as false, and the texts 0 and 1 map to false and true.
            Assert.Equal(new[] { false, false, true }, new[] { device.GetAttributeValueBool("Missing"), device.GetAttributeValueBool("Spare"), device.GetAttributeValueBool("Ex") });
            // Any other text, here yes, throws InvalidCastException rather than yielding false.
            Assert.Throws<InvalidCastException>(() => device.GetAttributeValueBool("Tested"));
        }
    }
}
