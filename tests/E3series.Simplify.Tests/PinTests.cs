/*
 * Exercises the pin, signal, net and net segment wrappers by building a project through the
 * E3StandIn model and then reading it back through the job object created from the same
 * Application. Each instance of the class creates its own Application and opens one project in its
 * constructor, and xUnit builds a new instance for every fact, so facts do not share a model.
 * Entities are added with the project's Add helpers and chained Set calls. The wrappers are then
 * obtained through the job's Create...Object methods and the device lookup in Pins.
 */
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Interfaces;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class PinTests
    {
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;

        public PinTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            job = new E3Application(e3).CreateJobObject();
        }

        /// <summary>
        /// Projects items onto their Name in enumeration order, so assertions compare ordered name
        /// lists rather than sets.
        /// </summary>
        private static List<string> Names<T>(IEnumerable<T> items) where T : IE3NamedReadonly => items.Select(i => i.Name).ToList();

        /// <summary>
        /// Takes the first device whose name equals the argument among all the job's devices and
        /// returns its pins; First throws when no device matches, which fails the test instead of
        /// yielding an empty list.
        /// </summary>
        private IEnumerable<IPin> Pins(string device) => job.GetAllDevices(job.CreateDeviceObject()).First(d => d.Name == device).GetPins(job.CreatePinObject());

        [Fact]
        public void PinsSignalsAndNets()
        {
            var sheet = project.AddSheet("1");
            var motor = project.AddDevice("-M1");
            // Only pin U gets a port, equivalence ids, a sheet, a position and a grid; V stays
            // bare, so the reads on the first pin of -M1 below expect U to come first in the
            // device's pin order.
            var u = project.AddPin(motor, "U", "L1").Set("PortName", "P1").Set("LogicalEquivalenceId", 7).Set("NameEquivalenceId", 8)
                           .Set("SheetId", sheet.Id).Set("X", 40.0).Set("Y", 60.0).Set("Grid", "/1.B3");
            var v = project.AddPin(motor, "V", "L2");
            project.AddAttribute(u, "Colour", "BK");
            project.AddAttribute(project.AddSignal("L1"), "Voltage", "400");
            var net = project.AddNet("N1");
            // The segment joins U and V, which the last assertion reads back as its nodes in that
            // order.
            var segment = project.AddNetSegment(net, sheet, u, v);

            var pin = Pins("-M1").First();
            Assert.Equal(new object[] { "U", "L1", "P1", 7, 8, "BK" },
                new object[] { pin.Name, pin.SignalName, pin.GetPortName(), pin.GetLogicalEquivalenceID(), pin.GetNameEquivalenceID(), pin.GetAttributeValue("Colour") });
            // Value is taken directly because U was given a SheetId; for an unplaced pin the
            // struct is null, as the last fact checks.
            var location = pin.GetSchemaLocationStruct().Value;
            Assert.Equal(new object[] { true, 40.0, 60.0, "/1.B3", "1" }, new object[] { pin.IsPlaced(), location.X, location.Y, location.Grid, pin.GetSheet(job.CreateSheetObject()).Name });

            // Only U was given signal L1, so PinCount is 1 and V is not among the signal's pins.
            var signal = job.CreateSignalObject().Search("L1");
            Assert.Equal(new object[] { "L1", 1, "400" }, new object[] { signal.Name, signal.PinCount, signal.GetAttributeValue("Voltage") });
            Assert.Equal(new[] { "U" }, Names(signal.GetPins(job.CreatePinObject())));

            var netObject = job.CreateNetObject(net.Id);
            // Setting TransferSignal on the wrapper must write through to the model's net; it is
            // checked both ways, by reading the raw field and the wrapper property, and then reset
            // to false.
            netObject.TransferSignal = true;
            Assert.True(net.Get<bool>("TransferSignal"));
            Assert.True(netObject.TransferSignal);
            netObject.TransferSignal = false;
            Assert.False(net.Get<bool>("TransferSignal"));

            var segmentObject = job.CreateNetSegmentObject(segment.Id);
            Assert.Equal(net.Id, segmentObject.NetId);
            Assert.Equal(new[] { "U", "V" }, Names(segmentObject.GetNodes(job.CreatePinObject())));
        }

        [Fact]
        public void CoresEndsDestinationsAndViews()
        {
            var motor = project.AddDevice("-M1");
            var u = project.AddPin(motor, "U");
            var terminal = project.AddPin(project.AddDevice("-X1"), "13");
            project.AddAttribute(u, "Colour", "BK");
            var cable = project.AddDevice("-W1", "Cable");
            // Core 1 has both ends and core 2 only a first end, so core 2's second end reads as Id
            // 0 and its attribute as absent with an empty value.
            project.AddCore(cable, "1", u, terminal);
            project.AddCore(cable, "2", terminal);
            // Destinations is a plain link list on the model object, filled here by Id rather than
            // through a helper.
            u.Link("Destinations").Add(terminal.Id);
            // Creating a view of -M1 is expected to add exactly one entry to U's Views link, which
            // the last two assertions compare against GetViews.
            job.CreateDeviceObject(motor.Id).CreateView(0, 0);

            // Keyed by core name so the assertions do not depend on the order in which the cable's
            // pins are returned.
            var cores = Pins("-W1").ToDictionary(core => core.Name, core => new object[]
            {
                core.GetEndPinFirst(job.CreatePinObject()).Name, core.GetEndPinSecond(job.CreatePinObject()).Id,
                core.HasEndFirstAttributeValue("Colour"), core.GetEndFirstAttributeValue("Colour"), core.HasEndSecondAttributeValue("Colour"), core.GetEndSecondAttributeValue("Colour"),
            });
            Assert.Equal(new object[] { "U", terminal.Id, true, "BK", false, "" }, cores["1"]);
            // Only U carries Colour, so the terminal end reports false and an empty string rather
            // than null.
            Assert.Equal(new object[] { "13", 0, false, "", false, "" }, cores["2"]);

            var pin = Pins("-M1").First();
            Assert.Equal(new[] { "1" }, Names(pin.GetCores(job.CreatePinObject())));
            Assert.Equal(new[] { "13" }, Names(pin.GetDestinations(job.CreatePinObject())));
            Assert.Equal(u.Link("Views"), pin.GetViews(job.CreatePinObject()).Select(view => view.Id));
            Assert.Single(u.Link("Views"));
        }

        [Fact]
        public void SearchOfAMissingSignalGivesNull()
        {
            project.AddSignal("L1");

            // Search returns null, not an empty wrapper, when no signal has the name.
            Assert.Null(job.CreateSignalObject().Search("L9"));
        }

        [Fact]
        public void AnUnplacedPinHasNoSchemaLocationNorSheet()
        {
            project.AddPin(project.AddDevice("-M1"), "U");
            var pin = Pins("-M1").First();

            Assert.False(pin.IsPlaced());
            Assert.Null(pin.GetSchemaLocationStruct());
            Assert.Null(pin.GetSheet(job.CreateSheetObject()));
        }
    }
}
