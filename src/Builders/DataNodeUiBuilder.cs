/*
 * Builds data node elements through the shared shape pipeline, then turns on label clipping so the
 * label is bound to the node's exact size rather than a minimum size; a null result is passed
 * through.
 */
using System.Windows;
using Pathways.Elements;
using Pathways.UI.Controls;

namespace Pathways.UI.Builders
{
    internal class DataNodeUiBuilder : ShapeUiBuilder
    {
        public DataNodeUiBuilder(ShapeControlBuildersCollection shapeBuilders)
            : base(shapeBuilders)
        {
        }

        public override bool CanBuild(IPathwayElement element)
        {
            return element is DataNode;
        }

        public override FrameworkElement Build(IPathwayElement element, IUiBuilderServicesProvider services)
        {
            var control = (ShapeControlBase) base.Build(element, services);
            if (control != null)
                control.ClipLabel = true;
            return control;
        }
    }
}
