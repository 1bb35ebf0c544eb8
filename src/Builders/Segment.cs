/*
 * A directed straight piece from Start to End whose midpoint is computed on first access and
 * cached. Example: (0,0) to (10,4) has Center (5,2).
 */
using Pathways.Elements;

namespace Pathways.UI.Builders
{
    public class Segment
    {
        public readonly Point Start;
        public readonly Point End;
        private Point _center;

        public Point Center
        {
            get { return _center ?? (_center = CalculateCenter()); }
        }

        public Segment( Point start, Point end)
        {
            Start = start;
            End = end;
        }

        private Point CalculateCenter()
        {
            return new Point( Start.X + (End.X-Start.X)/2, Start.Y + (End.Y - Start.Y)/2 );
        }
    }
}
