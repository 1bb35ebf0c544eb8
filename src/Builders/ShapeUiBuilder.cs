/*
 * Turns Shape pathway elements into WPF controls placed on a Canvas. CanBuild accepts only Shape
 * instances, and Build casts to Shape, so callers are expected to check CanBuild first. The
 * graphics ShapeType selects a control builder from the shared collection. The resulting control
 * takes its size from the graphics width and height, is placed on the Canvas by its center point,
 * and gets the graphics z-index. When no builder is found for the type, null is returned and no
 * sizing or placement happens.
 */
using System.Windows;
using System.Windows.Controls;
using Pathways.Elements;
using Pathways.UI.Controls;

namespace Pathways.UI.Builders
{
    internal class ShapeUiBuilder : IElementUiBuilder
    {
        private readonly ShapeControlBuildersCollection _shapeBuilders;

        public ShapeUiBuilder(ShapeControlBuildersCollection shapeBuilders)
        {
            _shapeBuilders = shapeBuilders;
        }

        public virtual bool CanBuild(IPathwayElement element)
        {
            return element is Shape;
        }

        public virtual FrameworkElement Build(IPathwayElement element,
                                              IUiBuilderServicesProvider services)
        {
            // The cast needs a Shape, which CanBuild is what checks for.
            return CreateUiElement((Shape) element);
        }

        private FrameworkElement CreateUiElement(Shape shapeElement)
        {
            var builder = _shapeBuilders.GetBuilder(shapeElement.Graphics.ShapeType);
            // When GetBuilder returns null for this shape type, null is passed back to the caller
            // instead of throwing.
            if (builder != null)
            {
                return BuildUiElement(shapeElement,
                                      builder);
            }
            return null;
        }

        private static FrameworkElement BuildUiElement(Shape shapeElement,
                                                       IShapeControlBuilder builder)
        {
            var shapeUiElement = BuildControl(shapeElement, builder);
            SetSize(shapeUiElement, shapeElement);
            PositionElementOnCanvas(shapeUiElement, shapeElement);
            return shapeUiElement;
        }

        private static ShapeControlBase BuildControl(IShapeElement shapeElement,
                                                     IShapeControlBuilder builder) 
        {
            return builder.BuildControl(shapeElement);
        }

        private static void SetSize(FrameworkElement uiElement,
                                    IShapeElement shapeElement)
        {
            // Width and height are copied unchanged from the graphics, so they match the
            // half-extents that GetLeft and GetTop subtract.
            uiElement.Width = GetWidth(shapeElement);
            uiElement.Height = GetHeight(shapeElement);
        }

        private static void PositionElementOnCanvas(UIElement uiElement,
                                                    Shape shapeElement)
        {
            Canvas.SetLeft(uiElement,
                           GetLeft(shapeElement));
            Canvas.SetTop(uiElement,
                          GetTop(shapeElement));
            // The z-index comes straight from the graphics, so among overlapping siblings in the
            // same panel the higher value draws on top.
            Panel.SetZIndex(uiElement,
                            GetZIndex(shapeElement));
        }

        private static double GetHeight(IShapeElement dataNode)
        {
            return dataNode.Graphics.Height;
        }

        private static double GetWidth(IShapeElement dataNode)
        {
            return dataNode.Graphics.Width;
        }

        private static double GetTop(IShapeElement shape)
        {
            // This turns the stored center into the Canvas top edge. For example, CenterY 100 with
            // Height 40 gives a top of 80.
            return shape.Graphics.CenterY - shape.Graphics.Height / 2;
        }

        private static double GetLeft(IShapeElement shape)
        {
            // This turns the stored center into the Canvas left edge. For example, CenterX 50 with
            // Width 30 gives a left of 35.
            return shape.Graphics.CenterX - shape.Graphics.Width / 2;
        }

        private static int GetZIndex(IShapeElement shape)
        {
            return shape.Graphics.ZIndex;
        }
    }
}
