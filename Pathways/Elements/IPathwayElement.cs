namespace Pathways.Elements
{
    public interface IPathwayElement
    {
        string GraphId { get; }

        Bounds Bounds { get; }
    }
}
