namespace Pathways.Elements
{
    /// <summary>
    /// The box an element takes on the canvas.
    /// </summary>
    public class Bounds
    {
        public double Left { get; }
        public double Top { get; }
        public double Width { get; }
        public double Height { get; }

        public Bounds(double left, double top, double width, double height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
    }
}
