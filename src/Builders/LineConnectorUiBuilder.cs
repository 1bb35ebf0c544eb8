/*
 * Draws "Segmented" and "Straight" connectors as straight lines between consecutive points: n
 * points give n-1 segments, yielded lazily, and a single point gives none.
 */
using System.Collections.Generic;
using Pathways.Elements;

namespace Pathways.UI.Builders
{
    internal class LineConnectorUiBuilder : GraphicalLineUiBuilder
    {
        protected override bool CanBuildInternal(GraphicalLine element)
        {
            return element.Graphics.ConnectorType == "Segmented" || element.Graphics.ConnectorType == "Straight";
        }

        protected override IEnumerable<Segment> GetSegments(GraphicalLine element)
        {
            List<Point> points = element.Graphics.Points;
            for (int i = 1; i < points.Count; i++)
            {
                yield return new Segment(points[i - 1], points[i]);
            }
        }
    }
}
