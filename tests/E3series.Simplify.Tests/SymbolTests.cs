/*
 * Tests the symbol wrapper: the geometry, schematic types, version, type name, code, database
 * attributes, pins, texts and attributes of a placed symbol, along with loading, interactive
 * placement, pin views and deletion. The constructor opens a project holding sheet 1 and device
 * -M1, which every fact places symbols for. Symbols are created with PlaceSymbol and read back
 * through job.CreateSymbolObject or the sheet's GetSymbols.
 */
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Interfaces;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class SymbolTests
    {
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;
        private readonly E3Object sheet;
        private readonly E3Object motor;

        public SymbolTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            job = new E3Application(e3).CreateJobObject();
            sheet = project.AddSheet("1");
            motor = project.AddDevice("-M1");
        }

        [Fact]
        public void Symbols()
        {
            // Placed at 100,50; the type name contains ¶ characters, and SymbolTypeName is
            // expected to keep only the part before the first one.
            var placed = project.PlaceSymbol(sheet, motor, "M3", 100, 50, "形鋼_\\SUSM400¶H-300x150x6.5x9")
                                .Set("Code", 7).Set("Grid", "/1.C4").Set("SchematicTypes", new List<int> { 1, 3 })
                                .Set("DBAttributes", new Dictionary<string, string> { ["Description"] = "Motor" });
            var pin = project.AddPin(motor, "U1");
            // Pins reach the symbol through its Pins link, which is filled by hand here.
            placed.Link("Pins").Add(pin.Id);
            var label = project.AddText(placed, "-M1", 1);
            project.AddAttribute(placed, "Rotation", "90");
            // The interactively placed symbol below is expected on sheet 1, the active sheet set
            // here.
            project.ActiveSheetId = sheet.Id;

            var symbol = job.CreateSheetObject(sheet.Id).GetSymbols(job.CreateSymbolObject()).Single();
            var area = symbol.GetArea();
            var placedArea = symbol.GetPlacedArea();
            // GetArea is the symbol's own extent from the origin, 20 by 10; GetPlacedArea shifts
            // it to the placement point, 100,50.
            Assert.Equal((0.0, 0.0, 20.0, 10.0), (area.Left, area.Bottom, area.Width, area.Height));
            Assert.Equal((100.0, 50.0, 20.0, 10.0), (placedArea.Left, placedArea.Bottom, placedArea.Width, placedArea.Height));
            Assert.Equal(new[] { 1, 3 }, symbol.GetSchematicTypes());
            Assert.Equal(("1", "形鋼_\\SUSM400", 7, "Motor"), (symbol.GetVersion(), symbol.SymbolTypeName, symbol.GetCode(), symbol.GetAttributeValueDatabase("Description")));
            Assert.Equal(new[] { "U1" }, symbol.GetPins(job.CreatePinObject()).Select(p => p.Name));
            Assert.Equal(new[] { "-M1" }, symbol.GetTexts(job.CreateTextObject()).Select(t => t.Text));
            // Attributes are filtered by name, so only the Rotation one is expected.
            Assert.Equal("90", symbol.GetAttributes(job.CreateAttributeObject(), "Rotation").Single().Value);
            var location = symbol.GetSchemaLocationStruct().Value;
            Assert.Equal((100.0, 50.0, "/1.C4"), (location.X, location.Y, location.Grid));
            Assert.Equal("1", symbol.GetSheet(job.CreateSheetObject()).Name);

            var loaded = job.CreateSymbolObject();
            // Loading by name and version does not place the symbol; PlaceInteractively then puts
            // it on the active sheet.
            loaded.Load("PE", "2");
            Assert.False(loaded.IsPlaced());
            loaded.PlaceInteractively();
            Assert.Equal(("PE", "2", "1"), (loaded.SymbolTypeName, loaded.GetVersion(), loaded.GetSheet(job.CreateSheetObject()).Name));

            var view = job.CreateSymbolObject();
            // PlacePinView returns the id of the new view and points the wrapper at it, so GetPins
            // and the location read the view at 200,100.
            int viewId = view.PlacePinView(job.CreatePinObject(pin.Id), job.CreateSheetObject(sheet.Id), 200, 100, "PINVIEW");
            Assert.Equal(viewId, view.Id);
            Assert.Equal(new[] { "U1" }, view.GetPins(job.CreatePinObject()).Select(p => p.Name));
            Assert.Equal(200.0, view.GetSchemaLocationStruct().Value.X);

            // Deleting the first symbol removes it from the sheet's Symbols link, leaving the
            // loaded symbol and the pin view in that order, and also removes its label text from
            // the project.
            symbol.Delete();
            Assert.Equal(new[] { loaded.Id, view.Id }, sheet.Link("Symbols"));
            Assert.Null(project.Find(label.Id));
        }

        [Fact]
        public void SymbolTypeNameEndsAtTheFirstCharacteristic()
        {
            var plain = job.CreateSymbolObject(project.PlaceSymbol(sheet, motor, "M3").Id);
            // With several ¶-separated parts the name still ends at the first one, giving HEA.
            var twice = job.CreateSymbolObject(project.PlaceSymbol(sheet, motor, "HEA", typeName: "HEA¶200¶S235").Id);

            Assert.Equal(("M3", "HEA"), (plain.SymbolTypeName, twice.SymbolTypeName));
        }

        [Fact]
        public void TextsOfASymbolByType()
        {
            var placed = project.PlaceSymbol(sheet, motor, "M3");
            project.AddText(placed, "-M1", 1);
            project.AddText(placed, "4 kW", 2);
            project.AddText(placed, "+MCC", 1);
            var symbol = job.CreateSymbolObject(placed.Id);

            Assert.Equal(3, symbol.GetTextsCount());
            // The type filter returns both type 1 texts in insertion order, the single type 2
            // text, and nothing for an unused type, while the count covers all three.
            Assert.Equal(new[] { "-M1", "+MCC" }, symbol.GetTexts(job.CreateTextObject(), 1).Select(t => t.Text));
            Assert.Equal(new[] { "4 kW" }, symbol.GetTexts(job.CreateTextObject(), 2).Select(t => t.Text));
            Assert.Empty(symbol.GetTexts(job.CreateTextObject(), 9));
        }

        [Fact]
        public void UnplacedSymbolHasNoLocationOrSheet()
        {
            // Passing null as the sheet leaves the symbol unplaced, so the location and the sheet
            // read as null instead of throwing.
            var symbol = job.CreateSymbolObject(project.PlaceSymbol(null, motor, "M3").Id);

            Assert.False(symbol.IsPlaced());
            Assert.Null(symbol.GetSchemaLocationStruct());
            Assert.Null(symbol.GetSheet(job.CreateSheetObject()));
        }
    }
}
