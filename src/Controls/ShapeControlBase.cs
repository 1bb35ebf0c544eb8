/*
 * A canvas control that draws a shape element as a shape child plus, when the element has text, a
 * label child laid on top. The element becomes the DataContext, so size, fill, stroke and font
 * settings are bindings on paths under it. Subclasses supply only the shape and may change the
 * fill. Rotation turns the whole canvas about its centre. For double-line elements, the first
 * render swaps the shape for an outline of its widened stroke.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Pathways.Elements;
using Pathways.UI.Converters;
using Point = System.Windows.Point;
using Shape = System.Windows.Shapes.Shape;
using Label = System.Windows.Controls.Label;
using ColorConverter = Pathways.UI.Converters.ColorConverter;
using FontStyleConverter = Pathways.UI.Converters.FontStyleConverter;
using FontWeightConverter = Pathways.UI.Converters.FontWeightConverter;
using FontSizeConverter = Pathways.UI.Converters.FontSizeConverter;
using FontFamilyConverter = Pathways.UI.Converters.FontFamilyConverter;

namespace Pathways.UI.Controls
{
    public abstract class ShapeControlBase : Canvas, IPathwayControl
    {
        /// <summary>
        /// Set once the double-line outline has replaced the shape, so OnRender does the swap only
        /// once.
        /// </summary>
        private bool _isOutlineCreated;
        private IShapeElement _element;
        private Label _label;
        private Shape _shape;
        private bool _clipLabel;
        private const double BrokenLineStrokeLength = 3;

        public IPathwayElement Element
        {
            get { return _element; }
        }

        /// <summary>
        /// True binds the label's Width and Height to the element size. False binds MinWidth and
        /// MinHeight instead, so the label may grow past the shape. Nothing happens when there is
        /// no label.
        /// </summary>
        public bool ClipLabel
        {
            get { return _clipLabel; }
            set
            {
                _clipLabel = value;
                UpdateLabelClipping();
            }
        }

        private void UpdateLabelClipping()
        {
            if (HasNoLabel())
            {
                return;
            }
            SetLabelWidth();
            SetLabelHeight();
        }

        /// <summary>
        /// The element must be stored first, because creating the shape reads its graphics. The
        /// shape is added before the label so the label draws above it.
        /// </summary>
        protected ShapeControlBase(IShapeElement element)
        {
            SetSourceElement( element );
            CreateChildControls();
            ConfigureShape();
            ConfigureLayout();
            ConfigureLabel();
        }

        private void SetSourceElement(IShapeElement element)
        {
            // Children inherit this DataContext, so the relative binding paths used throughout
            // resolve against the element.
            DataContext = _element = element;
        }

        private void CreateChildControls()
        {
            CreateShape();
            CreateLabel();
        }

        private void CreateLabel()
        {
            // The label exists only if TextLabel is non-empty at construction; later text changes
            // do not add or remove it.
            if (HasNoLabel())
            {
                return;
            }

            _label = new Label();
            Children.Add( _label );
        }

        private bool HasNoLabel()
        {
            return String.IsNullOrEmpty(_element.TextLabel);
        }

        private void CreateShape()
        {
            _shape = CreateShape(_element.Graphics);
            Children.Add( _shape );
        }

        protected abstract Shape CreateShape(IGraphics graphics);

        /// <summary>
        /// Bindings on the old shape are cleared before it is dropped, and ConfigureShape then
        /// binds the new shape the same way.
        /// </summary>
        private void ReplaceShape(Shape newShape)
        {
            BindingOperations.ClearAllBindings(_shape);
            int index = Children.IndexOf(_shape);
            Children.Remove(_shape);
            _shape = newShape;
            // Put back in the old shape's place, so a label added after it is still drawn on top.
            Children.Insert(index, _shape);
            ConfigureShape();
        }
        
        private void ConfigureLabel()
        {
            if (HasNoLabel())
            {
                return;
            }
            SetLabelContent();
            SetFontSize();
            SetFontStyle();
            SetFontWeight();
            SetLabelColor();
            SetFontFamily();
            SetLabelPadding();

            AlignLabelContent();

            SetLabelWidth();
            SetLabelHeight();
        }

        private void ConfigureLayout()
        {
            SetWidth();
            SetHeight();
        }

        private void ConfigureShape()
        {
            SetFill();
            SetRotation();
            SetStroke();

            SetShapeWidth();
            SetShapeHeight();
        }

        private void SetRotation()
        {
            // Applied to the whole canvas, label included, around its centre. The graphics must be
            // ShapeGraphics or the cast throws.
            RenderTransform = new RotateTransform(GetRotationAngle((ShapeGraphics) _element.Graphics));
            RenderTransformOrigin = new Point(0.5, 0.5);
        }

        private static double GetRotationAngle(ShapeGraphics graphics)
        {
            return RotationConverter.Convert(graphics.Rotation);
        }

        private void AlignLabelContent()
        {
            _label.SetBinding(Control.HorizontalContentAlignmentProperty,
                new Binding("Graphics.Align") {Converter = new AlignConverter()});
            _label.SetBinding(Control.VerticalContentAlignmentProperty,
                new Binding("Graphics.VAlign") {Converter = new VAlignCoverter()});
        }

        private void SetLabelColor()
        {
            _label.SetBinding(Control.ForegroundProperty, new Binding("Graphics.Color") {Converter = new ColorConverter()});
        }

        private void SetFontStyle()
        {
            _label.SetBinding(Control.FontStyleProperty, new Binding("Graphics.FontStyle") {Converter = new FontStyleConverter()});
        }

        private void SetFontFamily()
        {
            _label.SetBinding(Control.FontFamilyProperty, new Binding("Graphics.FontName")
            {
                Converter = new FontFamilyConverter(),
            });
        }

        private void SetFontWeight()
        {
            _label.SetBinding(Control.FontWeightProperty, new Binding("Graphics.FontWeight")
            {
                Converter = new FontWeightConverter(),
            });
        }

        private void SetFontSize()
        {
            _label.SetBinding(Control.FontSizeProperty, new Binding("Graphics.FontSize") {Converter = new FontSizeConverter()});
        }

        private void SetLabelPadding()
        {
            // Zero padding makes the label's text area the full size bound below.
            _label.Padding = new Thickness();
        }

        private void SetLabelContent()
        {
            _label.SetBinding(ContentControl.ContentProperty, "TextLabel");
        }

        private void SetHeight()
        {
            SetBinding( HeightProperty, "Graphics.Height");
        }

        private void SetShapeHeight()
        {
            _shape.SetBinding(HeightProperty, "Graphics.Height");
        }

        private void SetLabelHeight()
        {
            // Both bindings are cleared first, so switching ClipLabel does not leave the old pair
            // in force.
            BindingOperations.ClearBinding( _label, HeightProperty );
            BindingOperations.ClearBinding( _label, MinHeightProperty );

            _label.SetBinding( ClipLabel ? HeightProperty : MinHeightProperty, "Graphics.Height");
        }

        private void SetWidth()
        {
            SetBinding(WidthProperty, "Graphics.Width");
        }

        private void SetShapeWidth()
        {
            _shape.SetBinding( WidthProperty, "Graphics.Width");
        }

        private void SetLabelWidth()
        {
            BindingOperations.ClearBinding( _label, WidthProperty );
            BindingOperations.ClearBinding( _label, MinWidthProperty );

            _label.SetBinding( ClipLabel ? WidthProperty : MinWidthProperty, "Graphics.Width");
        }

        private void SetStroke()
        {
            _shape.SetBinding(Shape.StrokeThicknessProperty, "Graphics.LineThickness");
            _shape.SetBinding(Shape.StrokeProperty, new Binding("Graphics.Color") {Converter = new ColorConverter()});
            // The dash pattern comes from the line style, with BrokenLineStrokeLength passed as
            // the converter parameter.
            _shape.SetBinding(Shape.StrokeDashArrayProperty, new Binding("Graphics.LineStyle")
                                                {
                                                    Converter = new StrokeDashArrayConverter(),
                                                    ConverterParameter = BrokenLineStrokeLength
                                                });
        }

        /// <summary>
        /// Virtual so subclasses can replace the fill binding. It also runs again for a replacement
        /// shape.
        /// </summary>
        protected virtual void SetFill()
        {
            _shape.SetBinding(Shape.FillProperty, new Binding("Graphics.FillColor") {Converter = new ColorConverter()});
        }

        /// <summary>
        /// The outline needs the shape's rendered geometry, which is not available until layout has
        /// run, so the swap waits for the first render.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (_element.Graphics.IsDoubleLine && !_isOutlineCreated)
            {
                ReplaceShape(CreateOutlinedShape(_shape));
                // Stretch.Fill scales the outline path to the width and height bound by
                // ConfigureShape.
                _shape.Stretch = Stretch.Fill;
                _isOutlineCreated = true;
            }
        }

        public Brush CustomBackground
        {
            // Reads and writes the current shape's fill directly; a shape swapped in later gets
            // the bound fill again through SetFill.
            get { return _shape.Fill; }
            set { _shape.Fill = value; }
        }

        private Shape CreateOutlinedShape(Shape source)
        {
            var pen = new Pen( ColorConverter.ConvertToBrush( _element.Graphics.Color ), _element.Graphics.LineThickness * 2.5 )
            {
                LineJoin = PenLineJoin.Round,
                EndLineCap = PenLineCap.Round,
            };
            // Widens the stroke with a pen 2.5 times the line thickness, then outlines the result,
            // giving a band whose edges are stroked by the bindings ConfigureShape applies.
            // Example: thickness 2 gives a 5-unit band.
            PathGeometry pathGeometry = source.RenderedGeometry.GetWidenedPathGeometry( pen ).GetOutlinedPathGeometry();
            return new Path { Data = pathGeometry };
        }
    }
}
