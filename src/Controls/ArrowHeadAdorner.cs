using System;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Pathways.UI.Controls
{
    /// <summary>
    /// This adorner is used for rendering arrow heads for GraphicalLine controls.
    /// </summary>
    public class ArrowHeadAdorner : AdornerDecorator
    {
        /// <summary>
        /// Arrowhead drawn at the path's start; null means no arrowhead and the line keeps its own
        /// first point.
        /// </summary>
        public ArrowHead StartArrowHead
        {
            get { return (ArrowHead)GetValue(StartArrowHeadProperty); }
            set { SetValue(StartArrowHeadProperty, value); }
        }

        public static readonly DependencyProperty StartArrowHeadProperty =
            DependencyProperty.Register("StartArrowHead", typeof(ArrowHead), typeof(ArrowHeadAdorner),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Arrowhead drawn at the path's end; null means no arrowhead and the line keeps its own
        /// last point.
        /// </summary>
        public ArrowHead EndArrowHead
        {
            get { return (ArrowHead)GetValue(EndArrowHeadProperty); }
            set { SetValue(EndArrowHeadProperty, value); }
        }

        public static readonly DependencyProperty EndArrowHeadProperty =
            DependencyProperty.Register("EndArrowHead", typeof(ArrowHead), typeof(ArrowHeadAdorner),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        private PathGeometry _lineGeometry;
        
        private Geometry _startGeometry;
        private Geometry _endGeometry;

        private Pen _linePen;

        private Brush _startBrush;
        private Brush _endBrush;

        /// <summary>
        /// Order matters: each arrowhead geometry must be transformed before its anchor is read,
        /// and the anchors must exist before the line is rewritten to meet them.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            var target = (Shape)Child;
            // A fresh flattened copy each pass, so the line is rebuilt from the child's current
            // shape rather than from last pass's edits.
            _lineGeometry = target.RenderedGeometry.GetFlattenedPathGeometry();

            _startGeometry = GetArrowHeadGeometry(ArrowHeadPosition.Start, StartArrowHead, target);
            var startAnchor = GetStartAnchorPosition(_startGeometry);

            _endGeometry = GetArrowHeadGeometry(ArrowHeadPosition.End, EndArrowHead, target);
            var endAnchor = GetEndAnchorPosition(_endGeometry);

            var arrowHeadPen = (Pen)CreateArrowHeadPen(target).GetAsFrozen();
            var linePen = (Pen)CreateLinePen(target).GetAsFrozen();

            // The child shape stays in layout but is hidden, so only this redrawn copy with
            // trimmed ends is visible.
            target.Visibility = Visibility.Hidden;

            // Must run after the arrowhead geometries get their transforms, because the anchors
            // come from those transforms.
            UpdateLineGeometry(_lineGeometry, _startGeometry, startAnchor, _endGeometry, endAnchor);
            _linePen = linePen;
            drawingContext.DrawGeometry(null, _linePen, _lineGeometry);

            _startBrush = GetBrush(StartArrowHead, target);
            drawingContext.DrawGeometry(_startBrush, arrowHeadPen, _startGeometry);

            _endBrush = GetBrush(EndArrowHead, target);
            drawingContext.DrawGeometry(_endBrush, arrowHeadPen, _endGeometry);
        }

        /// <summary>
        /// Performs hit-testing on both the line and the arrowheads.
        /// </summary>
        /// <param name="hitTestParameters"></param>
        /// <returns></returns>
        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            //check whether any of the geometries is hit
            if (_lineGeometry.StrokeContains(_linePen, hitTestParameters.HitPoint) ||
                _startGeometry.FillContains(hitTestParameters.HitPoint) ||
                _endGeometry.FillContains(hitTestParameters.HitPoint))
            {
                return new PointHitTestResult(this, hitTestParameters.HitPoint);
            }

            return null;
        }

        /// <summary>
        /// Maps the arrowhead's anchor point through its layout transform into line coordinates;
        /// with no arrowhead the origin is returned and never used, since an empty geometry skips
        /// rebinding.
        /// </summary>
        private Point GetEndAnchorPosition(Geometry endGeometry)
        {
            // ReSharper disable once PossibleNullReferenceException
            return EndArrowHead != null ? endGeometry.Transform.Transform(EndArrowHead.AnchorPoint) : new Point();
        }

        private Point GetStartAnchorPosition(Geometry startGeometry)
        {
            // ReSharper disable once PossibleNullReferenceException
            return StartArrowHead != null ? startGeometry.Transform.Transform(StartArrowHead.AnchorPoint) : new Point();
        }

        /// <summary>
        /// Replaces the first and last points of the linear segments the bound start and end anchors.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="start"></param>
        /// <param name="startAnchor"></param>
        /// <param name="end"></param>
        /// <param name="endAnchor"></param>
        /// <returns></returns>
        private static void UpdateLineGeometry(PathGeometry path, Geometry start, Point startAnchor, Geometry end, Point endAnchor)
        {
            // We need to clone the path, including its figures, segments and points, because
            // otherwise, we would be modifying the source visual, which triggers a tremendous
            // amount of property value changed callbacks for no apparent reason.

            PathFigureCollection figures = path.Figures.CloneCurrentValue();

            // Geometry.Empty stands for "no start arrowhead", so the line's first point stays as
            // it is.
            if (!start.IsEmpty())
            {
                BindFirstSegmentToAnchor(startAnchor, figures);
            }

            if (!end.IsEmpty())
            {
                BindLastSegmentToAnchor(endAnchor, figures);
            }

            path.Figures = (PathFigureCollection)figures.GetAsFrozen();
        }

        private static void BindLastSegmentToAnchor(Point endAnchor, System.Collections.Generic.IEnumerable<PathFigure> figures)
        {
            // Only the last segment of the last figure is rebound; it is removed, cloned and
            // re-added because the cloned collection may hold frozen segments.
            var lastSegment = figures.Last().Segments.Last();
            figures.Last().Segments.Remove(lastSegment);

            PathSegment newSegment = lastSegment.CloneCurrentValue();
            // Only one of these two applies, chosen by the segment's type; any other segment type
            // goes back unchanged.
            TryModifyLastLine(endAnchor, newSegment);
            TryModifyLastPolyline(endAnchor, newSegment);

            figures.Last().Segments.Add(newSegment);
        }

        private static void TryModifyLastPolyline(Point endAnchor, PathSegment segment)
        {
            if (!(segment is PolyLineSegment polyLineSegment)) return;
            polyLineSegment.Points.RemoveAt(polyLineSegment.Points.Count - 1);
            polyLineSegment.Points.Add(endAnchor);
        }

        private static void TryModifyLastLine(Point endAnchor, PathSegment segment)
        {
            if (!(segment is LineSegment lineSegment)) return;
            lineSegment.Point = endAnchor;
            // Forced on so the final stretch to the anchor is drawn even if the source segment was
            // not stroked.
            lineSegment.IsStroked = true;
        }

        private static void BindFirstSegmentToAnchor(Point startAnchor, System.Collections.Generic.IEnumerable<PathFigure> figures)
        {
            figures.First().StartPoint = startAnchor;
        }

        private static Brush GetBrush(ArrowHead arrowHead, Shape targetPath)
        {
            // An unfilled or missing arrowhead gets a transparent fill, so FillContains in
            // hit-testing still covers its area.
            return arrowHead == null || !arrowHead.IsFilled ? Brushes.Transparent : targetPath.Stroke;
        }

        private Geometry GetArrowHeadGeometry(ArrowHeadPosition position, ArrowHead arrowHead, Shape target)
        {
            if (arrowHead == null)
            {
                return Geometry.Empty;
            }

            // Cloned because the arrowhead's shared geometry would otherwise take this line's
            // transform.
            var geometry = arrowHead.Geometry.Clone();

            PerformLayout(position, geometry, target, geometry, arrowHead.ScaleFactor);

            return geometry;
        }

        private void PerformLayout(ArrowHeadPosition position, Geometry geometry, Shape target, Geometry arrowHead, double scaleFactor)
        {
            // Layout is Tuple(point on path, angle in degrees); GetPositionAndRotation returns
            // null if Child is not a Shape, which would throw in the rotate step.
            var layout = GetPositionAndRotation(position);

            var transform = new TransformGroup();

            // Order inside the group matters: scale around the origin, then rotate, then
            // translate, so size and direction are set before the shape is moved onto the path.
            ScaleToStrokeThickness(geometry, target, transform, scaleFactor);
            RotateToAlignToPath(position, layout, transform);
            MoveToPathPoint(layout.Item1, transform);

            arrowHead.Transform = transform;
        }

        /// <summary>
        /// Translates the arrowhead geometry so that its center is on the path's end.
        /// </summary>
        /// <param name="point"></param>
        private static void MoveToPathPoint(Point point, TransformGroup transform)
        {
            var moveToPointTransform = new TranslateTransform(point.X, point.Y);
            transform.Children.Add(moveToPointTransform);
        }

        /// <summary>
        /// Rotates the arrowhead geometry so that it points to the end of the path.
        /// </summary>
        /// <param name="layout"></param>
        private static void RotateToAlignToPath(ArrowHeadPosition position, Tuple<Point, double> layout, TransformGroup transform)
        {
            var rotation = GetRotationAngle(position, layout);
            var alignToPathTransform = new RotateTransform(rotation);
            transform.Children.Add(alignToPathTransform);
        }
        
        private static void ScaleToStrokeThickness(Geometry geometry, Shape target, TransformGroup transform, double scaleFactor)
        {
            var bounds = geometry.Bounds;
            var scale = GetScaleFactor(target, bounds, scaleFactor);
            transform.Children.Add(new ScaleTransform(scale, scale));
        }

        private static Pen CreateLinePen(Shape targetPath)
        {
            var linePen = CreateArrowHeadPen(targetPath);
            linePen.DashCap = targetPath.StrokeDashCap;
            linePen.DashStyle = new DashStyle(targetPath.StrokeDashArray, targetPath.StrokeDashOffset);
            return linePen;
        }

        private static Pen CreateArrowHeadPen(Shape targetPath)
        {
            return new Pen
            {
                Brush = targetPath.Stroke,
                Thickness = targetPath.StrokeThickness,
                MiterLimit = targetPath.StrokeMiterLimit,
                EndLineCap = targetPath.StrokeEndLineCap,
                LineJoin = targetPath.StrokeLineJoin,
                StartLineCap = targetPath.StrokeStartLineCap
            };
        }

        private static double GetRotationAngle(ArrowHeadPosition position, Tuple<Point, double> layout)
        {
            // A start arrowhead turns 180 degrees so it points back away from the line, e.g. a
            // tangent angle of 30 gives 210.
            return layout.Item2 + ((position == ArrowHeadPosition.Start) ? 180 : 0);
        }

        private static double GetScaleFactor(Shape targetPath, Rect bounds, double scaleFactor)
        {
            // Thickness over height makes the arrowhead as tall as the stroke, and the factor then
            // multiplies that; e.g. thickness 2, height 10, factor 5 gives 0.2 * 5 = 1.
            return (targetPath.StrokeThickness / bounds.Height) * scaleFactor;
        }

        /// <summary>
        /// Retrieves position of the arrow head and its orientation.
        /// </summary>
        /// <returns></returns>
        private Tuple<Point, double> GetPositionAndRotation(ArrowHeadPosition position)
        {
            var drawing = (Shape)Child;

            if (drawing == null)
            {
                return null;
            }

            // The enum value is used directly as the length fraction, so Start and End have to map
            // to the numbers 0 and 1.
            double progress = (double)position;

            Point point;
            Point tangent;
            var clone = drawing.RenderedGeometry.GetFlattenedPathGeometry();

            try
            {
                clone.GetPointAtFractionLength(progress, out point, out tangent);
            }
            catch (ArgumentException)
            {
                // Fallback when the point cannot be sampled: a zero tangent gives Acos(0), an
                // angle of 90 degrees.
                tangent = new Point(0, 0);
                var vectorClone = clone.Bounds.TopLeft - clone.Bounds.BottomRight;
                point = new Point(vectorClone.X, vectorClone.Y);
            }

            // The sample comes from the untransformed geometry, so the child's render transform is
            // applied to bring it into the same space as the drawn line. The tangent is a direction:
            // it takes no translation and is made unit length again after any scaling.
            point = drawing.RenderTransform.Transform(point);
            var direction = drawing.RenderTransform.Value.Transform((Vector)tangent);
            if (direction.Length > 0)
            {
                direction.Normalize();
            }
            tangent = (Point)direction;
            
            return new Tuple<Point, double>(point, CalculateAngleFromTangentVector(tangent));
        }

        /// <summary>
        /// Calculates the angle between the line and the horizontal axis, from the tangential vector at the line's end.
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        private static double CalculateAngleFromTangentVector(Point point)
        {
            double cos = point.X; //cosinus of the line slope angle is the X coordinate of the tangent (i.e. the adjacent cathetus)
            double sin = point.Y; //sinus of the line slope angle is the Y coordinate of the tangent (i.e. the opposite cathetus)

            // Acos only yields 0 to 180 degrees; the sine sign below picks the lower half, e.g.
            // tangent (0, -1) gives 270.
            var angle = Math.Acos(cos) * 180 / Math.PI; // mind your degs and rads!
            if (sin < 0)
            {
                angle = 360d - angle;
            }
            return angle;
        }
    }
}
