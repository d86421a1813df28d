/*
 * Contract for reading and setting a colour given as an integer index.
 */
namespace E3series.Simplify.Entities.Base.Interfaces
{
    public interface IColour
    {
        int Colour { get; set; }
        int GetColour();
        void SetColour(int colourIndex);
    }
}
