using System.Collections.Generic;

namespace E3series.Simplify.Extensions.Entities
{
    using global::e3;
    using Structs;
    using System;
    using System.Linq;

    /// <summary>
    /// Class containing the extensions for the <see cref="ISheetInterface"/> class.
    /// </summary>
    public static class E3SheetExtensions
    {
        /// <summary>
        /// Gets the array of sheets text and return it as <see cref="IEnumerable{T}"/>
        /// </summary>
        /// <param name="sht">The sheet.</param>
        public static IEnumerable<int> GetTextIdsList(this ISheetInterface sht)
        {
            if (sht.GetTextCount() == 0)
            {
                return new int[0];
            }

            object text = null;

            // The 0 and empty-string arguments are fixed here and are not exposed to callers.
            sht.GetTextIds(ref text, 0, "");
            return text.ToIEnumerable();
        }

        /// <summary>
        /// Gets the hyperlink text ids list.
        /// </summary>
        /// <param name="sht">The SHT.</param>
        public static IEnumerable<int> GetHyperlinkTextIdsList(this ISheetInterface sht)
        {
            // The guard uses the overall text count, so GetHyperlinkTextIds is skipped only when
            // the sheet has no text at all.
            if (sht.GetTextCount() == 0)
            {
                return new int[0];
            }

            object hyperlinkIds = null;
            sht.GetHyperlinkTextIds(ref hyperlinkIds);
            return hyperlinkIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the working area.
        /// </summary>
        /// <param name="sht">The sheet.</param>
        public static RectangleStruct GetWorkingArea(this ISheetInterface sht)
        {
            object workingAreaLLX = null;
            object workingAreaLLY = null;
            object workingAreaURX = null;
            object workingAreaURY = null;

            sht.GetWorkingArea(ref workingAreaLLX, ref workingAreaLLY, ref workingAreaURX, ref workingAreaURY);
            // The origin is the lower-left corner as reported. Width and height are absolute
            // differences, so they stay positive even if the corners come back swapped. Example:
            // LL (10, 20) and UR (410, 297) give width 400 and height 277.
            return new RectangleStruct((double)workingAreaLLX, (double)workingAreaLLY, Math.Abs((double)workingAreaURX - (double)workingAreaLLX), Math.Abs((double)workingAreaURY - (double)workingAreaLLY));
        }

        /// <summary>
        /// Gets the drawing area.
        /// </summary>
        /// <param name="sht">The SHT.</param>
        public static RectangleStruct GetDrawingArea(this ISheetInterface sht)
        {
            object drawingAreaLLX = null;
            object drawingAreaLLY = null;
            object drawingAreaURX = null;
            object drawingAreaURY = null;

            sht.GetDrawingArea(ref drawingAreaLLX, ref drawingAreaLLY, ref drawingAreaURX, ref drawingAreaURY);
            // Same conversion as GetWorkingArea: the LL corner is the origin and absolute
            // differences give the size.
            return new RectangleStruct((double)drawingAreaLLX, (double)drawingAreaLLY, Math.Abs((double)drawingAreaURX - (double)drawingAreaLLX), Math.Abs((double)drawingAreaURY - (double)drawingAreaLLY));
        }

        /// <summary>
        /// Gets the embedded sheet id.
        /// </summary>
        /// <param name="sht">The SHT.</param>
        public static int GetEmbeddedSheetId(this ISheetInterface sht)
        {
            object sheetEmbededIds = null;
            sht.GetEmbeddedSheetIds(ref sheetEmbededIds);

            // Materialised once, so the count check and the index read see the same data.
            var idList = sheetEmbededIds.ToIEnumerable().ToList();
            // Only the first embedded sheet id is returned. It is 0 when there is none, and any
            // further ids are ignored.
            return idList.Count == 0 ? 0 : idList[0];
        }

        /// <summary>
        /// Gets the graph ids list.
        /// </summary>
        /// <param name="sht">The SHT.</param>
        public static IEnumerable<int> GetGraphIdsList(this ISheetInterface sht)
        {
            if (sht.GetGraphCount() == 0)
            {
                return new int[0];
            }

            object graphIds = null;
            sht.GetGraphIds(ref graphIds);
            return graphIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the sheet symbol ids list.
        /// </summary>
        /// <param name="sht">The SHT.</param>
        public static IEnumerable<int> GetSymbolIdsList(this ISheetInterface sht)
        {
            if (sht.GetSymbolCount() == 0)
            {
                return new int[0];
            }

            object symbolIds = null;
            sht.GetSymbolIds(ref symbolIds);
            return symbolIds.ToIEnumerable();
        }

        /// <summary>
        /// Gets the attribute ids list.
        /// </summary>
        /// <param name="sht">The SHT.</param>
        public static IEnumerable<int> GetAttributeIdsList(this ISheetInterface sht)
        {
            if (sht.GetAttributeCount() == 0)
            {
                return new int[0];
            }

            object attributesIds = null;
            // A null name asks GetAttributeIds for all attributes of the sheet.
            sht.GetAttributeIds(ref attributesIds, null);
            return attributesIds.ToIEnumerable();
        }
    }
}
