/*
 * Exposes a read-only WPF Point that implementers give as their binding point.
 */
using System.Windows;

namespace Pathways.UI
{
    public interface IBiopaxRefBindingPointProvider
    {
        Point BindingPoint { get; }
    }
}
