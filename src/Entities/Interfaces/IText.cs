/*
 * Contract for a wrapper around an e3.e3Text with identity, schema location and colour, exposing
 * its text, visibility, hyperlink and type ids. Alignment, style and mode use StringAlignment,
 * FontStyle and TextModeEnum through Get/Set pairs, and SetHyperlinkAddressByGID sets the
 * hyperlink from a GID.
 */
using E3series.Simplify.Entities.Base.Interfaces;
using E3series.Simplify.Extensions.Entities.Enums;

using System;
using System.Drawing;

using e3;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IText : IComObjectProvider<e3.e3Text>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3SchemaLocation, IColour
    {
        int Type { get; }
        string Text { get; set; }
        bool Visible { get; set; }
        string HyperlinkAddress { get; set; }
        int TypeId { get; }
        void SetAlignment(StringAlignment horisontalAlignment);
        StringAlignment GetAlignment();
        void SetStyle(FontStyle style);
        FontStyle GetStyle();
        void SetMode(TextModeEnum mode);
        TextModeEnum GetMode();
        void SetHyperlinkAddressByGID(string gid);
    }
}
