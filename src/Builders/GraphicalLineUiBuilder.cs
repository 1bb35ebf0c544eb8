/*
 * Shared pipeline that turns a connector line element into a positioned control. A subclass
 * accepts a connector type and supplies route segments. The base chains the segments into one path
 * figure and shifts the geometry so the element's bounds start at the origin. It then sizes the
 * path from the stroked render bounds and finds a label anchor halfway along the length. Finally
 * it adds arrow heads looked up by name in a theme dictionary and places the result at the bounds'
 * top-left with the line's Z index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Pathways.Elements;
using Pathways.UI.Controls;
using Pathways.UI.Converters;
using Point = System.Windows.Point;

namespace Pathways.UI.Builders
{
    internal abstract class GraphicalLineUiBuilder : IElementUiBuilder
    {
        /// <summary>
        /// Loaded on first use and then reused by this builder instance; only the arrow head
        /// lookups read it.
        /// </summary>
        private ResourceDictionary _resources;
        private const string ResourceDictionaryUri = "/Pathways.UI;component/Themes/generic.xaml";

        private ResourceDictionary Resources
        {
            get { return _resources ?? (_resources = CreateResourceDictionary()); }
        }

        private static ResourceDictionary CreateResourceDictionary()
        {
            return new ResourceDictionary
            {
                Source = new Uri(ResourceDictionaryUri, UriKind.RelativeOrAbsolute)
            };
        }

        /// <summary>
        /// The type check runs first, so CanBuildInternal can rely on receiving a GraphicalLine.
        /// </summary>
        public bool CanBuild(IPathwayElement element)
        {
            return element is GraphicalLine && CanBuildInternal((GraphicalLine) element);
        }

        protected abstract bool CanBuildInternal(GraphicalLine element);

        public FrameworkElement Build(IPathwayElement element, IUiBuilderServicesProvider services)
        {
            var graphicalLine = (GraphicalLine) element;
            PathGeometry pathGeometry = CreatePathGeometry(graphicalLine);

            // PositionElementOnCanvas places the control at Bounds.Left/Top, so the geometry is
            // shifted by the opposite amount to keep that offset from being applied twice.
            pathGeometry.Transform = new TranslateTransform(-element.Bounds.Left, -element.Bounds.Top);

            // Measured with a pen of the line's thickness so the stroke width is included in the
            // path's size.
            Rect renderBounds = pathGeometry.GetRenderBounds(new Pen(Brushes.Black, graphicalLine.Graphics.LineThickness));

            var path = CreatePath(pathGeometry, ((GraphicalLine)element).Graphics);
            path.Width = renderBounds.Width;
            path.Height = renderBounds.Height;

            Point middlePoint;
            // GetPointAtFractionLength throws ArgumentException for some geometries; then the
            // centre of the bounds is used instead, shifted by the same transform into local
            // coordinates.
            try
            {
                Point tangent;
                pathGeometry.GetPointAtFractionLength(.5, out middlePoint, out tangent);
            }
            catch (ArgumentException)
            {
                middlePoint = pathGeometry.Transform.Transform(GetCenter(element.Bounds));
            }

            FrameworkElement uiElement = AddArrowHeads(path, graphicalLine.Graphics);

            var lineControl = new GraphicalLineControl(element, uiElement, middlePoint);
            PositionElementOnCanvas(lineControl, graphicalLine);
            return lineControl;
        }

        private static Point GetCenter(Bounds bounds)
        {
            return new Point(bounds.Left + bounds.Width/2, bounds.Top + bounds.Height/2);
        }

        private PathGeometry CreatePathGeometry(GraphicalLine lineElement)
        {
            var pathFigure = new PathFigure();
            AddSegmentsToPath(GetSegments(lineElement), pathFigure);
            return new PathGeometry(new[] {pathFigure});
        }

        private static void PositionElementOnCanvas(UIElement uiElement, GraphicalLine element)
        {
            Panel.SetZIndex(uiElement, GetZIndex(element));
            Canvas.SetLeft(uiElement, element.Bounds.Left);
            Canvas.SetTop(uiElement, element.Bounds.Top);
        }

        private static int GetZIndex(GraphicalLine shape)
        {
            return shape.Graphics.ZIndex;
        }

        /// <summary>
        /// Returns the bare path unless at least one end names an arrow head. A name missing from
        /// the resources leaves that end without a head, but the adorner is still used.
        /// </summary>
        private FrameworkElement AddArrowHeads(FrameworkElement path, LineGraphics graphics)
        {
            Pathways.Elements.Point startGraphPoint = graphics.Points[0];
            Pathways.Elements.Point endGraphPoint = graphics.Points[graphics.Points.Count - 1];
            
            bool isEndArrowDefined = IsArrowHeadDefined(endGraphPoint);
            bool isStartArrowDefined = IsArrowHeadDefined(startGraphPoint);
            bool showArrowHeads = isEndArrowDefined || isStartArrowDefined;
            if (!showArrowHeads)
            {
                return path;
            }

            var adorner = new ArrowHeadAdorner
            {
                Child = path
            };

            if (isEndArrowDefined && Resources.Contains(endGraphPoint.ArrowHead))
            {
                adorner.EndArrowHead = (ArrowHead) Resources[endGraphPoint.ArrowHead];
            }

            if (isStartArrowDefined && Resources.Contains(startGraphPoint.ArrowHead))
            {
                adorner.StartArrowHead = (ArrowHead) Resources[startGraphPoint.ArrowHead];
            }

            return adorner;
        }

        /// <summary>
        /// An empty name or "Line" means a plain end with no head.
        /// </summary>
        private static bool IsArrowHeadDefined(Pathways.Elements.Point point)
        {
            return !String.IsNullOrEmpty(point.ArrowHead) && point.ArrowHead != "Line";
        }

        /// <summary>
        /// Stroke brush, thickness and dash pattern all come from the pen that PenConverter builds
        /// from the line graphics.
        /// </summary>
        private static Path CreatePath(Geometry pathGeometry, LineGraphics graphics)
        {
            Pen pen = PenConverter.Convert( graphics );
            return new Path
            {
                Data = pathGeometry,
                Stroke = pen.Brush,
                StrokeThickness = pen.Thickness,
                StrokeDashArray = pen.DashStyle.Dashes
            };
        }

        /// <summary>
        /// Materialises the sequence once, because subclasses may yield lazily and it is read
        /// twice: once for the start point and once for the segments.
        /// </summary>
        private void AddSegmentsToPath(IEnumerable<Segment> segments, PathFigure figure)
        {
            Segment[] segmentsArray = segments as Segment[] ?? segments.ToArray();
            AddStartPoint(segmentsArray, figure);
            foreach (Segment segment in segmentsArray)
            {
                figure.Segments.Add(CreateVisualSegment(segment));
            }
        }

        /// <summary>
        /// An empty sequence, for example from a line with fewer than two points, makes First throw
        /// InvalidOperationException.
        /// </summary>
        private static void AddStartPoint(IEnumerable<Segment> segments, PathFigure figure)
        {
            Segment firstSegment = segments.First();
            figure.StartPoint = new Point(firstSegment.Start.X, firstSegment.Start.Y);
        }

        /// <summary>
        /// The default is a straight, stroked line to the segment's end; its start is implied by
        /// the previous segment or the figure's start point.
        /// </summary>
        protected virtual PathSegment CreateVisualSegment(Segment segment)
        {
            return new LineSegment(new Point(segment.End.X, segment.End.Y), true);
        }

        protected abstract IEnumerable<Segment> GetSegments(GraphicalLine element);
    }
}
