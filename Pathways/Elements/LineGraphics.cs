using System.Collections.Generic;

namespace Pathways.Elements
{
    /// <summary>
    /// A line's graphics; what an element leaves out keeps the default given here.
    /// </summary>
    public class LineGraphics : IShapeStyleAttributes
    {
        public string Color { get; set; } = "Black";
        public double LineThickness { get; set; } = 1;
        public LineStyle LineStyle { get; set; } = LineStyle.Solid;

        public List<Point> Points { get; } = new List<Point>();

        /// <summary>
        /// Straight, Segmented, Elbow or Curved.
        /// </summary>
        public string ConnectorType { get; set; } = "Straight";

        public int ZIndex { get; set; }
    }
}
