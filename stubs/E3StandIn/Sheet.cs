// Stands in for E3.series' sheet object (e3Sheet), on the in-memory model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace E3StandIn
{
    public class Sheet : StandInObject, e3.e3Sheet
    {
        public Sheet(E3Model model) : base(model, ObjectKind.Sheet)
        {
        }

        public string GetName() => Item?.Name ?? "";

        /// <summary>Renames the sheet; the old name</summary>
        public string SetName(string name)
        {
            var old = GetName();
            Change(() => Item.Name = name);
            return old;
        }

        public string GetLocation() => Item?.Get("Location", "") ?? "";
        public int SetLocation(string newloc) => Change(() => Item.Set("Location", newloc));
        public string GetAssignment() => Item?.Get("Assignment", "") ?? "";
        public int SetAssignment(string newass) => Change(() => Item.Set("Assignment", newass));
        public string GetFormat() => Item?.Get("Format", "") ?? "";

        /// <summary>Sets the format; an A format also sets the drawing and working areas</summary>
        public int SetFormat(string sym, string rot)
            => Change(() =>
            {
                Item.Set("Format", sym);
                if (DrawingSetup.Formats.TryGetValue(sym ?? "", out var size))
                {
                    Item.Set("DrawingArea", new[] { 0, 0, size[0], size[1] }).Set("WorkingArea", new[] { 10, 10, size[0] - 10, size[1] - 10 });
                }
            });

        /// <summary>
        /// Creates a sheet of the format, inserted after (before != 0: before) the top-level sheet of id position, appended when
        /// position is 0 or not a top-level sheet; moves to it and returns its id
        /// </summary>
        public int Create(int modi, string name, string symbol, int position, int before)
        {
            if (Project == null)
            {
                return 0;
            }
            var size = DrawingSetup.FormatSize(symbol);
            var sheet = DrawingSetup.NewSheet(Project, name, symbol, size[0], size[1]);
            var sheets = Project.Link("Sheets");
            int index = position == 0 ? -1 : sheets.IndexOf(position);
            sheets.Insert(index < 0 ? sheets.Count : before != 0 ? index : index + 1, sheet.Id);
            return MoveTo(sheet);
        }

        /// <summary>
        /// Deletes the sheet, its embedded sheets and what lies on them: 0; -1 when another user owns it in a multiuser project,
        /// -2 offline, -3 locked, -4 region, -5 read-only
        /// </summary>
        public int Delete()
        {
            var sheet = Item;
            if (sheet == null || (Project.IsMultiuser && OwnedByOther(sheet)))
            {
                return -1;
            }
            var refusal = new[] { "Offline", "Locked", "Region", "ReadOnly" }.Select((flag, i) => sheet.Get(flag, false) ? -2 - i : 0)
                                                                              .FirstOrDefault(result => result != 0);
            if (refusal != 0)
            {
                return refusal;
            }
            RemoveSheet(sheet);
            Current = 0;
            return 0;
        }

        /// <summary>Shows the sheet and makes it the active one</summary>
        public int Display()
            => Change(() =>
            {
                Item.Set("Visible", true);
                Project.ActiveSheetId = Item.Id;
            });

        /// <summary>Hides the sheet (it is no longer the active one)</summary>
        public int Remove()
            => Change(() =>
            {
                Item.Set("Visible", false);
                if (Project.ActiveSheetId == Item.Id)
                {
                    Project.ActiveSheetId = 0;
                }
            });

        public int Visible() => Item?.Get("Visible", false) == true ? 1 : 0;

        public int GetDrawingArea(ref object xmin, ref object ymin, ref object xmax, ref object ymax)
            => DrawingSetup.FillArea(Item?.Get<double[]>("DrawingArea"), 0, 0, ref xmin, ref ymin, ref xmax, ref ymax);

        public int GetWorkingArea(ref object xmin, ref object ymin, ref object xmax, ref object ymax)
            => DrawingSetup.FillArea(Item?.Get<double[]>("WorkingArea"), 0, 0, ref xmin, ref ymin, ref xmax, ref ymax);

        public int GetTextCount() => Related("Texts").Count();

        /// <summary>The sheet's texts, of that type when txttyp is not 0, matching the search string (wildcards * and ?)</summary>
        public int GetTextIds(ref object ids, int txttyp, string search_string = "")
        {
            var pattern = "^" + Regex.Escape(search_string ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return ToE3(Texts().Where(t => (txttyp == 0 || t.Get("Type", 0) == txttyp)
                                           && (string.IsNullOrEmpty(search_string) || Regex.IsMatch(t.Get("Text", ""), pattern)))
                               .Select(t => t.Id), out ids);
        }

        /// <summary>The sheet's texts that have a hyperlink address</summary>
        public int GetHyperlinkTextIds(ref object ids)
            => ToE3(Texts().Where(t => !string.IsNullOrEmpty(t.Get("HyperlinkAddress", ""))).Select(t => t.Id), out ids);

        public int GetSymbolCount() => Related("Symbols").Count();
        public int GetSymbolIds(ref object ids) => ToE3(Related("Symbols"), out ids);
        public int GetGraphCount() => Related("Graphs").Count();
        public int GetGraphIds(ref object ids) => ToE3(Related("Graphs"), out ids);
        public int GetNetSegmentCount() => Related("NetSegments").Count();
        public int GetEmbeddedSheetIds(ref object ids) => ToE3(Related("EmbeddedSheets"), out ids);
        public int GetParentSheetId() => Item?.Get("ParentSheetId", 0) ?? 0;

        /// <summary>
        /// Checks out the sheet, or the sheets of the E3 array sheetids: -2 when another user owns one of them, -1 when one is not a
        /// sheet; else they are online, read-only when lock is 0, owned by this user when lock is not 0, and it returns 0
        /// </summary>
        public int CheckOut(int @lock, ref object sheetids)
        {
            var sheets = (sheetids is Array array ? array.Cast<object>().Skip(1).Select(id => Convert.ToInt32(id)) : new[] { Current })
                         .Select(id => Project?.Find(id, ObjectKind.Sheet)).ToList();
            if (sheets.Count == 0 || sheets.Contains(null))
            {
                return -1;
            }
            if (sheets.Any(OwnedByOther))
            {
                return -2;
            }
            foreach (var sheet in sheets)
            {
                sheet.Set("Offline", false).Set("ReadOnly", @lock == 0);
                if (@lock != 0)
                {
                    sheet.Set("Owner", Model.UserName);
                }
            }
            return 0;
        }

        public int IsOffline() => Item?.Get("Offline", false) == true ? 1 : 0;
        public int IsReadOnly() => Item?.Get("ReadOnly", false) == true ? 1 : 0;
        public string GetOwner() => Item?.Get("Owner", "") ?? "";
        public int IsClipboardPart() => Item?.Get("ClipboardPart", false) == true ? 1 : 0;

        private bool OwnedByOther(E3Object sheet) => sheet.Get("Owner", "") is string owner && owner != "" && owner != Model.UserName;

        private IEnumerable<E3Object> Texts() => Related("Texts").Select(id => Project.Find(id)).Where(t => t != null);

        /// <summary>
        /// Removes the sheet, its embedded sheets, the objects on it with their texts and attributes; pins placed on it are no longer placed
        /// </summary>
        private void RemoveSheet(E3Object sheet)
        {
            foreach (var embedded in sheet.Link("EmbeddedSheets").Select(id => Project.Find(id, ObjectKind.Sheet)).Where(s => s != null).ToList())
            {
                RemoveSheet(embedded);
            }
            var onSheet = Project.Objects.Values
                                 .Where(o => o.Kind != ObjectKind.Sheet && o.Kind != ObjectKind.Pin && o.Get("SheetId", 0) == sheet.Id)
                                 .Concat(new[] { "Symbols", "Texts", "Graphs", "NetSegments" }.SelectMany(sheet.Link).Select(id => Project.Find(id)))
                                 .Where(o => o != null).Distinct().ToList();
            foreach (var pin in Project.OfKind(ObjectKind.Pin).Where(p => p.Get("SheetId", 0) == sheet.Id))
            {
                pin.Set("SheetId", 0);
            }
            var removed = onSheet.SelectMany(o => o.Link("Texts").Concat(o.Link("Attributes")).Append(o.Id))
                                 .Concat(sheet.Link("Attributes")).Append(sheet.Id).Distinct().ToList();
            foreach (var id in removed)
            {
                Project.Remove(id);
            }
            if (Project.ActiveSheetId == sheet.Id)
            {
                Project.ActiveSheetId = 0;
            }
        }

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
