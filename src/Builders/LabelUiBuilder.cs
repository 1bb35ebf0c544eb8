/*
 * Builds label elements with the shared shape pipeline, then turns off bounds clipping so content
 * may draw past the element's size; a null result passes through.
 */
using System.Windows;

namespace Pathways.UI.Builders
{
    internal class LabelUiBuilder : ShapeUiBuilder
    {
        public LabelUiBuilder(ShapeControlBuildersCollection shapeBuilders)
            : base(shapeBuilders)
        {
        }

        public override FrameworkElement Build(Pathways.Elements.IPathwayElement element, IUiBuilderServicesProvider services)
        {
            FrameworkElement uiElement = base.Build(element, services);
            if (uiElement != null)
                uiElement.ClipToBounds = false;
            return uiElement;
        }
    }
}
