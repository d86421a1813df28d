/*
 * Immutable position in the panel: X, Y and Z coordinates plus a rotation, all doubles fixed at
 * construction.
 */
namespace E3series.Simplify.Extensions.Entities.Structs
{
    public struct PanelLocationStruct
    {
        public PanelLocationStruct(double x, double y, double z, double rotation)
        {
            X = x;
            Y = y;
            Z = z;
            Rotation = rotation;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Rotation { get; }
    }
}
