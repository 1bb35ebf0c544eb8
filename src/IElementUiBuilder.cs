/*
 * Pairs a check of whether an element is supported with building its WPF element, given a services
 * provider.
 */
using System.Windows;
using Pathways.Elements;

namespace Pathways.UI
{
    internal interface IElementUiBuilder
    {
        bool CanBuild(IPathwayElement element);

        FrameworkElement Build(IPathwayElement element,
                               IUiBuilderServicesProvider services);
    }
}
