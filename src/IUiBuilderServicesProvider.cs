/*
 * Looks up the element UI builder that matches a given pathway element.
 */
using Pathways.Elements;

namespace Pathways.UI
{
    internal interface IUiBuilderServicesProvider
    {
        IElementUiBuilder FindBuilderForElement(IPathwayElement element);
    }
}
