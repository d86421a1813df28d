using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities.Structs;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class AttributeTests
    {
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;
        private readonly E3Object sheet;
        private readonly ISheet sheetObject;

        public AttributeTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            // The project is opened first, so CreateJobObject has no project to wait for.
            job = new E3Application(e3).CreateJobObject();
            sheet = project.AddSheet("1");
            sheetObject = job.CreateSheetObject(sheet.Id);
        }

        private static List<string> Names<T>(IEnumerable<T> items) where T : IE3NamedReadonly => items.Select(i => i.Name).ToList();

        /// <summary>
        /// GetSchemaLocationStruct is nullable; reading Value throws for an unplaced text, so this
        /// helper suits placed texts only.
        /// </summary>
        private static (double, double) Position(IText text) => (text.GetSchemaLocationStruct().Value.X, text.GetSchemaLocationStruct().Value.Y);

        [Fact]
        public void Attributes()
        {
            var motor = project.AddDevice("-M1");
            // AddAttribute returns the model object, so the internal name is set on it afterwards.
            project.AddAttribute(motor, "Power", "4", "kW").Set("InternalName", ".POWER");

            var device = job.CreateDeviceObject(motor.Id);
            var attribute = device.GetAttributes(job.CreateAttributeObject()).Single();
            Assert.Equal(("Power", ".POWER", motor.Id), (attribute.Name, attribute.InternalName, attribute.OwnerId));
            // Only the formatted value carries the unit, as "4 kW"; Value and the internal value
            // stay "4".
            Assert.Equal(("4", "4 kW", "4"), (attribute.Value, attribute.FormattedValue, attribute.GetInternalValue()));

            attribute.Value = "5.5";
            // The text shows the value set just before it, and it is the attribute's only text.
            int textId = attribute.DisplayValueAt(sheet.Id, 10, 20);
            Assert.Equal(new[] { textId }, attribute.GetTextIds());
            Assert.Equal(new[] { "5.5" }, attribute.GetTextIds(job.CreateTextObject()).Select(t => t.Text));
            Assert.True(attribute.Delete());
            Assert.Empty(device.GetAttributes(job.CreateAttributeObject()));
        }

        [Fact]
        public void DisplayAttributeAndDisplayValueAtShowTheValueWhereAsked()
        {
            var motor = project.AddDevice("-M1");
            var placed = project.PlaceSymbol(sheet, motor, "M3", 50, 60);
            project.AddAttribute(motor, "Power", "4");
            var attribute = job.CreateDeviceObject(motor.Id).GetAttributes(job.CreateAttributeObject()).Single();
            var symbol = job.CreateSymbolObject(placed.Id);

            var texts = new[]
            {
                attribute.DisplayAttribute(job.CreateTextObject()),
                attribute.DisplayAttribute(job.CreateTextObject(), sheetObject),
                attribute.DisplayAttribute(job.CreateTextObject(), symbol),
                attribute.DisplayValueAt(job.CreateTextObject(), sheetObject, 100, 120),
                attribute.DisplayValueAt(job.CreateTextObject(), sheetObject, 150, 130, symbol),
            };

            Assert.All(texts, t => Assert.Equal(("4", "1"), (t.Text, t.GetSheet(job.CreateSheetObject()).Name)));
            // The text made with no sheet lands at the symbol's position (50, 60) on sheet "1".
            // With only a sheet it lands at (0, 0). DisplayValueAt uses the coordinates given.
            Assert.Equal(new[] { (50.0, 60.0), (0.0, 0.0), (50.0, 60.0), (100.0, 120.0), (150.0, 130.0) }, texts.Select(Position));
            // The symbol owns the texts made without a sheet or with it: the first, third and
            // fifth, in that order.
            Assert.Equal(new[] { texts[0].Id, texts[2].Id, texts[4].Id }, symbol.GetTexts(job.CreateTextObject()).Select(t => t.Id));
        }

        [Fact]
        public void Fields()
        {
            var field = job.CreateFieldObject(project.AddField("Frame").Id);
            field.Name = "Frame A";
            field.Location = "+MCC";
            field.Assignment = "=PUMP";
            field.SetAttributeValueBool("Checked", true);

            // Place returns the field's id and stores the area as xmin, ymin, xmax, ymax as given.
            // Its schema location is the first corner (10, 20).
            Assert.Equal(field.Id, field.Place(sheetObject, 10, 20, 110, 80));
            Assert.Equal(new[] { 10.0, 20, 110, 80 }, project.Find(field.Id).Get<double[]>("Area"));
            Assert.Equal(("Frame A", "+MCC", "=PUMP"), (field.Name, field.Location, field.Assignment));
            Assert.True(field.GetAttributeValueBool("Checked"));
            // A bool value set by name becomes the field's only attribute.
            Assert.Equal(new[] { "Checked" }, Names(field.GetAttributes(job.CreateAttributeObject())));
            var location = field.GetSchemaLocationStruct().Value;
            Assert.Equal((10.0, 20.0, "1"), (location.X, location.Y, field.GetSheet(job.CreateSheetObject()).Name));
        }

        [Fact]
        public void FieldIsPlacedOnlyAfterPlace()
        {
            var field = job.CreateFieldObject(project.AddField("Frame").Id);

            // Before Place, the location and the sheet are null rather than defaults.
            Assert.False(field.IsPlaced());
            Assert.Null(field.GetSchemaLocationStruct());
            Assert.Null(field.GetSheet(job.CreateSheetObject()));
            field.Place(sheetObject, 10, 20, 110, 80);
            Assert.True(field.IsPlaced());
        }

        [Fact]
        public void StructureNodesAndComponents()
        {
            // The two flags are sheets allowed, then devices allowed, as the IsObjectTypeAllowed
            // test bears out.
            var pump = project.AddStructureNode(null, "=PUMP", "Function", true, true);
            project.AddStructureNode(pump, "=PUMP.M", "Function", false, true);
            project.AddAttribute(pump, "Description", "Pumps");
            project.AddAttribute(project.AddComponent("MOTOR-4KW", "2", "M4"), "Supplier", "ACME");

            // The job lists top-level nodes only: the child node is reached through its parent.
            var node = job.GetStructureNodes(job.CreateStructureNodeObject()).Single();
            Assert.Equal(("=PUMP", "Function", "Pumps"), (node.Name, node.GetTypeName(), node.GetAttributeValue("Description")));
            Assert.Equal(new[] { "=PUMP.M" }, node.GetStructureNodes(job.CreateStructureNodeObject()).Select(n => n.Name));
            Assert.Equal(new[] { "Description" }, Names(node.GetAttributes(job.CreateAttributeObject())));

            var component = job.GetAllComponents(job.CreateComponentObject()).Single();
            Assert.Equal(("MOTOR-4KW", "2", "M4"), (component.Name, component.GetVersion(), component.GetModelName()));
            // The name argument filters the component's attributes down to "Supplier".
            Assert.Equal(new[] { "ACME" }, component.GetAttributes(job.CreateAttributeObject(), "Supplier").Select(a => a.Value));
        }

        [Fact]
        public void IsObjectTypeAllowedAsksForSheetsDevicesOrBoth()
        {
            var sheets = job.CreateStructureNodeObject(project.AddStructureNode(null, "1", "Sheets", true, false).Id);
            var devices = job.CreateStructureNodeObject(project.AddStructureNode(null, "2", "Devices", false, true).Id);
            var both = job.CreateStructureNodeObject(project.AddStructureNode(null, "3", "Both", true, true).Id);
            var modes = new[] { StructureNodeObjectTypeEnum.SheetsOnly, StructureNodeObjectTypeEnum.DevicesOnly, StructureNodeObjectTypeEnum.DevicesAndSheets };

            // Each mode asks for its flags. DevicesAndSheets needs both, so it is true only for
            // the third node.
            Assert.Equal(new[] { true, false, false }, modes.Select(sheets.IsObjectTypeAllowed));
            Assert.Equal(new[] { false, true, false }, modes.Select(devices.IsObjectTypeAllowed));
            Assert.Equal(new[] { true, true, true }, modes.Select(both.IsObjectTypeAllowed));
            // A value outside the enum's three members throws instead of answering.
            Assert.Throws<ArgumentOutOfRangeException>(() => both.IsObjectTypeAllowed((StructureNodeObjectTypeEnum)3));
        }

        [Fact]
        public void Connections()
        {
            var connection = job.CreateConnectionObject();

            // Three points give two segments. Points are stored flattened as x, y pairs, and the
            // sheet ends with two net segments, the same list as the connection's.
            int id = connection.Create(sheet.Id, new[] { new PointStruct(10, 20), new PointStruct(50, 20), new PointStruct(50, 60) });

            Assert.Equal(id, connection.Id);
            Assert.Equal(new[] { 10.0, 20, 50, 20, 50, 60 }, project.Find(id, ObjectKind.Connection).Get<double[]>("Points"));
            Assert.Equal(2, sheetObject.GetNetSegmentCount());
            Assert.Equal(sheet.Link("NetSegments"), project.Find(id).Link("NetSegments"));
        }
    }
}
