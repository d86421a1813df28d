/*
 * Contract for a wrapper around one e3.e3Attribute, giving its name, internal name, raw, internal
 * and formatted values and its owner id. Display and text lookups come in two forms: one taking
 * and returning plain int ids, and one working with IText, ISheet and ISymbol wrappers, where the
 * IText argument is the iterator for the result.
 */
using E3series.Simplify.Entities.Base.Interfaces;
using System;
using System.Collections.Generic;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface IAttribute : IComObjectProvider<e3.e3Attribute>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3NamedReadonly
    {
        bool Delete();
        int DisplayAttribute(int id = 0);
        int DisplayValueAt(int sheetId, double x, double y, int bindId = 0);

        string GetFormattedValue();
        string GetInternalName();
        IEnumerable<int> GetTextIds(int textType = 0, string searchString = "");
        string GetValue();
        string GetInternalValue();
        int SetValue(string value);
        int GetOwnerId();

        IText DisplayAttribute(IText textIterator);
        IText DisplayAttribute(IText textIterator, ISheet sheet);
        IText DisplayAttribute(IText textIterator, ISymbol symbol);
        IText DisplayValueAt(IText textIterator, ISheet sheet, double x, double y, ISymbol symbol = null);
        IEnumerable<IText> GetTextIds(IText textIterator, int textType = 0, string searchString = "");

        string InternalName { get; }
        string FormattedValue { get; }
        int OwnerId { get; }
        /// <summary>
        /// Value has a setter alongside SetValue, which also takes a string but returns an int.
        /// </summary>
        string Value { get; set; }
        
    }
}
