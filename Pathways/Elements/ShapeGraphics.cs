namespace Pathways.Elements
{
    /// <summary>
    /// A shape's graphics; what an element leaves out keeps the default given here.
    /// </summary>
    public class ShapeGraphics : IGraphics
    {
        public string Color { get; set; } = "Black";
        public double LineThickness { get; set; } = 1;
        public LineStyle LineStyle { get; set; } = LineStyle.Solid;

        public double Width { get; set; }
        public double Height { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        public int ZIndex { get; set; }
        public bool IsDoubleLine { get; set; }

        public string ShapeType { get; set; } = "Rectangle";
        public string FillColor { get; set; } = "Transparent";

        /// <summary>
        /// Radians, or one of the words Right, Bottom and Left.
        /// </summary>
        public string Rotation { get; set; }

        public string FontName { get; set; } = "Arial";
        public int FontSize { get; set; } = 12;
        public Align Align { get; set; } = Align.Center;
        public VAlign VAlign { get; set; } = VAlign.Top;
        public FontStyle FontStyle { get; set; }
        public FontWeight FontWeight { get; set; }
    }
}
