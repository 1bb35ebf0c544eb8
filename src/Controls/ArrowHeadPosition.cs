/*
 * Two-value enumeration that tells an arrow head at Start from one at End.
 */
namespace Pathways.UI.Controls
{
    public enum ArrowHeadPosition
    {
        Start,
        End,
    }
}
