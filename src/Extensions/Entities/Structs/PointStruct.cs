/*
 * Mutable 2D point; unlike the other structs here, X and Y have setters.
 */
namespace E3series.Simplify.Extensions.Entities.Structs
{
    public struct PointStruct
    {
        public PointStruct(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}
