/*
 * Wraps a drawn line in a content control that carries its pathway element and the point where a
 * reference label is anchored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Pathways.Elements;
using Point = System.Windows.Point;

namespace Pathways.UI.Controls
{
    public class GraphicalLineControl : ContentControl, IPathwayControl, IBiopaxRefBindingPointProvider
    {
        public IPathwayElement Element { get; private set; }
        public Point BindingPoint { get; private set; }

        public GraphicalLineControl(IPathwayElement element, FrameworkElement path, Point bindingPoint)
        {
            Element = element;
            BindingPoint = bindingPoint;
            Content = path;
        }

        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            if (!(Content is Path))
            {
                return base.HitTestCore(hitTestParameters);
            }

            var path = (Path)Content;
            // For a Path, a point is a hit when it lies within the stroke width of the rendered
            // outline, so a thin line can be clicked along its length; the pen's brush plays no
            // part in the test.
            if (path.RenderedGeometry.StrokeContains(new Pen(null, path.StrokeThickness), hitTestParameters.HitPoint))
            {
                return new PointHitTestResult(this, hitTestParameters.HitPoint);
            }

            return base.HitTestCore(hitTestParameters);
        }
    }
}
