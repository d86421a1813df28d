/*
 * Wraps one attribute COM object of an E3 job, addressed by a numeric Id; every read and write
 * goes straight to that COM object at call time, so nothing is cached here. Global ids are
 * converted to numeric ids and back through Parent. The Display overloads that take an IText place
 * the attribute's text, then point the caller's text iterator at the new text and hand the same
 * iterator back. GetTextIds with an iterator turns the raw id list into IText items.
 */
using System;
using System.Collections.Generic;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;

namespace E3series.Simplify.Entities
{
    /// <summary>
    ///     Definition der Attribute
    /// </summary>
    public class E3Attribute : ComWrapper, IAttribute
    {
        /// <summary>
        /// The base class receives a factory delegate that asks the job's COM object to create an
        /// attribute object, rather than a ready object.
        /// </summary>
        public E3Attribute(E3Job job) : base(job, () => job.ComObject.CreateAttributeObject())
        {
        }

        /// <summary>
        /// Typed view of the base's untyped COM object; the 'as' cast gives null instead of
        /// throwing if the stored object is not an e3Attribute.
        /// </summary>
        public new e3.e3Attribute ComObject => UntypedComObject as e3.e3Attribute;

        /// <summary>
        /// Both accessors go to the COM object; the setter drops the int result of SetId, so
        /// callers who need that status must call SetId directly.
        /// </summary>
        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id)
        {
            return ComObject.SetId(id);
        }

        /// <summary>
        /// Resolves the global id to a numeric id through Parent, then selects that attribute
        /// exactly as SetId(int) does.
        /// </summary>
        public int SetId(string globalId)
        {
            return ComObject.SetId(Parent.GetIdOfGid(globalId));
        }

        public int GetId()
        {
            return ComObject.GetId();
        }

        /// <summary>
        /// Computed on each access from the current Id, so it follows any later change of Id.
        /// </summary>
        public string GlobalId => GetGlobalId();

        public string GetGlobalId()
        {
            return Parent.GetGidOfId(Id);
        }

        public string Name => GetName();

        public string GetName()
        {
            return ComObject.GetName();
        }

        public bool Delete()
        {
            // True only when the COM call returns exactly 1; any other return code counts as
            // failure.
            return ComObject.Delete() == 1;
        }

        public int DisplayAttribute(int id = 0)
        {
            return ComObject.DisplayAttribute(id);
        }

        public int DisplayValueAt(int sheetId, double x, double y, int bindId = 0)
        {
            return ComObject.DisplayValueAt(sheetId, x, y, bindId);
        }

        public string GetFormattedValue()
        {
            return ComObject.GetFormattedValue();
        }

        public string GetInternalName()
        {
            return ComObject.GetInternalName();
        }

        public IEnumerable<int> GetTextIds(int textType = 0, string searchString = "")
        {
            return ComObject.GetTextIdsList(textType, searchString);
        }

        public string GetValue()
        {
            return ComObject.GetValue();
        }

        public string GetInternalValue()
        {
            return ComObject.GetInternalValue();
        }

        public int SetValue(string value)
        {
            return ComObject.SetValue(value);
        }

        public int GetOwnerId()
        {
            return ComObject.GetOwnerId();
        }

        /// <summary>
        /// The new text's id is written into the caller's iterator, so the object passed in is
        /// changed and also returned for chaining.
        /// </summary>
        public IText DisplayAttribute(IText textIterator)
        {
            textIterator.Id = DisplayAttribute();
            return textIterator;
        }

        public IText DisplayAttribute(IText textIterator, ISheet sheet)
        {
            textIterator.Id = DisplayAttribute(sheet.Id);
            return textIterator;
        }

        public IText DisplayAttribute(IText textIterator, ISymbol symbol)
        {
            textIterator.Id = DisplayAttribute(symbol.Id);
            return textIterator;
        }

        /// <summary>
        /// With no symbol, 0 is passed as the bind id, which matches the default of the int
        /// overload.
        /// </summary>
        public IText DisplayValueAt(IText textIterator, ISheet sheet, double x, double y, ISymbol symbol = null)
        {
            textIterator.Id = DisplayValueAt(sheet.Id, x, y, symbol?.Id ?? 0);
            return textIterator;
        }

        #region Properties

        public string InternalName => GetInternalName();
        public string FormattedValue => GetFormattedValue();
        public int OwnerId => GetOwnerId();

        /// <summary>
        /// Reading gives the plain value, not FormattedValue or InternalValue; the setter drops
        /// SetValue's int result.
        /// </summary>
        public string Value
        {
            get => GetValue();
            set => SetValue(value);
        }

        #endregion

        /// <summary>
        /// GetEnumerable receives a delegate that calls GetTextIds with the same text type and
        /// search string.
        /// </summary>
        public IEnumerable<IText> GetTextIds(IText textIterator, int textType = 0, string searchString = "")
        {
            return textIterator.GetEnumerable(() => GetTextIds(textType, searchString));
        }
    }
}
