/*
 * Kinds of graphic element, numbered from 1 for line to 7 for image.
 */
namespace E3series.Simplify.Entities.Enums
{
    public enum GraphType
    {
        Line = 1,
        Polygon = 2,
        Rectangle = 3,
        Circle = 4,
        Arc = 5,
        Text = 6,
        Image = 7
    }
}
