/*
 * Contract for an object's schematic placement: whether placed, its optional location and its
 * sheet.
 */
using E3series.Simplify.Entities.Interfaces;
using E3series.Simplify.Extensions.Entities.Structs;

namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IE3SchemaLocation
    {
        bool IsPlaced();
        SchemaLocationStruct? GetSchemaLocationStruct();
        ISheet GetSheet(ISheet iterator);
    }
}
