namespace E3series.Simplify.Extensions.Entities.Models
{
    /// <summary>
    /// Sheet format of the symbol database, (X1, Y1) is its lower left corner and (X2, Y2) its top right one
    /// </summary>
    public class SheetInDatabase
    {
        /// <summary>
        /// Parameter order is x1, x2, y1, y2, not x1, y1, x2, y2, so callers must pass both X
        /// values first.
        /// </summary>
        public SheetInDatabase(string name, float x1, float x2, float y1, float y2)
        {
            Name = name;
            X1 = x1;
            X2 = x2;
            Y1 = y1;
            Y2 = y2;
        }

        public string Name { get; }
        public float X1 { get; }
        public float X2 { get; }
        public float Y1 { get; }
        public float Y2 { get; }
    }
}
