/*
 * Immutable schematic position: X and Y coordinates plus a grid string, which the schema-location
 * contract returns as nullable.
 */
namespace E3series.Simplify.Extensions.Entities.Structs
{
    public struct SchemaLocationStruct
    {
        public SchemaLocationStruct(double x, double y, string grid)
        {
            X = x;
            Y = y;
            Grid = grid;
        }

        public double X { get; }
        public double Y { get; }
        public string Grid { get; }
    }
}
