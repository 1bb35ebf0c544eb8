using System.Collections.Generic;

namespace Pathways.Elements
{
    /// <summary>
    /// An element that cites literature references.
    /// </summary>
    public interface ICommentGroup
    {
        List<BiopaxReference> BiopaxRefs { get; }
    }
}
