namespace E3series.Simplify.Extensions.Entities.Structs
{
    /// <summary>
    /// Rectangle built from its lower left corner (E3's Y axis points up)
    /// </summary>
    public struct RectangleStruct
    {
        public RectangleStruct(double x, double y, double width, double height)
        {
            Left = x;
            Bottom = y;
            Width = width;
            Height = height;
        }

        public double Left { get; }
        public double Bottom { get; }
        public double Width { get; }
        public double Height { get; }
        /// <summary>
        /// Right and Top are derived: Left 10 with Width 5 gives Right 15. A negative width puts
        /// Right left of Left.
        /// </summary>
        public double Right => Left + Width;
        public double Top => Bottom + Height;
    }
}
