/*
 * Checks the sheet wrapper: reading a sheet's format, areas, texts, graphs, symbols and flags,
 * creating sheets at given positions, deleting them, and checking them out in multi-user mode.
 * Each fact fills the project with the E3StandIn helpers and then reads it through job.GetSheets
 * or job.CreateSheetObject(id). The wrapper holds a current sheet id, so calls such as
 * JumpThisToEmbeddedSheet and Create change which sheet the later property reads describe. The
 * delete and check-out facts set IsMultiuser on both the model and the project before they add any
 * sheets.
 */
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities;
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3StandIn;
using Xunit;

namespace E3series.Simplify.Tests
{
    public class SheetTests
    {
        private readonly Application e3 = new Application();
        private readonly E3Project project;
        private readonly IJob job;

        public SheetTests()
        {
            project = e3.Model.OpenProject("Pump station", "/projects/pump-station.e3s");
            job = new E3Application(e3).CreateJobObject();
        }

        /// <summary>
        /// Sheet names in the order GetSheets returns them, used to check where new sheets were
        /// inserted.
        /// </summary>
        private List<string> SheetNames() => job.GetSheets(job.CreateSheetObject()).Select(s => s.Name).ToList();

        private static List<int> Ids<T>(IEnumerable<T> items) where T : IE3IdentificatedReadonly => items.Select(i => i.Id).ToList();

        [Fact]
        public void Sheets()
        {
            // AddSheet without format arguments gives an A3 sheet, as the Format assertion below
            // expects.
            var cover = project.AddSheet("1").Set("Location", "+CAB").Set("Assignment", "=PUMP");
            var detail = project.AddEmbeddedSheet(cover, "1.1");
            var symbol = project.PlaceSymbol(cover, project.AddDevice("-M1"), "M3");
            project.AddText(cover, "Note");
            project.AddText(cover, "Manual").Set("HyperlinkAddress", "https://acme.example/manual");
            // The graph is created with the generic Add and linked to the sheet by hand, so
            // GetGraphs finds it through the sheet's Graphs link.
            var graph = project.Add(ObjectKind.Graph, "", cover.Id).Set("Type", 1).Set("SheetId", cover.Id);
            cover.Link("Graphs").Add(graph.Id);
            project.AddNetSegment(project.AddNet("N1"), cover);
            project.AddAttribute(cover, "Revision", "B");
            // Sheet 2 gets an explicit A4 size of 297 by 210 and every flag set, to contrast with
            // the defaults of sheet 1 asserted further down.
            project.AddSheet("2", "A4", 297, 210).Set("ReadOnly", true).Set("Offline", true).Set("Owner", "anna").Set("ClipboardPart", true);

            var sheet = job.GetSheets(job.CreateSheetObject()).First();
            Assert.Equal(new object[] { "1", "A3", "+CAB", "=PUMP", "B" }, new object[] { sheet.Name, sheet.Format, sheet.Location, sheet.Assignment, sheet.GetAttributeValue("Revision") });
            // The drawing area is the full A3 page, 0,0 to 420,297, and the working area is
            // expected to be inset by 10 on every side, 10,10 to 410,287; the values are cast to
            // int for the comparison.
            Assert.Equal(new[] { 0, 0, 420, 297, 10, 10, 410, 287 }, new[] { sheet.GetDrawingArea(), sheet.GetWorkingArea() }.SelectMany(a => new[] { a.Left, a.Bottom, a.Right, a.Top }).Select(v => (int)v));
            Assert.Equal(new[] { "Note", "Manual" }, sheet.GetTexts(job.CreateTextObject()).Select(t => t.Text));
            // Only the text that has a HyperlinkAddress set is returned by GetHyperlinkTexts.
            Assert.Equal(new[] { "Manual" }, sheet.GetHyperlinkTexts(job.CreateTextObject()).Select(t => t.Text));
            Assert.Equal(new[] { graph.Id }, Ids(sheet.GetGraphs(job.CreateGraphObject())));
            Assert.Equal(new[] { symbol.Id }, Ids(sheet.GetSymbols(job.CreateSymbolObject())));
            // The counts match the one placed symbol, the linked graph and the net segment added
            // on the cover sheet.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { sheet.GetSymbolCount(), sheet.GetGraphCount(), sheet.GetNetSegmentCount() });
            Assert.Equal(new object[] { detail.Id, false, false, false, "" }, new object[] { sheet.EmbeddedSheetId, sheet.IsEmbedded, sheet.IsReadOnly, sheet.IsOffline, sheet.Owner });

            // Changing the format to A2 is expected to widen the drawing area to 594.
            Assert.True(sheet.SetFormat("A2"));
            Assert.Equal(594, sheet.GetDrawingArea().Width);
            // Hide and Show are checked through IsVisible; afterwards the project's active sheet
            // is still the cover sheet.
            sheet.Hide();
            Assert.False(sheet.IsVisible());
            sheet.Show();
            Assert.True(sheet.IsVisible());
            Assert.Equal(cover.Id, project.ActiveSheetId);

            // Jumping returns the embedded sheet's id and repoints this wrapper at it, so Name,
            // IsEmbedded and the parent id below describe sheet 1.1.
            Assert.Equal(detail.Id, sheet.JumpThisToEmbeddedSheet());
            Assert.Equal(new object[] { "1.1", true, cover.Id }, new object[] { sheet.Name, sheet.IsEmbedded, sheet.GetParentSheetId() });

            var second = job.GetSheets(job.CreateSheetObject()).Last();
            Assert.Equal(new object[] { "2", true, true, "anna", true }, new object[] { second.Name, second.IsReadOnly, second.IsOffline, second.Owner, second.IsClipboardPart });
        }

        [Fact]
        public void CreateInsertsAfterOrBeforeThePositionAndMovesToTheNewSheet()
        {
            var first = project.AddSheet("1");
            project.AddSheet("3");
            var sheet = job.CreateSheetObject();

            // Create with a position inserts after that sheet by default and moves the wrapper to
            // the new sheet, so Name and Format read the new one; A4 gives a width of 297.
            Assert.True(sheet.Create("2", "A4", first.Id));
            Assert.Equal(new object[] { "2", "A4", 297.0 }, new object[] { sheet.Name, sheet.Format, sheet.GetDrawingArea().Width });
            // before: true inserts ahead of sheet 1, and omitting the position appends at the end,
            // which gives the order 0, 1, 2, 3, 4.
            Assert.True(sheet.Create("0", "A3", first.Id, before: true));
            Assert.True(sheet.Create("4", "A3"));
            Assert.Equal(new[] { "0", "1", "2", "3", "4" }, SheetNames());
        }

        [Fact]
        public void DeleteTellsWhyASheetStays()
        {
            e3.Model.IsMultiuser = project.IsMultiuser = true;
            // Each sheet carries one flag that blocks deletion: Offline, Locked, Region and
            // ReadOnly each map to their own result, and a sheet owned by another user maps to
            // ErrorWhenCheckingOut. The query is deferred, so the Delete calls run when
            // Assert.Equal enumerates it.
            var refusals = new[] { "Offline", "Locked", "Region", "ReadOnly" }.Select(flag => project.AddSheet(flag).Set(flag, true))
                .Append(project.AddSheet("Owned").Set("Owner", "anna"))
                .Select(s => job.CreateSheetObject(s.Id).Delete());
            Assert.Equal(new[] { SheetDeleteResult.IsOffline, SheetDeleteResult.IsLocked, SheetDeleteResult.IsRegion, SheetDeleteResult.IsReadonly, SheetDeleteResult.ErrorWhenCheckingOut }, refusals);

            var doomed = project.AddSheet("Doomed");
            var embedded = project.AddEmbeddedSheet(doomed, "Doomed.1");
            var symbol = project.PlaceSymbol(embedded, project.AddDevice("-M1"), "M3");
            // Deleting the parent also removes its embedded sheet and the symbol placed on that
            // sheet from the project, so Find returns null for both.
            Assert.Equal(SheetDeleteResult.Deleted, job.CreateSheetObject(doomed.Id).Delete());
            Assert.DoesNotContain("Doomed", SheetNames());
            Assert.Null(project.Find(embedded.Id));
            Assert.Null(project.Find(symbol.Id));
        }

        [Fact]
        public void CheckOutReadOnlyOrForWritingUnlessAnotherUserOwnsTheSheet()
        {
            e3.Model.IsMultiuser = project.IsMultiuser = true;
            var sheet = job.CreateSheetObject(project.AddSheet("1").Set("Offline", true).Id);

            // A read-only check-out brings the sheet online as read-only without setting an owner;
            // a second check-out in the default mode then makes it writable and owned by the
            // model's UserName.
            Assert.Equal(CheckOutResult.CheckedOut, sheet.CheckOut(CheckOutMode.ReadOnly));
            Assert.Equal(new object[] { false, true, "" }, new object[] { sheet.IsOffline, sheet.IsReadOnly, sheet.Owner });
            Assert.Equal(CheckOutResult.CheckedOut, sheet.CheckOut());
            Assert.Equal(new object[] { false, false, e3.Model.UserName }, new object[] { sheet.IsOffline, sheet.IsReadOnly, sheet.Owner });

            var owned = job.CreateSheetObject(project.AddSheet("2").Set("Offline", true).Set("Owner", "anna").Id);
            // A sheet owned by another user refuses check-out with IsLocked and stays offline.
            Assert.Equal(CheckOutResult.IsLocked, owned.CheckOut());
            Assert.True(owned.IsOffline);
        }
    }
}
