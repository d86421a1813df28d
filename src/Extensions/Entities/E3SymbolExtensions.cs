/*
 * Wraps a symbol interface whose calls fill COM-style ref object parameters and turns them into
 * typed results: id sequences, a placed check, a schema location and rectangles. Each id list
 * getter except GetSchematicTypes first checks the matching count and returns an empty array when
 * it is zero. Otherwise the interface fills an object, which is handed to ToIEnumerable. The
 * location and area getters unbox the filled objects to doubles. The name helper cuts a symbol
 * type name at its first ¶ separator.
 */
using System;
using System.Collections.Generic;

using E3series.Simplify.Extensions.Entities.Structs;
using Zuken.E3.Lib.Api;

namespace E3series.Simplify.Extensions.Entities
{
    public static class E3SymbolExtensions
    {
        /// <summary>
        /// gets symbol type name without its characteristic, e.g. 形鋼_\SUSM400 for 形鋼_\SUSM400¶H-300x150x6.5x9
        /// </summary>
        public static string GetSymbolTypeNameWithoutCharacteristic(this ISymbolInterface symbol)
        {
            // Chains the interface's type name into the helper below, so a name without ¶ comes
            // back unchanged.
            return symbol.GetSymbolTypeName().GetSymbolNameWithoutCharacteristic();
        }
        public static bool IsPlaced(this ISymbolInterface symbol)
        {
            // The sheet id comes from the schema location call, and zero is read as not placed on
            // any sheet.
            return symbol.GetSheetId() != 0;
        }
        public static int GetSheetId(this ISymbolInterface symbol)
        {
            object x = null;
            object y = null;
            object grid = null;

            // The coordinate and grid outputs are thrown away; only the return value is used, as
            // the sheet id.
            return symbol.GetSchemaLocation(ref x, ref y, ref grid);
        }
        public static SchemaLocationStruct? GetSchemaLocationStruct(this ISymbolInterface symbol)
        {
            object x = null;
            object y = null;
            object grid = null;

            // A zero result means there is no sheet, so null is returned before any coordinate is
            // unboxed.
            if (symbol.GetSchemaLocation(ref x, ref y, ref grid) == 0)
            {
                return null;
            }

            // The unboxing casts expect x and y to hold doubles, and grid becomes null when it is
            // not a string.
            return new SchemaLocationStruct((double)x, (double)y, grid as string);
        }

        internal static String GetSymbolNameWithoutCharacteristic(this string symbolTypeName)
        {
            // Only the first ¶ counts: for "A¶B¶C" the index is 1 and the result is "A".
            int valIndex = symbolTypeName.IndexOf('¶');
            if (valIndex == -1)
            {
                return symbolTypeName;
            }
            return symbolTypeName.Substring(0, valIndex);
        }

        public static IEnumerable<Int32> GetPinIdsList(this ISymbolInterface symbol)
        {
            // When the count is zero the fill call is skipped, and callers get an empty array.
            if (symbol.GetPinCount() == 0)
            {
                return new int[0];
            }
            object pinIds = null;
            symbol.GetPinIds(ref pinIds);

            return pinIds.ToIEnumerable();
        }

        public static IEnumerable<Int32> GetSchematicTypes(this ISymbolInterface symbol)
        {
            object types = null;
            // Unlike the other list getters, no count is checked first; the filled object goes
            // straight to ToIEnumerable.
            symbol.GetSchematicTypes(ref types);
            return types.ToIEnumerable();
        }

        public static IEnumerable<Int32> GetAttributeIdsList(this ISymbolInterface symbol)
        {
            if (symbol.GetAttributeCount() == 0)
            {
                return new int[0];
            }
            object attributeIds = null;
            symbol.GetAttributeIds(ref attributeIds);

            return attributeIds.ToIEnumerable();
        }

        public static IEnumerable<Int32> GetTextIdsList(this ISymbolInterface symbol)
        {
            if (symbol.GetTextCount() == 0)
            {
                return new int[0];
            }
            object textIds = null;
            symbol.GetTextIds(ref textIds);

            return textIds.ToIEnumerable();
        }
        public static IEnumerable<Int32> GetTextIdsList(this ISymbolInterface symbol, int textType)
        {
            if (symbol.GetTextCount() == 0)
            {
                return new int[0];
            }
            object textIds = null;
            // textType is passed to the fill call, but the guard above checks the total text
            // count, not a count for that type.
            symbol.GetTextIds(ref textIds, textType);

            return textIds.ToIEnumerable();
        }

        public static RectangleStruct GetArea(this ISymbolInterface symbol)
        {
            object minX = null;
            object minY = null;
            object maxX = null;
            object maxY = null;

            symbol.GetArea(ref minX, ref minY, ref maxX, ref maxY);

            // Width and height are absolute differences, so they are never negative: minX 2 and
            // maxX 12 give width 10. The first two arguments are the reported minX and minY.
            return new RectangleStruct((double)minX, (double)minY, Math.Abs((double)maxX - (double)minX), Math.Abs((double)maxY - (double)minY));
        }
        public static RectangleStruct GetPlacedArea(this ISymbolInterface symbol)
        {
            object minX = null;
            object minY = null;
            object maxX = null;
            object maxY = null;

            symbol.GetPlacedArea(ref minX, ref minY, ref maxX, ref maxY);


            // Same conversion as GetArea, applied to the area the placed symbol occupies.
            return new RectangleStruct((double)minX, (double)minY, Math.Abs((double)maxX - (double)minX), Math.Abs((double)maxY - (double)minY));
        }
    }
}
