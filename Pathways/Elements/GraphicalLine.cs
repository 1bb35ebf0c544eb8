using System.Collections.Generic;
using System.Linq;

namespace Pathways.Elements
{
    public class GraphicalLine : IPathwayElement, ICommentGroup
    {
        public string GraphId { get; set; }
        public LineGraphics Graphics { get; set; } = new LineGraphics();
        public List<BiopaxReference> BiopaxRefs { get; } = new List<BiopaxReference>();

        /// <summary>
        /// The box around the line's points.
        /// </summary>
        public Bounds Bounds
        {
            get
            {
                List<Point> points = Graphics.Points;
                double left = points.Min(p => p.X);
                double top = points.Min(p => p.Y);
                return new Bounds(left, top, points.Max(p => p.X) - left, points.Max(p => p.Y) - top);
            }
        }
    }
}
