/*
 * Contract for a wrapper around an e3.e3Sheet, covering its areas, format, state flags and
 * contents. Create builds a sheet from a name and format, Delete reports its outcome as a
 * SheetDeleteResult, and CheckOut returns a CheckOutResult with ReadAndWrite mode by default.
 * Texts, hyperlink texts, graphs and symbols on the sheet are enumerated through iterator objects
 * of the matching type.
 */
using System;
using System.Collections.Generic;

namespace E3series.Simplify.Entities.Interfaces
{
    using E3series.Simplify.Entities.Base.Interfaces;
    using E3series.Simplify.Entities.Enums;
    using E3series.Simplify.Extensions.Entities.Structs;

    public interface ISheet : IComObjectProvider<e3.e3Sheet>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Assigned, IE3Named, IE3Attributed
    {
        RectangleStruct GetDrawingArea();
        RectangleStruct GetWorkingArea();
        int EmbeddedSheetId { get; }
        string Format { get; set; }
        bool IsReadOnly { get; }
        bool IsOffline { get; }
        string Owner { get; }
        bool IsClipboardPart { get; }
        bool IsEmbedded { get; }
        int GetSymbolCount();
        int GetGraphCount();
        int GetNetSegmentCount();
        int JumpThisToEmbeddedSheet();
        bool SetFormat(string format);
        /// <summary>
        /// position, before and modi are optional, defaulting to 0, false and 0.
        /// </summary>
        bool Create(string name, string format, int position = 0, bool before = false, int modi = 0);
        SheetDeleteResult Delete();
        void Show();
        void Hide();
        bool IsVisible();
        int GetParentSheetId();
        CheckOutResult CheckOut(CheckOutMode mode = CheckOutMode.ReadAndWrite);

        IEnumerable<E3series.Simplify.Entities.Interfaces.IText> GetTexts(E3series.Simplify.Entities.Interfaces.IText iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IText> GetHyperlinkTexts(E3series.Simplify.Entities.Interfaces.IText iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.IGraph> GetGraphs(E3series.Simplify.Entities.Interfaces.IGraph iterator);
        IEnumerable<E3series.Simplify.Entities.Interfaces.ISymbol> GetSymbols(E3series.Simplify.Entities.Interfaces.ISymbol iterator); 
    }
}
