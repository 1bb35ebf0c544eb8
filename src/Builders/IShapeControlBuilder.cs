/*
 * Declares how a control is produced for a shape element.
 */
using Pathways.Elements;
using Pathways.UI.Controls;

namespace Pathways.UI.Builders
{
    public interface IShapeControlBuilder
    {
        ShapeControlBase BuildControl(IShapeElement element);
    }
}
