/*
 * Routes a connector as axis-aligned segments between its first and last point. The segment count
 * comes from a lookup keyed by the side each end attaches to and by whether the right-hand end
 * lies lower. Interior points are kept as waypoints when their count fits; otherwise waypoints are
 * generated 20 units out from the ends. Segments then alternate horizontal and vertical, leaving
 * along the start side's axis and finishing along the end side's axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pathways.Elements;

namespace Pathways.UI.Builders
{
    public static class ElbowConnector
    {
        private const float SegmentOffset = 20;
        /// <summary>
        /// Indexed by the left-hand end's side, then the right-hand end's side, then 1 if the
        /// right-hand end is level with or below the other end (else 0). Each entry is a waypoint
        /// count, and adding two gives the segment count.
        /// </summary>
        private static readonly int[][][] WaypointNumbers = new int[][][]
            {
               new int[][]{new int[]{ 1,1 },new int[]{ 2,2 },new int[]{ 1,3 },new int[]{ 0,2 }},
               new int[][]{ new int[]{ 2,0 },new int[]{ 1,1 },new int[]{ 0,2 },new int[]{ 1,1 }},
               new int[][]{ new int[]{ 3,1 },new int[]{ 2,2 },new int[]{ 1,1 },new int[]{ 2,0 }},
               new int[][]{ new int[]{ 2,2 },new int[]{ 3,3 },new int[]{ 2,2 },new int[]{ 1,1 }}
            };

        private const int SideNorth = 0;
        private const int SideEast = 1;
        private const int SideSouth = 2;
        private const int SideWest = 3;

        private const int AxisX = 0;
        private const int AxisY = 1;

        private static int GetDirectionX(Point start, Point end)
        {
            return Math.Sign(end.X - start.X);
        }

        private static int GetDirectionY(Point start, Point end)
        {
            return Math.Sign(end.Y - start.Y);
        }

        private static int GetSegmentDirection(int side)
        {
            switch (side)
            {
                case SideEast:
                case SideSouth:
                    return 1;
                case SideWest:
                case SideNorth:
                    return -1;
                default:
                    return 0;
            }
        }

        private static int GetSegmentAxis(int side)
        {
            switch (side)
            {
                case SideEast:
                case SideWest:
                    return AxisX;
                case SideSouth:
                case SideNorth:
                    return AxisY;
                default:
                    return AxisX;
            }
        }

        /// <summary>
        /// The larger magnitude wins. Ties, including (0,0), take the vertical branch, where a
        /// non-positive relY gives North. Example: (0.3,-0.8) is North and (1,0) is East.
        /// </summary>
        private static int GetSide(double relX, double relY)
        {
            int side;
            if (Math.Abs(relX) > Math.Abs(relY)) {
                side = (relX > 0.0) ? SideEast : SideWest;
            } else {
                side = (relY > 0.0) ? SideSouth : SideNorth;
            }
            return side;
        }

        /// <summary>
        /// The side is derived only when both RelX and RelY are specified; otherwise the default
        /// applies, which is West for the start and East for the end.
        /// </summary>
        private static int GetSide(Point point, int defaultSide )
        {
            int side = defaultSide;
            if (point.RelXSpecified && point.RelYSpecified)
            {
                side = GetSide(point.RelX, point.RelY);
            }
            return side;
        }

        private static int GetStartSide(Point startPoint)
        {
            return GetSide(startPoint, SideWest);
        }

        private static int GetEndSide(Point endPoint)
        {
             return GetSide(endPoint, SideEast);
        }

        /// <summary>
        /// Orders the ends left to right so one table entry serves both drawing directions. Equal X
        /// counts as not before, so the end is then treated as the left-hand point.
        /// </summary>
        private static int GetNrSegments(Point start, Point end)
        {
            Point startGraph = new Point(start.X, start.Y);
            Point endGraph = new Point(end.X, end.Y);
            bool startBeforeEnd = GetDirectionX(startGraph, endGraph) > 0;
            Point from = startBeforeEnd ? startGraph : endGraph;
            Point to = startBeforeEnd ? endGraph : startGraph;
            // Greater Y counts as south (see GetSide), so 1 means the right-hand end is level with
            // or below the left-hand one.
            int relativePosition = GetDirectionY(from, to) >= 0 ? 1 : 0;
            int fromIdx = startBeforeEnd ? GetStartSide(start) : GetEndSide(end);
            int toIdx = startBeforeEnd ? GetEndSide(end) : GetStartSide(start);
            // Example: start (0,0) and end (100,50), neither with an anchor, give a West start and
            // an East end. The start is the left-hand point and the relative position is 1, so
            // entry [3][1][1] plus two is returned.
            return WaypointNumbers[fromIdx][toIdx][relativePosition] + 2;
        }

        public static IEnumerable<Segment> GetSegments(IList<Point> graphPoints)
        {
            Point startGraphPoint = graphPoints[0];
            Point endGraphPoint = graphPoints[graphPoints.Count - 1];

            int nrSegments = GetNrSegments(startGraphPoint, endGraphPoint);

            Point[] wayPoints = GetWayPoints(graphPoints, nrSegments, startGraphPoint, endGraphPoint);

            return CalculateSegments(nrSegments, startGraphPoint, endGraphPoint, wayPoints);
        }

        private static IEnumerable<Segment> CalculateSegments(int nrSegments, Point startGraphPoint, Point endGraphPoint, Point[] wayPoints)
        {
            var graphSegments = new Segment[nrSegments];

            var startGraph = new Point(startGraphPoint.X, startGraphPoint.Y);
            var endGraph = new Point(endGraphPoint.X, endGraphPoint.Y);

            int segmentAxis = GetSegmentAxis(GetStartSide(startGraphPoint));

            // Edge case 2 segments
            if (nrSegments == 2)
            {
                // With no waypoints the route is an L: first along the start axis to the end's
                // coordinate on that axis, then along the other axis to the end.
                graphSegments[0] = CreateStraightSegment(startGraph, endGraph, segmentAxis);
                graphSegments[1] = CreateStraightSegment(graphSegments[0].End, endGraph, GetOppositeAxis(segmentAxis));
            }
            else
            {
                graphSegments[0] = CreateStraightSegment(startGraph, wayPoints[0], segmentAxis);

                int axis = GetOppositeAxis(segmentAxis);

                // Each further waypoint is reached on the next alternating axis; only that axis's
                // coordinate is taken from the waypoint.
                for (int i = 0; i < wayPoints.Length - 1; i++)
                {
                    graphSegments[i + 1] = CreateStraightSegment(graphSegments[i].End, wayPoints[i + 1], axis);
                    axis = GetOppositeAxis(axis);
                }

                // The last two slots head for the end: first on the axis the alternation reached,
                // then along the end side's axis.
                graphSegments[graphSegments.Length - 2] = CreateStraightSegment(graphSegments[graphSegments.Length - 3].End, endGraph, axis);
                graphSegments[graphSegments.Length - 1] = CreateStraightSegment(graphSegments[graphSegments.Length - 2].End, endGraph, GetSegmentAxis(GetEndSide(endGraphPoint)));
            }

            return graphSegments;
        }

        private static int GetOppositeAxis(int axis)
        {
            return axis == AxisX ? AxisY : AxisX;
        }

        /// <summary>
        /// Moves only along the given axis and copies the other coordinate from start. Example:
        /// start (0,0) and end (50,30) give (0,0)-(50,0) on AxisX and (0,0)-(0,30) on AxisY.
        /// </summary>
        private static Segment CreateStraightSegment(Point start, Point end, int axis)
        {
            double relX = end.X;
            double relY = end.Y;
            if (axis == AxisX)
            {
                relY = start.Y;
            }
            else
            {
                relX = start.X;
            }
            return new Segment(start, new Point(relX, relY));
        }

        /// <summary>
        /// The line's interior points, excluding the first and last, copied from X and Y only.
        /// </summary>
        private static Point[] GetPreferedWayPoints(IList<Point> allGraphPoints)
        {
            var wayPoints = new Point[allGraphPoints.Count - 2];
            for (int i = 0; i < wayPoints.Length; i++)
            {
                Point graphPoint = allGraphPoints[i + 1];
                wayPoints[i] = new Point(graphPoint.X, graphPoint.Y);
            }
            return wayPoints;
        }

        private static Point[] GetWayPoints(IList<Point> allGraphPoints, int nrSegments, Point startGraphPoint, Point endGraphPoint)
        {
            Point[] wayPoints = GetPreferedWayPoints(allGraphPoints);
            // User-placed points are kept only when their count matches what the lookup requires;
            // otherwise they are all replaced by generated ones.
            if (wayPoints.Length != nrSegments - 2)
            {
                wayPoints = new Point[nrSegments - 2];

                int startSegmentSide = GetStartSide(startGraphPoint);

                int startSegmentAxis = GetSegmentAxis(startSegmentSide);
                int startSegmentDirection = GetSegmentDirection(startSegmentSide);

                int endSegmentSide = GetEndSide(endGraphPoint);

                int endSegmentAxis = GetSegmentAxis(endSegmentSide);
                int endSegmentDirection = GetSegmentDirection(endSegmentSide);

                var startGraph = new Point(startGraphPoint.X, startGraphPoint.Y);
                var endGraph = new Point(endGraphPoint.X, endGraphPoint.Y);

                switch (nrSegments - 2)
                {
                    case 1:
                        {
                            wayPoints[0] = CalculateWayPoint(startGraph, endGraph, startSegmentAxis, startSegmentDirection);
                            break;
                        }
                    case 2:
                        {
                            // The target is pushed 20 units from the end, in the end side's
                            // direction, on both X and Y. The first waypoint aims at that target,
                            // and the second steps out from the end toward the first.
                            var tempEndPointGraph = new Point(endGraph.X + SegmentOffset * endSegmentDirection, endGraph.Y + SegmentOffset * endSegmentDirection);
                            wayPoints[0] = CalculateWayPoint(startGraph, tempEndPointGraph, startSegmentAxis, startSegmentDirection);
                            wayPoints[1] = CalculateWayPoint(endGraph, wayPoints[0], endSegmentAxis, endSegmentDirection);
                            break;
                        }
                    case 3:
                        {
                            // The midpoint of start and end sits in the middle, flanked by a point
                            // stepped out from each end toward it.
                            wayPoints[1] = new Point(startGraph.X + (endGraph.X - startGraph.X) / 2, startGraph.Y + (endGraph.Y - startGraph.Y) / 2);
                            wayPoints[0] = CalculateWayPoint(startGraph, wayPoints[1], startSegmentAxis, startSegmentDirection);
                            wayPoints[2] = CalculateWayPoint(endGraph, wayPoints[1], endSegmentAxis, endSegmentDirection);
                            break;
                        }
                }
            }

            return wayPoints;
        }

        /// <summary>
        /// Steps 20 units from start along the axis in the given direction, and goes halfway to end
        /// on the other axis. Example: start (0,0), end (100,60), AxisX, direction 1 gives (20,30).
        /// </summary>
        private static Point CalculateWayPoint(Point start, Point end, int axis, int direction)
        {
            double x, y;

            if (axis == AxisY)
            {
                x = start.X + (end.X - start.X) / 2;
                y = start.Y + SegmentOffset * direction;
            }
            else
            {
                x = start.X + SegmentOffset * direction;
                y = start.Y + (end.Y - start.Y) / 2;
            }
            return new Point(x, y);
        }
    }
}
