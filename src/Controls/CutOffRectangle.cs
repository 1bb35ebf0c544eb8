/*
 * Shape that draws a rectangle with its four corners cut off diagonally, giving an octagon; the
 * outline is rebuilt from the current size, stroke thickness and CornerSize whenever WPF reads the
 * defining geometry.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Pathways.UI.Controls
{
    public class CutOffRectangle : Shape
    {
        public static readonly DependencyProperty CornerSizeProperty =
            DependencyProperty.Register("CornerSize", typeof(double), typeof(CutOffRectangle),
                new FrameworkPropertyMetadata(10.0, FrameworkPropertyMetadataOptions.AffectsRender));

        public double CornerSize
        {
            get { return (double)GetValue(CornerSizeProperty); }
            set { SetValue(CornerSizeProperty, value); }
        }

        protected override Geometry DefiningGeometry
        {
            get { return CreateGeometry(); }
        }

        private Geometry CreateGeometry()
        {
            // Example: 100 by 60, stroke 2, corner 10 gives width 98, height 58 and the points
            // (10,0), (88,0), (98,10), (98,48), (88,58), (10,58), (0,48), (0,10); the closed
            // figure joins the last point back to the start.
            var width = ActualWidth - StrokeThickness;
            var height = ActualHeight - StrokeThickness;

            var startPoint = new Point(CornerSize, 0);
            var points = new List<Point>
            {
                new Point(width - CornerSize, 0),
                new Point(width, CornerSize),
                new Point(width, height - CornerSize),
                new Point(width - CornerSize, height),
                new Point(CornerSize, height),
                new Point(0, height - CornerSize),
                new Point(0, CornerSize),
            };

            var lineSegment = new PolyLineSegment(points, true);
            var figure = new PathFigure(startPoint, new[] { lineSegment }, true);
            var geometry = new PathGeometry(new[] { figure });

            return geometry;
        }
    }
}
