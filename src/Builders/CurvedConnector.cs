/*
 * Converts n elbow segments into n-1 curves: each curve runs from the previous midpoint to the
 * next interior segment's midpoint, with that segment's corner as a control point.
 */
using System.Collections.Generic;
using Pathways.Elements;

namespace Pathways.UI.Builders
{
    public static class CurvedConnector
    {
        public static IEnumerable<CurvedSegment> CalculateCurvedSegments(Segment[] elbowSegments)
        {
            var curvedSegments = new CurvedSegment[elbowSegments.Length - 1];
            Segment firstSegment = elbowSegments[0];
            Segment lastSegment = elbowSegments[elbowSegments.Length - 1];
            Point start = firstSegment.Start;
            for (int i = 1; i < elbowSegments.Length - 1; i++)
            {
                Segment elbowSegment = elbowSegments[i];
                Point center = elbowSegment.Center;
                Point elbow = elbowSegment.Start;
                curvedSegments[i - 1] = new CurvedSegment(start, center, start, elbow);
                start = elbowSegment.Center;
            }
            // The final curve ends at the path's end and is steered by the last segment's start;
            // with only two inputs it is the only curve.
            curvedSegments[curvedSegments.Length - 1] = new CurvedSegment(start, lastSegment.End, lastSegment.Start, lastSegment.End);
            return curvedSegments;
        }
    }
}
