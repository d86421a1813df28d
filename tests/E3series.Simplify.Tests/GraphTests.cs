/*
 * Checks creating and editing texts and graphics through the job's sheet, text and graph wrappers
 * on one sheet of a newly opened project. Items are created through the wrappers, then verified
 * through the model's stored values via project.Find or through new wrappers. The CreateText tests
 * trace how a string is wrapped into lines at font height 5. They also trace how each line is
 * placed inside a rectangle by horizontal and vertical alignment, both unrotated and at 90
 * degrees.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class GraphTests
    {
        /// <summary>
        /// The wrap tests expect this text to break into these two lines at the 5-unit font.
        /// </summary>
        private const string Wrapped = "Main pump of the station";
        private static readonly string[] Lines = { "Main pump of ", "the station" };
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;
        private readonly E3Object sheet;
        private readonly ISheet sheetObject;
        private readonly Font font = new Font("DejaVu Sans", 5);

        public GraphTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            job = new E3Application(e3).CreateJobObject();
            sheet = project.AddSheet("1");
            sheetObject = job.CreateSheetObject(sheet.Id);
        }

        /// <summary>
        /// Reads a text's schema position rounded to three decimals, so floating-point noise from
        /// the layout arithmetic cannot break the exact tuple comparisons.
        /// </summary>
        private (double, double) Position(int textId)
        {
            var location = job.CreateTextObject(textId).GetSchemaLocationStruct().Value;
            return (Math.Round(location.X, 3), Math.Round(location.Y, 3));
        }

        [Fact]
        public void Texts()
        {
            var device = project.AddDevice("-M1");
            project.AddText(sheet, "Pump P1", 5, 30, 40).Set("TypeId", 12).Set("Colour", 3).Set("Grid", "/1.B2");

            var text = sheetObject.GetTexts(job.CreateTextObject()).Single();
            // Type 5 comes from AddText's argument, and Visible is expected to be true by default.
            Assert.Equal(("Pump P1", 5, 12, 3, true), (text.Text, text.Type, text.TypeId, text.Colour, text.Visible));
            var location = text.GetSchemaLocationStruct().Value;
            Assert.Equal((30.0, 40.0, "/1.B2", "1"), (location.X, location.Y, location.Grid, text.GetSheet(job.CreateSheetObject()).Name));

            text.Text = "Pump P2";
            text.Visible = false;
            text.HyperlinkAddress = "https://example.com/p2";
            Assert.Equal("https://example.com/p2", text.HyperlinkAddress);
            // Setting the hyperlink by GID replaces the address set above, so the later read
            // returns the device's GID.
            text.SetHyperlinkAddressByGID(device.Gid);
            text.SetAlignment(StringAlignment.Far);
            text.SetStyle(FontStyle.Bold | FontStyle.Italic);
            text.SetMode(TextModeEnum.Narrow);
            text.Colour = 4;
            Assert.Equal(new object[] { "Pump P2", false, device.Gid, StringAlignment.Far, FontStyle.Bold | FontStyle.Italic, TextModeEnum.Narrow, 4 },
                new object[] { text.Text, text.Visible, text.HyperlinkAddress, text.GetAlignment(), text.GetStyle(), text.GetMode(), text.Colour });
            // The model stores its own alignment code, 3 for Far, not the enum's numeric value 2.
            Assert.Equal(3, project.Find(text.Id).Get<int>("Alignment"));
        }

        [Fact]
        public void Graphics()
        {
            // The project's graph width is what SetLineWidth reports back as the previous width.
            project.Set("GraphWidth", 0.25);
            var graph = job.CreateGraphObject();

            int line = graph.CreateLine(sheetObject, 0, 0, 100, 0);
            Assert.Equal(0.25, graph.SetLineWidth(0.5));
            // Colour and line width apply to the graph the object currently refers to, the line,
            // which the asserts below read back.
            graph.Colour = 3;
            int circle = graph.CreateCircle(sheetObject, 50, 50, 10);
            // RectangleStruct reads as x, y, width and height: the stored points 10, 60, 110, 20
            // are corners at x 10 and 110 and y 20 and 60.
            graph.CreateRectangle(sheetObject, new RectangleStruct(10, 20, 100, 40));
            graph.SetHatchPattern(2, 45, 135);
            // Captured before the group and text are created, while graph.Id still refers to the
            // rectangle.
            var rectangle = project.Find(graph.Id);
            int group = graph.CreateGroup(new List<int> { line, circle });
            var made = graph.CreateText(sheetObject, job.CreateTextObject(), new RectangleStruct(10, 20, 40, 40), "Pump",
                                        new Font("DejaVu Sans", 5, FontStyle.Bold), TextModeEnum.Wide);

            Assert.Equal((0.5, 3), (project.Find(line).Get<double>("LineWidth"), job.CreateGraphObject(line).Colour));
            Assert.Equal(new[] { 10.0, 60, 110, 20 }, rectangle.Get<double[]>("Points"));
            Assert.Equal(2, rectangle.Get<int>("HatchPattern"));
            Assert.Equal(new[] { 45.0, 135 }, rectangle.Get<double[]>("HatchAngles"));
            Assert.Equal(new[] { line, circle }, project.Find(group).Link("Graphs"));
            // The group is not expected in the sheet's list; only the line, circle, rectangle and
            // text appear, in creation order.
            Assert.Equal(new[] { GraphType.Line, GraphType.Circle, GraphType.Rectangle, GraphType.Text },
                sheetObject.GetGraphs(job.CreateGraphObject()).Select(g => g.Type));

            var text = job.CreateTextObject(made.Single());
            // A single line centred by default: x is the middle of 10 to 50, and y is the middle
            // 40 less half the height 5, giving 37.5.
            Assert.Equal(("Pump", (30.0, 37.5)), (text.Text, Position(text.Id)));
            Assert.Equal((StringAlignment.Center, FontStyle.Bold, TextModeEnum.Wide), (text.GetAlignment(), text.GetStyle(), text.GetMode()));
            Assert.Equal((5.0, "DejaVu Sans"), (project.Find(text.Id).Get<double>("Height"), project.Find(text.Id).Get<string>("FontName")));
        }

        [Fact]
        public void CreateTextWrapsTheLinesAndPlacesThemByTheAlignments()
        {
            var graph = job.CreateGraphObject();
            var rectangle = new RectangleStruct(10, 20, 40, 40);

            // (alignment, x, y of the first line): lines are 5 + 0.3 * 5 apart
            foreach (var (alignment, x, y) in new[] { (StringAlignment.Near, 10.0, 55.0), (StringAlignment.Center, 30.0, 40.75), (StringAlignment.Far, 50.0, 26.5) })
            {
                // With x 10 to 50 and y 20 to 60, Near puts the first line at x 10, one height
                // below the top (60 − 5 = 55). Far puts the second line on the bottom edge, so the
                // first is at 20 + 6.5 = 26.5. Center gives 40 + 6.5 / 2 − 5 / 2 = 40.75.
                var ids = graph.CreateText(sheetObject, job.CreateTextObject(), rectangle, Wrapped, font, TextModeEnum.Normal, alignment, alignment);

                Assert.Equal(Lines, ids.Select(id => job.CreateTextObject(id).Text));
                Assert.Equal(new[] { (x, y), (x, y - 6.5) }, ids.Select(Position));
                Assert.All(ids, id => Assert.Equal(alignment, job.CreateTextObject(id).GetAlignment()));
            }
        }

        [Fact]
        public void CreateTextRotatedStacksTheLinesToTheRight()
        {
            var graph = job.CreateGraphObject();
            var rectangle = new RectangleStruct(10, 20, 60, 40);

            foreach (var (alignment, x, y) in new[] { (StringAlignment.Near, 15.0, 20.0), (StringAlignment.Center, 39.25, 40.0), (StringAlignment.Far, 63.5, 60.0) })
            {
                // Rotated lines stack to the right. With x 10 to 70 and y 20 to 60, Near sets the
                // first line one height in from the left (x 15) at the bottom (y 20). Far ends the
                // second line on the right edge, so the first is at 70 − 6.5 = 63.5, at the top (y
                // 60). Center gives 40 − 3.25 + 2.5 = 39.25 at y 40.
                var ids = graph.CreateTextRotated(sheetObject, job.CreateTextObject(), rectangle, Wrapped, font, TextModeEnum.Normal, alignment, alignment);

                Assert.Equal(Lines, ids.Select(id => job.CreateTextObject(id).Text));
                Assert.Equal(new[] { (x, y), (x + 6.5, y) }, ids.Select(Position));
                Assert.All(ids, id => Assert.Equal(90.0, project.Find(id).Get<double>("Rotation")));
            }
        }
    }
}
