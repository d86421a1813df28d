/*
 * Checks the job wrapper that a new application hands out for the project opened in its model. It
 * covers project facts and settings, drawing defaults, content lists, selections in the project
 * and in trees, id and global id navigation, and exports. Each test sets state directly on the
 * model project, then reads or changes it only through the job and its factory methods. Where a
 * write is involved, it checks the model again. List methods take a newly created wrapper of the
 * matching kind and return wrappers in the library's order, which the helpers turn into names or
 * ids.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class JobTests
    {
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;

        public JobTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            job = new E3Application(e3).CreateJobObject();
        }

        private static List<string> Names<T>(IEnumerable<T> items) where T : IE3NamedReadonly => items.Select(i => i.Name).ToList();

        private static List<int> Ids<T>(IEnumerable<T> items) where T : IE3IdentificatedReadonly => items.Select(i => i.Id).ToList();

        [Fact]
        public void TheOpenProject()
        {
            // The job reports a multiuser project only when both the application and the project
            // are multiuser; the next test sets only the project flag and expects false.
            e3.Model.IsMultiuser = true;
            project.IsMultiuser = true;
            project.MultiuserPath = "//server/projects/pump";
            project.GridSize = 2.5;

            // Name and path come from the project the constructor opened.
            Assert.Equal("Pump station", job.Name);
            Assert.Equal("/projects/pump-station.e3s", job.GetPath());
            Assert.True(job.IsProjectLoaded());
            // Save returns true, and the model's Saved flag is expected to follow.
            Assert.True(job.Save());
            Assert.True(project.Saved);
            Assert.True(job.IsMultiuserProject());
            Assert.Equal("//server/projects/pump", job.GetMultiuserPath());
            Assert.Equal(2.5, job.GetGridSize());
            // SetSettingValue is expected to return null here, while the new value is still read
            // back.
            Assert.Null(job.SetSettingValue("Grid", 5));
            Assert.Equal(5, job.GetSettingValue("Grid"));
            // ExportToDB(true) is expected to report 1.
            Assert.Equal(1, job.ExportToDB(true));

            // The flag is written as an attribute, so Approved is read back as a bool and is
            // listed with the plain attributes.
            job.SetAttributeValueBool("Approved", true);
            job.SetAttributeValue("Customer", "ACME");
            Assert.True(job.GetAttributeValueBool("Approved"));
            Assert.True(job.HasAttribute("Customer"));
            Assert.Equal(new[] { "ACME" }, job.GetAttributes(job.CreateAttributeObject(), "Customer").Select(a => a.Value));
            // DeleteAttribute returns the count 1, leaving only Approved among the job's
            // attributes.
            Assert.Equal(1, job.DeleteAttribute("Customer"));
            Assert.Equal(new[] { "Approved" }, Names(job.GetAttributes(job.CreateAttributeObject())));
        }

        [Fact]
        public void MultiuserProjectNeedsAMultiuserApplication()
        {
            project.IsMultiuser = true;

            // Only the project flag is set here, so with the application not multiuser the result
            // stays false.
            Assert.False(job.IsMultiuserProject());
        }

        [Fact]
        public void DrawingDefaults()
        {
            // Each of these properties must round-trip through the model project unchanged.
            job.GraphTextFontName = "Arial";
            job.GraphTextStyle = FontStyle.Bold;
            job.GraphTextHeight = 3.5;
            job.GraphTextColour = 4;
            job.LineWidth = 2;
            job.LineStyle = 3;
            job.LineColour = 5;
            job.GraphWidth = 0.25;
            job.GraphColour = 6;
            job.GraphHatchColour = 7;
            job.GraphHatchStyle = 8;
            job.GraphHatchWidth = 0.5;
            job.DeviceNameSeparator = "-";
            job.AssignmentSeparator = "=";
            job.LocationSeparator = "+";
            job.DeviceNameSuffixSeparator = ".";
            job.AssignmentSuffixSeparator = ":";
            job.LocationSuffixSeparator = "/";

            Assert.Equal(new object[] { "Arial", FontStyle.Bold, 3.5, 4, 2.0, 3, 5, 0.25, 6, 7, 8, 0.5, "-", "=", "+", ".", ":", "/" },
                new object[] { job.GraphTextFontName, job.GraphTextStyle, job.GraphTextHeight, job.GraphTextColour, job.LineWidth, job.LineStyle, job.LineColour,
                    job.GraphWidth, job.GraphColour, job.GraphHatchColour, job.GraphHatchStyle, job.GraphHatchWidth, job.DeviceNameSeparator,
                    job.AssignmentSeparator, job.LocationSeparator, job.DeviceNameSuffixSeparator, job.AssignmentSuffixSeparator, job.LocationSuffixSeparator });
            // The font style is stored as its integer value under GraphTextStyle.
            Assert.Equal((int)FontStyle.Bold, project.Get<int>("GraphTextStyle"));
        }

        [Fact]
        public void ObsoleteFormsOfTheDrawingDefaultsUseTheTextStyleAndFont()
        {
            job.GraphTextStyle = FontStyle.Italic;
            // GraphStyle gets a separate value, so the test can show that the obsolete accessors
            // do not use it.
            project.Set("GraphStyle", 4);

#pragma warning disable CS0618
            // The obsolete getter returns the GraphTextStyle value, Italic, not the 4 held in
            // GraphStyle.
            Assert.Equal(FontStyle.Italic, job.GetGraphTextStyle());
            job.SetGraphTextStyle(FontStyle.Underline);
            // The obsolete setter leaves GraphStyle at 4 and, as the last assert shows, writes
            // GraphTextStyle instead.
            Assert.Equal(4, project.Get<int>("GraphStyle"));
            job.SetGraphTextFontName("Courier");
            Assert.Equal("Courier", job.GetGraphTextFontName());
#pragma warning restore CS0618
            Assert.Equal(FontStyle.Underline, job.GraphTextStyle);
        }

        [Fact]
        public void ProjectContent()
        {
            var cover = project.AddSheet("1");
            // The embedded sheet under the cover is listed only by GetAllSheets.
            project.AddEmbeddedSheet(cover, "1.1");
            project.AddSheet("2");
            var motor = project.AddDevice("-M1");
            var cable = project.AddDevice("-W1", "Cable");
            project.PlaceSymbol(cover, motor, "M3");
            project.AddComponent("MOTOR-4KW", "1");
            project.AddStructureNode(null, "=PUMP", "Function", true, true);

            // Top-level sheets only, while GetAllSheets adds the embedded 1.1 after its parent.
            Assert.Equal(new[] { "1", "2" }, Names(job.GetSheets(job.CreateSheetObject())));
            Assert.Equal(new[] { "1", "1.1", "2" }, Names(job.GetAllSheets(job.CreateSheetObject())));
            // The count matches the top-level list, not the one with the embedded sheet.
            Assert.Equal(2, job.GetSheetCount());
            Assert.Equal(new[] { "-M1", "-W1" }, Names(job.GetAllDevices(job.CreateDeviceObject())));
            // GetDevices leaves out the cable that GetAllDevices includes.
            Assert.Equal(new[] { "-M1" }, Names(job.GetDevices(job.CreateDeviceObject())));
            Assert.Equal(2, job.GetAllDeviceCount());
            // Symbols are checked by owner: the single symbol belongs to the motor.
            Assert.Equal(new[] { motor.Id }, Ids(job.GetSymbols(job.CreateSymbolObject())).Select(id => project.Find(id).OwnerId));
            Assert.Equal(new[] { "MOTOR-4KW" }, Names(job.GetAllComponents(job.CreateComponentObject())));
            Assert.Equal(new[] { "=PUMP" }, Names(job.GetStructureNodes(job.CreateStructureNodeObject())));
#pragma warning disable CS0618
            Assert.Equal(new[] { motor.Id, cable.Id }, job.GetAllDeviceIds());
            // Index 1 of the project's Sheets link is sheet 2, whose object was not kept; the
            // embedded sheet is not among the ids.
            Assert.Equal(new[] { cover.Id, project.Link("Sheets")[1] }, job.GetSheetIds());
            Assert.Single(job.GetSymbolIds());
            Assert.Single(job.GetAllComponentIds());
#pragma warning restore CS0618
        }

        [Fact]
        public void SelectionsAndTrees()
        {
            var first = project.AddSheet("1");
            var second = project.AddSheet("2");
            var motor = project.AddDevice("-M1");
            var terminal = project.AddDevice("-X1", "Terminal");
            var cable = project.AddDevice("-W1", "Cable");
            var symbol = project.PlaceSymbol(first, motor, "M3");
            var field = project.AddField("Frame");
            var text = project.AddText(first, "Note");
            var segment = project.AddNetSegment(project.AddNet("N1"), first);
            // Each named selection list is filled separately, so each job getter below reads
            // exactly one of them.
            project.Select("Devices", motor, cable);
            project.Select("Symbols", symbol, field);
            project.Select("Texts", text);
            project.Select("NetSegments", segment);
            project.Select("TreeSheets", second);
            project.Select("TreeSheetsByFolder", first, second);
            var tree = project.AddTree("Sheets");
            // Tree selections are kept on the tree itself and are read through the active tree
            // further down.
            project.SelectInTree(tree, "SelectedSheets", second);
            project.SelectInTree(tree, "SelectedSheetsByFolder", first, second);
            project.SelectInTree(tree, "SelectedAllDevices", motor);
            project.SelectInTree(tree, "SelectedAllDevicesByFolder", terminal);
            project.SelectInTree(tree, "SelectedTerminals", terminal);
            project.SelectInTree(tree, "SelectedCables", cable);
            // The active sheet, tree and sheet tree set here are what the getters at the end
            // return.
            project.ActiveSheetId = second.Id;
            project.ActiveTreeId = tree.Id;
            project.ActiveSheetTreeId = tree.Id;

            Assert.Equal(new[] { "-M1", "-W1" }, Names(job.GetSelectedAllDevices(job.CreateDeviceObject())));
            // The field counts as a selected symbol here, alongside the placed symbol.
            Assert.Equal(new[] { symbol.Id, field.Id }, Ids(job.GetSelectedSymbols(job.CreateSymbolObject())));
            Assert.Equal(2, job.GetSelectedSymbolCount());
            Assert.Equal(new[] { "Note" }, job.GetSelectedTexts(job.CreateTextObject()).Select(t => t.Text));
            Assert.Equal(new[] { segment.Id }, Ids(job.GetSelectedNetSegments(job.CreateNetSegmentObject())));
            Assert.Equal(new[] { "2" }, Names(job.GetTreeSelectedSheets(job.CreateSheetObject())));
            Assert.Equal(1, job.GetTreeSelectedSheetsCount());
            Assert.Equal(new[] { "1", "2" }, Names(job.GetTreeSelectedSheetsByFolder(job.CreateSheetObject())));
            Assert.Equal(2, job.GetTreeSelectedSheetsByFolderCount());
            // The active sheet id set on the model is read back by name.
            Assert.Equal("2", job.GetActiveSheet().Name);
            Assert.Equal(tree.Id, job.GetActiveSheetTree().Id);

            var activeTree = job.GetActiveTree();
            var device = job.CreateDeviceObject();
            var sheet = job.CreateSheetObject();
            Assert.Equal(new[] { "2" }, Names(activeTree.GetSelectedSheets(sheet)));
            Assert.Equal(new[] { "1", "2" }, Names(activeTree.GetSelectedSheetsByFolder(sheet)));
            // The ByFolderAndNot variants are expected to put the folder selection first, then the
            // plain one, dropping repeats: sheets 1 and 2, then 2, give 1 and 2.
            Assert.Equal(new[] { "1", "2" }, Names(activeTree.GetSelectedSheetsByFolderAndNot(sheet)));
            Assert.Equal(new[] { "-M1" }, Names(activeTree.GetSelectedAllDevices(device)));
            Assert.Equal(new[] { "-X1" }, Names(activeTree.GetSelectedAllDevicesByFolder(device)));
            // Folder devices come first, so -X1 precedes -M1.
            Assert.Equal(new[] { "-X1", "-M1" }, Names(activeTree.GetSelectedAllDevicesByFolderAndNot(device)));
            Assert.Equal(new[] { "-X1" }, Names(activeTree.GetSelectedTerminals(device)));
            Assert.Equal(new[] { "-W1" }, Names(activeTree.GetSelectedCables(device)));
        }

        [Fact]
        public void SelectedFieldsLeaveOutSymbolsThatAreNotFields()
        {
            var sheet = project.AddSheet("1");
            var symbol = project.PlaceSymbol(sheet, project.AddDevice("-M1"), "M3");
            var field = project.AddField("Frame");
            project.Select("Symbols", symbol, field);

            // Of the two selected symbols, only the field is returned; the placed symbol is left
            // out.
            Assert.Equal(new[] { "Frame" }, Names(job.GetSelectedFields(job.CreateFieldObject())));
        }

        [Fact]
        public void IdentityAndNavigation()
        {
            var sheet = project.AddSheet("1");
            var motor = project.AddDevice("-M1");
            var symbol = project.PlaceSymbol(sheet, motor, "M3");
            project.AddSheet("2");

            // Jumping to a symbol also makes its sheet active, as the model records.
            job.JumpToID(symbol.Id);
            Assert.Equal(symbol.Id, project.JumpedToId);
            Assert.Equal(sheet.Id, project.ActiveSheetId);
            // JumpTo takes a wrapper and jumps to its id.
            job.JumpTo(job.CreateDeviceObject(motor.Id));
            Assert.Equal(motor.Id, project.JumpedToId);

            Assert.Equal(motor.Gid, job.GetGidOfId(motor.Id));
            Assert.Equal(motor.Id, job.GetIdOfGid(motor.Gid));
            var device = job.CreateDeviceObject();
            // SetId given a GID returns the matching id and loads the device, whose GlobalId then
            // reads back as that GID.
            Assert.Equal(motor.Id, device.SetId(motor.Gid));
            Assert.Equal(motor.Gid, device.GlobalId);
            // The overload taking a wrapper uses the wrapper's current id.
            Assert.Equal(motor.Gid, job.GetGidOfId(device));

            // Maps each kind in this dictionary to a way of wrapping an id in the matching entity;
            // module port, dimension and external document are built with their constructors from
            // the concrete E3Job and given the id directly.
            var creators = new Dictionary<ObjectKind, System.Func<int, IE3IdentificatedGlobal>>
            {
                [ObjectKind.Sheet] = id => job.CreateSheetObject(id), [ObjectKind.Device] = id => job.CreateDeviceObject(id),
                [ObjectKind.Pin] = id => job.CreatePinObject(id), [ObjectKind.Component] = id => job.CreateComponentObject(id),
                [ObjectKind.Attribute] = id => job.CreateAttributeObject(id), [ObjectKind.Tree] = id => job.CreateTreeObject(id),
                [ObjectKind.Symbol] = id => job.CreateSymbolObject(id), [ObjectKind.Signal] = id => job.CreateSignalObject(id),
                [ObjectKind.Net] = id => job.CreateNetObject(id), [ObjectKind.NetSegment] = id => job.CreateNetSegmentObject(id),
                [ObjectKind.Field] = id => job.CreateFieldObject(id), [ObjectKind.Text] = id => job.CreateTextObject(id),
                [ObjectKind.Graph] = id => job.CreateGraphObject(id), [ObjectKind.StructureNode] = id => job.CreateStructureNodeObject(id),
                [ObjectKind.FunctionalPort] = id => job.CreateFunctionalPortObject(id), [ObjectKind.FunctionalUnit] = id => job.CreateFunctionalUnitObject(id),
                [ObjectKind.Group] = id => job.CreateGroupObject(id), [ObjectKind.Layer] = id => job.CreateLayerObject(id),
                [ObjectKind.Module] = id => job.CreateModuleObject(id), [ObjectKind.Option] = id => job.CreateOptionObject(id),
                [ObjectKind.Outline] = id => job.CreateOutlineObject(id), [ObjectKind.Slot] = id => job.CreateSlotObject(id),
                [ObjectKind.Supply] = id => job.CreateSupplyObject(id), [ObjectKind.Testpoint] = id => job.CreateTestpointObject(id),
                [ObjectKind.Variant] = id => job.CreateVariantObject(id), [ObjectKind.Board] = id => job.CreateBoardObject(id),
                [ObjectKind.Bundle] = id => job.CreateBundleObject(id), [ObjectKind.Connection] = id => job.CreateConnectionObject(id),
                [ObjectKind.ConnectLine] = id => job.CreateConnectLineObject(id),
                [ObjectKind.ModulePort] = id => { var port = new E3ModulePort((E3Job)job); port.Id = id; return port; },
                [ObjectKind.Dimension] = id => { var dimension = new E3Dimension((E3Job)job); dimension.Id = id; return dimension; },
                [ObjectKind.ExternalDocument] = id => { var document = new E3ExternalDocument((E3Job)job); document.Id = id; return document; },
            };
            foreach (var creator in creators)
            {
                // Each kind is added to the model under its own name; the wrapper built from its
                // id must report the model's id and GID.
                var item = project.Add(creator.Key, creator.Key.ToString());
                var entity = creator.Value(item.Id);
                Assert.Equal(item.Id, entity.Id);
                Assert.Equal(item.Gid, entity.GlobalId);
            }
        }

        [Fact]
        public void SetIdWithAnIdOfAnotherKindGivesNoObject()
        {
            var sheet = project.AddSheet("1");
            var device = job.CreateDeviceObject(project.AddDevice("-M1").Id);

            // A sheet id given to a device object yields 0 and clears the id the object held
            // before.
            Assert.Equal(0, device.SetId(sheet.Id));
            Assert.Equal(0, device.Id);
        }

        [Fact]
        public void Export()
        {
            var first = project.AddSheet("1");
            var second = project.AddSheet("2");
            project.PlaceSymbol(first, project.AddDevice("-M1"), "M3");
            var pdf = Path.Combine(Path.GetTempPath(), "export-test.pdf");
            var drawing = Path.Combine(Path.GetTempPath(), "export-test.e3p");
            var template = Path.Combine(Path.GetTempPath(), "structure-test.txt");
            // Each template line names a structure node kind and a name, separated by a semicolon.
            File.WriteAllLines(template, new[] { "Function;=PUMP", "Location;+MCC" });

            Assert.Equal(1, job.ExportPDF(pdf, new[] { first.Id, second.Id }, ExportPDFFlags.None));
            // The file is expected to hold one line for each exported sheet name, in the order of
            // the ids.
            Assert.Equal(new[] { "1", "2" }, File.ReadAllLines(pdf));
            Assert.True(job.ExportDrawing(drawing, new[] { second.Id }, ExportDrawingOptionsEnum.Default));
            // The drawing file holds a Sheet line with the id and name of each exported sheet.
            Assert.Equal(new[] { $"Sheet;{second.Id};2" }, File.ReadAllLines(drawing));
            // Sheet 1, which carries the placed symbol, gives two lines where sheet 2 gave one.
            Assert.Equal(2, job.ExportDrawingToStringLines(new[] { first.Id }, ExportDrawingOptionsEnum.Default).Count());
            Assert.True(job.LoadStructureTemplate(template));
            // Loading the template creates one structure node for each line, in file order.
            Assert.Equal(new[] { "=PUMP", "+MCC" }, Names(job.GetStructureNodes(job.CreateStructureNodeObject())));
            // A missing template file gives false rather than an exception.
            Assert.False(job.LoadStructureTemplate(template + ".missing"));
            // Exporting a drawing to a .pdf file name is expected to throw ArgumentException.
            Assert.Throws<System.ArgumentException>(() => job.ExportDrawing(pdf, new[] { first.Id }, ExportDrawingOptionsEnum.Default));
        }
    }
}
