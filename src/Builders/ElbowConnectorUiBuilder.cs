/*
 * Draws connectors of type "Elbow" as straight path segments along the right-angle route that
 * ElbowConnector computes from the line's points.
 */
using System.Collections.Generic;
using Pathways.Elements;

namespace Pathways.UI.Builders
{
    internal class ElbowConnectorUiBuilder : GraphicalLineUiBuilder
    {
        protected override bool CanBuildInternal(GraphicalLine element)
        {
            return element.Graphics.ConnectorType == "Elbow";
        }

        protected override IEnumerable<Segment> GetSegments(GraphicalLine graphicalLine)
        {
            return ElbowConnector.GetSegments(graphicalLine.Graphics.Points);
        }
    }
}
