/*
 * Exposes, read-only, the pathway element that goes with an implementing control.
 */
using Pathways.Elements;

namespace Pathways.UI.Controls
{
    public interface IPathwayControl
    {
        IPathwayElement Element { get; }
    }
}
