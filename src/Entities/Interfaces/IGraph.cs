/*
 * Contract for a wrapper around an e3.e3Graph that draws primitives on sheets: groups, texts,
 * rectangles, lines and circles, plus hatch pattern and line width settings. Most drawing methods
 * come in pairs, one taking a sheet id and one taking an ISheet wrapper. The richer CreateText
 * overloads lay out a string inside a RectangleStruct using a System.Drawing Font and
 * StringAlignment values, and return a list of ints rather than a single int.
 */
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;

using System;
using System.Collections.Generic;
using System.Drawing;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IGraph : IComObjectProvider<e3.e3Graph>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IColour
    {
        int CreateGroup(IList<int> ids);
        int CreateText(int sheetId, string text, double x, double y);    
        GraphType Type { get; }

        void CreateRectangle(int sheetId, RectangleStruct rectangle);
        void CreateRectangle(ISheet sheet, RectangleStruct rectangle);

        /// <summary>
        /// Defaults are Normal mode, centred horizontally and vertically, isOnlyOneRow false and an
        /// interval of 0.3.
        /// </summary>
        List<int> CreateText(ISheet sheet, IText text, RectangleStruct rectangle, string str, Font font, TextModeEnum mode = TextModeEnum.Normal, StringAlignment horisontalAlignment = StringAlignment.Center, StringAlignment verticalAlignment = StringAlignment.Center, bool isOnlyOneRow = false, float interval = 0.3f);
        List<int> CreateText(int sheetId, IText text, RectangleStruct rectangle, string str, Font font, TextModeEnum mode = TextModeEnum.Normal, StringAlignment horisontalAlignment = StringAlignment.Center, StringAlignment verticalAlignment = StringAlignment.Center, bool isOnlyOneRow = false, float interval = 0.3f);
        /// <summary>
        /// Same parameters and defaults as CreateText, but offered only with an ISheet, with no
        /// sheet-id overload.
        /// </summary>
        List<int> CreateTextRotated(ISheet sheet, IText text, RectangleStruct rectangle, string str, Font font, TextModeEnum mode = TextModeEnum.Normal, StringAlignment horisontalAlignment = StringAlignment.Center, StringAlignment verticalAlignment = StringAlignment.Center, bool isOnlyOneRow = false, float interval = 0.3f);

        int CreateLine(ISheet sheet, double x1, double y1, double x2, double y2);
        int CreateLine(int sheetId, double x1, double y1, double x2, double y2);
        int CreateCircle(ISheet sheet, double x, double y, double radius);
        int CreateCircle(int sheetId, double x, double y, double radius);

        int SetHatchPattern(int newpat, double angle1, double angle2);
        double SetLineWidth(double thickness);
    }
}
