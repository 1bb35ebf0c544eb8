/*
 * A segment that also holds two control points, used as a cubic Bezier's first and second handles.
 */
using Pathways.Elements;

namespace Pathways.UI.Builders
{
    public class CurvedSegment : Segment
    {
        public Point C1 { get; private set; }
        public Point C2 { get; private set; }

        public CurvedSegment(Point start, Point end, Point c1, Point c2) : base( start, end )
        {
            C1 = c1;
            C2 = c2;
        }
    }
}
