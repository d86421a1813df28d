/*
 * Contract for a wrapper around an e3.e3Symbol, with identity, pins, attributes and schema
 * location. It reports areas, schematic types, version, code and database attribute values, loads,
 * places or deletes the symbol, and places pin views on a sheet. Texts are counted and enumerated
 * through an IText iterator, optionally filtered by text type.
 */
using E3series.Simplify.Entities.Base.Interfaces;

using E3series.Simplify.Extensions.Entities.Structs;
using System;
using System.Collections.Generic;

using e3;

namespace E3series.Simplify.Entities.Interfaces
{
    public interface ISymbol : IComObjectProvider<e3.e3Symbol>, IDisposable, IE3IdentificatedGlobal, IE3Identificated, IE3IdentificatedReadonly, IE3Pins, IE3Attributed, IE3SchemaLocation
    {
        RectangleStruct GetArea();
        RectangleStruct GetPlacedArea();
        IEnumerable<int> GetSchematicTypes();
        string GetVersion();
        string GetAttributeValueDatabase(string attributeName);

        string SymbolTypeName { get; }
        int GetCode();
        void PlaceInteractively();
        void Delete();
        /// <summary>
        /// The version default is "1 " with a trailing space; PlacePinView uses the same default.
        /// </summary>
        void Load(string name, string version = "1 ");
        int PlacePinView(E3series.Simplify.Entities.Interfaces.IPin pin, E3series.Simplify.Entities.Interfaces.ISheet sheet, double x, double y, string symbolName, string version = "1 ", string rotation = "0");

        IEnumerable<E3series.Simplify.Entities.Interfaces.IText> GetTexts(E3series.Simplify.Entities.Interfaces.IText iterator);
        int GetTextsCount();
        IEnumerable<E3series.Simplify.Entities.Interfaces.IText> GetTexts(E3series.Simplify.Entities.Interfaces.IText iterator, int textType);
    }
}
