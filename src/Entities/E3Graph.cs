/*
 * Draws on sheets through a graph object that the owning job's COM object creates: rectangles,
 * lines, circles, single texts and word-wrapped text blocks, plus grouping, hatch, line width and
 * colour. The text-block methods wrap a string to fit a rectangle and work out a starting point
 * from the two alignments. They then create one text item per line, moving each line by the font
 * size plus interval times the font size. After each item is created, the graph's text height and
 * font name are corrected, and the caller's IText wrapper is pointed at the new item to set its
 * alignment, style and mode. The created ids are returned, for example for CreateGroup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using e3;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    public class E3Graph : ComWrapper, 
        IGraph
    {
        public E3Graph(E3Job job) : base(job, () => { return job.ComObject.CreateGraphObject(); }) { }

        public e3Graph ComObject => UntypedComObject as e3Graph;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        #endregion

        #region GID Item

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Graph Item

        public int CreateGroup(IList<int> ids)
        {
            // The COM call takes its argument by reference as an object, so the list is first
            // converted with ToE3Array.
            object groupIds = ids.ToE3Array();
            return ComObject.CreateGroup(ref groupIds);
        }

        /// <summary>
        /// Casts the raw COM type code to GraphType; a code with no named member still casts
        /// without error.
        /// </summary>
        public GraphType Type => (GraphType) ComObject.GetType();

        public void CreateRectangle(int sheetId, RectangleStruct rectangle) =>
            ComObject.CreateRectangle(sheetId, rectangle.Left, rectangle.Top, 
                                                     rectangle.Right, rectangle.Bottom);
        
        public void CreateRectangle(ISheet sheet, RectangleStruct rectangle) => 
            CreateRectangle(sheet.Id, rectangle);

        public int CreateText(int sheetId, string text, double x, double y) => 
            ComObject.CreateText(sheetId, text, x, y);

        public List<int> CreateText(ISheet sheet, IText text, RectangleStruct rectangle, 
            string str, Font font, TextModeEnum mode = TextModeEnum.Normal, 
            StringAlignment horisontalAlignment = StringAlignment.Center, 
            StringAlignment verticalAlignment = StringAlignment.Center, 
            bool isOnlyOneRow = false, float interval = 0.3f)
        {
            var textIds = new List<int>();
            // Lines are wrapped to the rectangle's width. With isOnlyOneRow the whole string is
            // one line, even if it is wider than the rectangle.
            var lines = isOnlyOneRow ? new List<string> { str } : str.WordWrap(font.Name, font.Size, (float)rectangle.Width, 
                true, mode, font.Style).ToList();
            // step is the extra gap between lines. With the default interval of 0.3 and size 10 it
            // is 3, so consecutive lines sit 13 apart.
            var step = interval * font.Size;
            var coordX = rectangle.Left;
            // Near keeps x at the left edge; Center and Far shift it by half the width or the full
            // width.
            switch (horisontalAlignment)
            {
                case StringAlignment.Center:
                    coordX += rectangle.Width/2;
                    break;
                case StringAlignment.Far:
                    coordX += rectangle.Width;
                    break;
            }
            double coordY = 0;
            switch (verticalAlignment)
            {
                case StringAlignment.Near:
                    coordY = rectangle.Top - font.Size;
                    break;
                // Example: Top 100, Height 40, three lines, size 10, step 3 gives 100 - 20 +
                // 0.5*10 + 2*3/2 = 88, so the lines land at 88, 75 and 62.
                case StringAlignment.Center:
                    coordY = rectangle.Top - rectangle.Height/2 + 
                        (lines.Count/2f - 1)*font.Size + (lines.Count - 1)*step/2;
                    break;
                // Starts (n-1) line pitches above Bottom so that the last line lands on Bottom.
                // For example, Bottom 60 with three lines of pitch 13 gives 86, 73 and 60.
                case StringAlignment.Far:
                    coordY = rectangle.Bottom + 
                        (lines.Count - 1)*(font.Size + step);
                    break;
            }
            foreach (var textStr in lines)
            {
                // Pointing the caller's wrapper at each new item lets the alignment, style and
                // mode calls below act on that line. Height and font are changed through the graph
                // only when they differ, with a tolerance of 0.01 on height.
                text.Id = CreateText(sheet.Id, textStr, coordX, coordY);
                textIds.Add(text.Id);
                if (Math.Abs(ComObject.GetTextHeight() - font.Size) > 0.01) 
                    ComObject.SetTextHeight(font.Size);
                if (ComObject.GetTextFontName() != font.Name)
                    ComObject.SetTextFontName(font.Name);
                if (text.GetAlignment() != horisontalAlignment)
                    text.SetAlignment(horisontalAlignment);
                if (text.GetStyle() != font.Style)
                    text.SetStyle(font.Style);
                if (text.GetMode() != mode)
                    text.SetMode(mode);
                // y decreases, so each following line is drawn below the previous one.
                coordY -= font.Size + step;
            }
            return textIds;
        }

        /// <summary>
        /// Rotated variant: the lines are wrapped to the rectangle's height, drawn at 90 degrees,
        /// and stacked left to right by increasing x. Here vertical alignment chooses x and
        /// horizontal alignment chooses y.
        /// </summary>
        public List<int> CreateText(int sheetId, IText text, RectangleStruct rectangle, 
            string str, Font font, TextModeEnum mode = TextModeEnum.Normal, 
            StringAlignment horisontalAlignment = StringAlignment.Center, 
            StringAlignment verticalAlignment = StringAlignment.Center, 
            bool isOnlyOneRow = false, float interval = 0.3f)
        {
            var textIds = new List<int>();
            var lines = isOnlyOneRow ? new List<string> { str } : str.WordWrap(font.Name, font.Size, (float)rectangle.Height, 
                true, mode, font.Style).ToList();
            var step = interval * font.Size;
            double coordX = 0;
            switch (verticalAlignment)
            {
                case StringAlignment.Near:
                    coordX = rectangle.Left + font.Size;
                    break;
                // Example: Left 0, Width 40, three lines, size 10, step 3 gives 20 - 5 - 3 = 12,
                // so the lines land at x = 12, 25 and 38.
                case StringAlignment.Center:
                    coordX = rectangle.Left + rectangle.Width / 2 -
                             (lines.Count / 2f - 1) * font.Size - (lines.Count - 1) * step / 2;
                    break;
                case StringAlignment.Far:
                    coordX = rectangle.Right - (lines.Count - 1) * (font.Size + step);
                    break;
            }
            // y starts at Top. Near moves it down by the full height, Center by half, and Far
            // leaves it at Top.
            double coordY = rectangle.Top;
            switch (horisontalAlignment)
            {
                case StringAlignment.Near:
                    coordY -= rectangle.Height; 
                    break;
                case StringAlignment.Center:
                    coordY -= rectangle.Height/2; 
                break;  
            }            
            foreach (var textStr in lines)
            {
                text.Id = ComObject.CreateRotatedText(sheetId, textStr, coordX, coordY, 90f);
                textIds.Add(text.Id);
                if (Math.Abs(ComObject.GetTextHeight() - font.Size) > 0.01) 
                    ComObject.SetTextHeight(font.Size);
                if (ComObject.GetTextFontName() != font.Name)
                    ComObject.SetTextFontName(font.Name);
                if (text.GetAlignment() != horisontalAlignment)
                    text.SetAlignment(horisontalAlignment);
                if (text.GetStyle() != font.Style)
                    text.SetStyle(font.Style);
                if (text.GetMode() != mode)
                    text.SetMode(mode);
                coordX += font.Size + step;
            }
            return textIds;
        }

        public List<int> CreateTextRotated(ISheet sheet, IText text, RectangleStruct rectangle, 
            string str, Font font, TextModeEnum mode = TextModeEnum.Normal, 
            StringAlignment horisontalAlignment = StringAlignment.Center, 
            StringAlignment verticalAlignment = StringAlignment.Center, 
            bool isOnlyOneRow = false, float interval = 0.3f)
        {
            // Forwards to the int-sheet CreateText overload, which is the one that produces the
            // rotated text.
            return CreateText(sheet.Id, text, rectangle, str, font, mode, horisontalAlignment, verticalAlignment, 
                isOnlyOneRow, interval);
        }

        public int CreateLine(ISheet sheet, double x1, double y1, double x2, double y2) => 
            CreateLine(sheet.Id, x1, y1, x2, y2);
        
        public int CreateLine(int sheetId, double x1, double y1, double x2, double y2) => 
            ComObject.CreateLine(sheetId, x1, y1, x2, y2);

        public int CreateCircle(ISheet sheet, double x, double y, double radius) => 
            CreateCircle(sheet.Id, x, y, radius);
        
        public int CreateCircle(int sheetId, double x, double y, double radius) => 
            ComObject.CreateCircle(sheetId, x, y, radius);
        
        public int SetHatchPattern(int newpat, double angle1, double angle2) => 
            ComObject.SetHatchPattern(newpat, angle1, angle2);
        
        /// <summary>
        /// Returns whatever the COM call returns, without checking it.
        /// </summary>
        public double SetLineWidth(double thickness) => ComObject.SetLineWidth(thickness);

        #endregion

        #region Colour Item

        public int Colour
        {
            get => GetColour();
            set => SetColour(value);
        }

        public int GetColour() => ComObject.GetColour();

        public void SetColour(int colourIndex) => ComObject.SetColour(colourIndex);

        #endregion
    }
}
