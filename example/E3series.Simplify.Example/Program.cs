/*
 * Fills the in-memory model behind E3StandIn's Application with three sheets, two devices with
 * pins and attributes, and two placed symbols, then hands that application to the library's
 * E3Application. Everything printed afterwards is read back through the library, down to each
 * device's pins and attributes. The run ends by writing one message and printing the lines held in
 * the model's Output list.
 */
using System;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Enums;
using E3StandIn;

namespace E3series.Simplify.Example
{
    /// <summary>
    /// Builds a small project in the E3 stand-in and reads it back through the library, as an add-in would
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var e3 = new Application();
            // The E3StandIn Job answers only from Model.Project, so the project must be open
            // before the library creates its job; without it every read below gives 0, "" or no
            // ids.
            var project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            var cover = project.AddSheet("1", "A3");
            var circuit = project.AddSheet("2", "A3");
            project.AddSheet("3", "A4", 297, 210);
            var motor = project.AddDevice("-M1", "Device", "+MCC", "=PUMP");
            project.AddPin(motor, "U1", "L1");
            project.AddPin(motor, "V1", "L2");
            project.AddAttribute(motor, "Power", "4", "kW");
            var relay = project.AddDevice("-K1", "Device", "+MCC", "=CTRL");
            project.AddPin(relay, "A1", "24V");
            project.AddPin(relay, "A2", "0V");
            project.AddAttribute(relay, "Manufacturer", "Siemens");
            // Only sheets 1 and 2 get a symbol (the motor on 2, the relay on 1), so sheet 3 gets
            // none.
            project.PlaceSymbol(circuit, motor, "M3", 100, 80);
            project.PlaceSymbol(cover, relay, "K", 40, 40);

            using (var application = new E3Application(e3))
            {
                var job = application.CreateJobObject();
                Console.WriteLine($"Project {job.Name} at {job.GetPath()}");

                Console.WriteLine("Sheets:");
                foreach (var sheet in job.GetSheets(job.CreateSheetObject()))
                {
                    Console.WriteLine($"  {sheet.Name}: {sheet.Format}, {sheet.GetSymbolCount()} symbol(s)");
                }

                Console.WriteLine("Devices:");
                // The pin and attribute objects are made once, before the device loop, and the
                // same two are handed to GetPins and GetAttributes for every device.
                var pin = job.CreatePinObject();
                var attribute = job.CreateAttributeObject();
                foreach (var device in job.GetAllDevices(job.CreateDeviceObject()))
                {
                    Console.WriteLine($"  {device.Name} {device.Location} {device.Assignment}");
                    foreach (var p in device.GetPins(pin))
                    {
                        Console.WriteLine($"    pin {p.Name}, signal {p.SignalName}");
                    }
                    foreach (var a in device.GetAttributes(attribute))
                    {
                        Console.WriteLine($"    {a.Name} = {a.FormattedValue}");
                    }
                }

                application.WriteMessage($"{job.GetAllDeviceCount()} devices read", MessageType.Info);
                Console.WriteLine("Output window:");
                // e3.Model.Output is the list to which E3StandIn's PutMessage, PutInfo, PutWarning
                // and PutError each append one line.
                foreach (var line in e3.Model.Output)
                {
                    Console.WriteLine($"  {line}");
                }
            }
        }
    }
}
