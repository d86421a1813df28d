/*
 * Wraps an E3 sheet COM object, obtained through the owning job, behind the ISheet interface. One
 * instance points at one sheet at a time: setting Id or calling SetId or Create moves the same
 * wrapper, and every other member then reads or changes the newly selected sheet. Global ids are
 * turned into numeric ids and back through the parent job. COM integer flags become booleans by
 * comparing with 1 or 0, and COM id lists are handed to a caller-supplied iterator to enumerate as
 * entity wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Enums;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    public class E3Sheet : ComWrapper, ISheet
    {
        /// <summary>
        /// The sheet COM object comes from the job's COM object through the factory delegate passed
        /// to the base class.
        /// </summary>
        public E3Sheet(E3Job job) : base(job, () => job.ComObject.CreateSheetObject()) { }

        public e3.e3Sheet ComObject => UntypedComObject as e3.e3Sheet;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        /// <summary>
        /// The parent must be an IJob, or the cast throws InvalidCastException; the global id is
        /// resolved to a numeric id before moving to that sheet.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Name Item

        public string Name
        {
            get => GetName();
            set => SetName(value);
        }

        public string GetName() => ComObject.GetName();

        public bool SetName(string name)
        {
            ComObject.SetName(name);
            // Success is judged by reading the name back, so a name the COM object alters or
            // rejects yields false.
            return GetName() == name;
        }

        #endregion

        #region Assignment Item

        public string Location
        {
            get => GetLocation();
            set => SetLocation(value);
        }

        public string Assignment
        {
            get => GetAssignment();
            set => SetAssignment(value);
        }

        public string GetLocation() => ComObject.GetLocation();

        public string GetAssignment() => ComObject.GetAssignment();

        public int SetLocation(string location) => ComObject.SetLocation(location);

        public int SetAssignment(string assignment) => ComObject.SetAssignment(assignment);

        #endregion

        #region Sheet Item

        /// <summary>
        /// The rectangle holds the lower-left corner plus a width and height taken as absolute
        /// corner differences: lower-left (10, 20) and upper-right (410, 297) give width 400 and
        /// height 277.
        /// </summary>
        public RectangleStruct GetDrawingArea() => ComObject.GetDrawingArea();

        public RectangleStruct GetWorkingArea() => ComObject.GetWorkingArea();

        /// <summary>
        /// Only the first embedded sheet id reported by the COM object is used; with no embedded
        /// sheets the value is 0.
        /// </summary>
        public int EmbeddedSheetId => ComObject.GetEmbeddedSheetId();

        public string Format
        {
            get => ComObject.GetFormat();
            set => SetFormat(value);
        }

        public bool IsReadOnly => ComObject.IsReadOnly() == 1;

        public bool IsOffline => ComObject.IsOffline() == 1;

        public string Owner => ComObject.GetOwner();

        public bool IsClipboardPart => ComObject.IsClipboardPart() == 1;

        /// <summary>
        /// True when the sheet is embedded in a parent sheet
        /// </summary>
        public bool IsEmbedded => GetParentSheetId() != 0;

        public int GetSymbolCount() => ComObject.GetSymbolCount();

        public int GetGraphCount() => ComObject.GetGraphCount();

        public int GetNetSegmentCount() => ComObject.GetNetSegmentCount();

        /// <summary>
        /// Moves this sheet object to its embedded sheet
        /// </summary>
        public int JumpThisToEmbeddedSheet() => SetId(EmbeddedSheetId);

        public bool SetFormat(string format) => ComObject.SetFormat(format) != 0;

        /// <summary>
        /// Creates a sheet and moves this object to it
        /// </summary>
        public bool Create(string name, string format, int position = 0, bool before = false, int modi = 0)
            => ComObject.Create(modi, name, format, position, before ? 1 : 0) != 0;

        public SheetDeleteResult Delete() => (SheetDeleteResult)ComObject.Delete();

        public void Show() => ComObject.Display();

        public void Hide() => ComObject.Remove();

        public bool IsVisible() => ComObject.Visible() == 1;

        public int GetParentSheetId() => ComObject.GetParentSheetId();

        /// <summary>
        /// Type.Missing stands for the omitted optional sheet id argument, which the COM call takes
        /// by reference and so must be a variable; the integer result is cast to CheckOutResult.
        /// </summary>
        public CheckOutResult CheckOut(CheckOutMode mode = CheckOutMode.ReadAndWrite)
        {
            object sheetIds = Type.Missing;
            return (CheckOutResult)ComObject.CheckOut((int)mode, ref sheetIds);
        }

        /// <summary>
        /// Each COM list method is handed to the supplied iterator's GetEnumerable; the text, graph
        /// and symbol list extensions return an empty list when the matching count is zero, and the
        /// hyperlink list also checks the text count.
        /// </summary>
        public IEnumerable<IText> GetTexts(IText iterator) => iterator.GetEnumerable(ComObject.GetTextIdsList);

        public IEnumerable<IText> GetHyperlinkTexts(IText iterator) => iterator.GetEnumerable(ComObject.GetHyperlinkTextIdsList);

        public IEnumerable<IGraph> GetGraphs(IGraph iterator) => iterator.GetEnumerable(ComObject.GetGraphIdsList);

        public IEnumerable<ISymbol> GetSymbols(ISymbol iterator) => iterator.GetEnumerable(ComObject.GetSymbolIdsList);

        #endregion

        #region Attribute Item

        public bool HasAttribute(string attributeName) => ComObject.HasAttribute(attributeName) == 1;

        public string GetAttributeValue(string attributeName) => ComObject.GetAttributeValue(attributeName);

        public int SetAttributeValue(string attributeName, string attributeValue) =>
            ComObject.SetAttributeValue(attributeName, attributeValue);

        public IEnumerable<int> GetAttributeIds() => ComObject.GetAttributeIdsList();

        /// <summary>
        /// GetAttributeIds is passed as a method group, so the ids come from the extension that
        /// returns an empty list when the sheet has no attributes.
        /// </summary>
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator) => iterator.GetEnumerable(GetAttributeIds);

        /// <summary>
        /// Keeps attributes whose InternalName or Name equals the given name, using ordinal,
        /// case-sensitive comparison.
        /// </summary>
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName) =>
            GetAttributes(iterator)
                .Where(a => string.Equals(a.InternalName, attributeName) ||
                            string.Equals(a.Name, attributeName));

        /// <summary>
        /// Empty and "0" read as false and "1" as true; any other value, for example "yes" or a
        /// null string, throws InvalidCastException.
        /// </summary>
        public bool GetAttributeValueBool(string attributeName)
        {
            switch (GetAttributeValue(attributeName))
            {
                case "":
                case "0":
                    return false;
                case "1":
                    return true;
                default:
                    throw new InvalidCastException("Invalid attribute value");
            }
        }

        /// <summary>
        /// Writes the same "1"/"0" encoding that GetAttributeValueBool reads back.
        /// </summary>
        public int SetAttributeValueBool(string attributeName, bool attributeValue)
        {
            return SetAttributeValue(attributeName, attributeValue ? "1" : "0");
        }

        public int DeleteAttribute(string attributeName) => ComObject.DeleteAttribute(attributeName);

        #endregion
    }
}
