using System.Collections.Generic;

namespace Pathways.Elements
{
    public class Shape : IShapeElement, ICommentGroup
    {
        public string GraphId { get; set; }
        public string TextLabel { get; set; }
        public ShapeGraphics Graphics { get; set; } = new ShapeGraphics();
        public List<BiopaxReference> BiopaxRefs { get; } = new List<BiopaxReference>();

        IGraphics IShapeElement.Graphics
        {
            get { return Graphics; }
        }

        /// <summary>
        /// Computed from the centre and size in Graphics.
        /// </summary>
        public Bounds Bounds
        {
            get
            {
                return new Bounds(Graphics.CenterX - Graphics.Width / 2, Graphics.CenterY - Graphics.Height / 2,
                                  Graphics.Width, Graphics.Height);
            }
        }
    }
}
