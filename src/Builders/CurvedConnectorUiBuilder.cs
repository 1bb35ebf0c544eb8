/*
 * Draws connectors of type "Curved". ElbowConnector computes the right-angle route,
 * CurvedConnector reshapes it into curves, and each curve becomes a cubic Bezier in the path
 * figure.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Pathways.Elements;
using Point = System.Windows.Point;

namespace Pathways.UI.Builders
{
    internal class CurvedConnectorUiBuilder : GraphicalLineUiBuilder
    {
        protected override bool CanBuildInternal(GraphicalLine element)
        {
            return element.Graphics.ConnectorType == "Curved";
        }

        protected override IEnumerable<Segment> GetSegments(GraphicalLine element)
        {
            return CurvedConnector.CalculateCurvedSegments(ElbowConnector.GetSegments(element.Graphics.Points).ToArray());
        }

        protected override PathSegment CreateVisualSegment(Segment segment)
        {
            // GetSegments only produces CurvedSegment instances. Each Bezier starts where the
            // previous figure segment ended, or at the figure's start point.
            var curvedSegment = (CurvedSegment) segment;
            var c1 = new Point(curvedSegment.C1.X, curvedSegment.C1.Y);
            var c2 = new Point(curvedSegment.C2.X, curvedSegment.C2.Y);
            var p2 = new Point(curvedSegment.End.X, curvedSegment.End.Y);
            return new BezierSegment(c1, c2, p2, true);
        }
    }
}
