/*
 * Wraps an E3 symbol object created from the job's COM object and forwards most calls to it. The
 * id members move the wrapper between symbols, with global ids mapped through the parent job.
 * Enumerations of texts, pins and attributes create no new wrappers: they move a caller-supplied
 * iterator across id lists via GetEnumerable, so each yielded element is that same iterator.
 * Boolean attributes are stored as the strings "1" and "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using E3series.Simplify.Entities.Base;
using E3series.Simplify.Entities.Extensions;
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities
{
    public class E3Symbol : ComWrapper, ISymbol
    {
        public E3Symbol(E3Job job) : base(job, () => job.ComObject.CreateSymbolObject()) { }

        public e3.e3Symbol ComObject => UntypedComObject as e3.e3Symbol;

        #region ID Item

        public int Id
        {
            get => GetId();
            set => SetId(value);
        }

        public int SetId(int id) => ComObject.SetId(id);

        /// <summary>
        /// The parent job maps the global id to an integer id, which then moves this wrapper just
        /// as SetId(int) does.
        /// </summary>
        public int SetId(string globalId) => ComObject.SetId(((IJob)Parent).GetIdOfGid(globalId));

        public int GetId() => ComObject.GetId();

        public string GlobalId => GetGlobalId();

        public string GetGlobalId() => ((IJob)Parent).GetGidOfId(Id);

        #endregion

        #region Symbol Item

        public RectangleStruct GetArea() => ComObject.GetArea();

        public RectangleStruct GetPlacedArea() => ComObject.GetPlacedArea();

        public IEnumerable<int> GetSchematicTypes() => ComObject.GetSchematicTypes();

        public string GetVersion() => ComObject.GetVersion();

        public string GetAttributeValueDatabase(string attributeName) => ComObject.GetDBAttributeValue(attributeName);

        /// <summary>
        /// Symbol type name without its characteristic
        /// </summary>
        public string SymbolTypeName => ComObject.GetSymbolTypeNameWithoutCharacteristic();

        public int GetCode() => ComObject.GetCode();

        public void PlaceInteractively() => ComObject.PlaceInteractively();

        public void Delete() => ComObject.Delete();

        /// <summary>
        /// The version defaults to the string "1 " and is passed to E3 unchanged.
        /// </summary>
        public void Load(string name, string version = "1 ") => ComObject.Load(name, version);

        /// <summary>
        /// Pin and sheet are passed by their current Id, so both wrappers must already point at the
        /// intended objects.
        /// </summary>
        public int PlacePinView(IPin pin, ISheet sheet, double x, double y, string symbolName, string version = "1 ", string rotation = "0")
            => ComObject.PlacePinView(pin.Id, sheet.Id, x, y, symbolName, version, rotation);

        /// <summary>
        /// Lazy: the text ids are fetched when enumeration starts, and the iterator is then moved
        /// to each in turn.
        /// </summary>
        public IEnumerable<IText> GetTexts(IText iterator) => iterator.GetEnumerable(ComObject.GetTextIdsList);

        public int GetTextsCount() => ComObject.GetTextCount();

        /// <summary>
        /// The lambda delays the filtered id query, with textType captured, until enumeration
        /// starts.
        /// </summary>
        public IEnumerable<IText> GetTexts(IText iterator, int textType) => iterator.GetEnumerable(() => ComObject.GetTextIdsList(textType));

        #endregion

        #region Pins Item

        public int PinCount => ComObject.GetPinCount();

        public IEnumerable<IPin> GetPins(IPin iterator) => iterator.GetEnumerable(ComObject.GetPinIdsList);

        #endregion

        #region Attribute Item

        /// <summary>
        /// E3 answers with an int; only 1 means the attribute exists.
        /// </summary>
        public bool HasAttribute(string attributeName) => ComObject.HasAttribute(attributeName) == 1;

        public string GetAttributeValue(string attributeName) => ComObject.GetAttributeValue(attributeName);

        public int SetAttributeValue(string attributeName, string attributeValue) =>
            ComObject.SetAttributeValue(attributeName, attributeValue);

        public IEnumerable<int> GetAttributeIds() => ComObject.GetAttributeIdsList();

        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator) => iterator.GetEnumerable(GetAttributeIds);

        /// <summary>
        /// Keeps attributes whose internal or displayed name equals attributeName by exact ordinal
        /// comparison; because every element is the same iterator, read each match before moving
        /// on.
        /// </summary>
        public IEnumerable<IAttribute> GetAttributes(IAttribute iterator, string attributeName) =>
            GetAttributes(iterator)
                .Where(a => string.Equals(a.InternalName, attributeName) ||
                            string.Equals(a.Name, attributeName));

        /// <summary>
        /// An empty value or "0" gives false and "1" gives true; any other text, such as "true" or
        /// "2", throws InvalidCastException.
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

        public int SetAttributeValueBool(string attributeName, bool attributeValue)
        {
            // Writes the "1" or "0" strings that GetAttributeValueBool reads back.
            return SetAttributeValue(attributeName, attributeValue ? "1" : "0");
        }

        public int DeleteAttribute(string attributeName) => ComObject.DeleteAttribute(attributeName);

        #endregion

        #region Specific Methods

        public SchemaLocationStruct? GetSchemaLocationStruct() => ComObject.GetSchemaLocationStruct();

        public bool IsPlaced() => ComObject.IsPlaced();

        /// <summary>
        /// Moves the given sheet iterator to the symbol's sheet; a SetId result of 0 is taken as no
        /// sheet and gives null, otherwise the moved iterator itself is returned.
        /// </summary>
        public ISheet GetSheet(ISheet iterator) => iterator.SetId(ComObject.GetSheetId()) != 0 ? iterator : null;

        #endregion
    }
}
