/*
 * Wraps an E3 text COM object, obtained through the owning job, behind the IText interface.
 * Setting Id moves the instance to another text, and the properties then forward to that text's
 * COM object. Integer COM values are converted into .NET enums and booleans, with alignment
 * shifted by one between StringAlignment and the E3 numbering.
 */
using System.Drawing;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Enums;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    public class E3Text : ComWrapper, IText
    {
        public E3Text(E3Job job) : base(job, () => job.ComObject.CreateTextObject()) { }

        public e3.e3Text ComObject => UntypedComObject as e3.e3Text;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        /// <summary>
        /// The parent must be an IJob for the global id lookup; otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Text Item

        public int Type => ComObject.GetType();

        public int TypeId => ComObject.GetTypeId();

        public string Text
        {
            get => ComObject.GetText();
            set => ComObject.SetText(value);
        }

        public bool Visible
        {
            // Only a COM value of 1 reads as visible; setting true writes 1 and false writes 0.
            get => ComObject.GetVisibility() == 1;
            set => ComObject.SetVisibility(value ? 1 : 0);
        }

        public string HyperlinkAddress
        {
            get => ComObject.GetHyperlinkAddress();
            set => ComObject.SetHyperlinkAddress(value);
        }

        public void SetHyperlinkAddressByGID(string gid) => ComObject.SetHyperlinkAddressByGID(gid);

        /// <summary>
        /// E3 numbers the alignments from 1 (left, center, right)
        /// </summary>
        public void SetAlignment(StringAlignment horisontalAlignment) => ComObject.SetAlignment((int)horisontalAlignment + 1);

        /// <summary>
        /// Reverses the shift: an E3 value of 2 becomes StringAlignment.Center (1).
        /// </summary>
        public StringAlignment GetAlignment() => (StringAlignment)(ComObject.GetAlignment() - 1);

        /// <summary>
        /// FontStyle flags pass as their integer value, so combined styles such as Bold | Italic
        /// reach the COM object as one number, 3.
        /// </summary>
        public void SetStyle(FontStyle style) => ComObject.SetStyle((int)style);

        public FontStyle GetStyle() => (FontStyle)ComObject.GetStyle();

        public void SetMode(TextModeEnum mode) => ComObject.SetMode((int)mode);

        public TextModeEnum GetMode() => (TextModeEnum)ComObject.GetMode();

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

        #region Specific Methods

        /// <summary>
        /// Null when the COM schema location call returns 0; otherwise holds the x, y and grid
        /// values.
        /// </summary>
        public SchemaLocationStruct? GetSchemaLocationStruct() => ComObject.GetSchemaLocationStruct();

        /// <summary>
        /// True when the schema location call reports a nonzero sheet id.
        /// </summary>
        public bool IsPlaced() => ComObject.IsPlaced();

        /// <summary>
        /// Moves the supplied iterator onto the sheet that holds this text and returns it, or null
        /// when its SetId returns 0; the iterator is repositioned in both cases.
        /// </summary>
        public ISheet GetSheet(ISheet iterator) => iterator.SetId(ComObject.GetSheetId()) != 0 ? iterator : null;

        #endregion
    }
}
