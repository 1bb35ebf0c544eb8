namespace Pathways.Elements
{
    /// <summary>
    /// A point of a line. RelX and RelY place it relative to the element it attaches to, and
    /// count only where their Specified flags are set.
    /// </summary>
    public class Point
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double RelX { get; set; }
        public double RelY { get; set; }
        public bool RelXSpecified { get; set; }
        public bool RelYSpecified { get; set; }

        /// <summary>
        /// Name of the arrow head drawn at this end; empty or "Line" draws none.
        /// </summary>
        public string ArrowHead { get; set; }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
