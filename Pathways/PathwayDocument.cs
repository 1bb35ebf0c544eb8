using System.Collections.Generic;
using Pathways.Elements;

namespace Pathways
{
    /// <summary>
    /// A pathway diagram: its elements in document order.
    /// </summary>
    public class PathwayDocument
    {
        public List<IPathwayElement> ChildElements { get; } = new List<IPathwayElement>();

        /// <summary>
        /// An invalid document is drawn empty.
        /// </summary>
        public bool IsInvalid { get; set; }
    }
}
