/*
 * Wraps a group element in a GroupControl, placed on the canvas at the group's Left/Top and sized
 * to its Width/Height.
 */
using System.Windows;
using System.Windows.Controls;
using Pathways.Elements;
using Pathways.UI.Controls;

namespace Pathways.UI.Builders
{
    internal class GroupUiBuilder : IElementUiBuilder
    {
        public bool CanBuild(IPathwayElement element)
        {
            return element is Group;
        }

        public FrameworkElement Build(IPathwayElement element, IUiBuilderServicesProvider services)
        {
            var group = (Group) element;
            GroupControl uiElement = CreateControl(group);
            PositionElementOnCanvas(uiElement, group);
            return uiElement;
        }

        private static GroupControl CreateControl(Group group)
        {
            return new GroupControl(group);
        }

        private static void PositionElementOnCanvas(FrameworkElement element, Group group)
        {
            Canvas.SetLeft(element, group.Left);
            Canvas.SetTop(element, group.Top);
            // Groups always get Z index 0, unlike lines, which take theirs from the graphics, so
            // anything with a higher index draws above the group.
            Panel.SetZIndex(element, 0);
            element.Width = group.Width;
            element.Height = group.Height;
        }
    }
}
