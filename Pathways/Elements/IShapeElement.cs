namespace Pathways.Elements
{
    public interface IShapeElement : IPathwayElement
    {
        string TextLabel { get; }

        IGraphics Graphics { get; }
    }
}
