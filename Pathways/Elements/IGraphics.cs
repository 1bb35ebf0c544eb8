namespace Pathways.Elements
{
    /// <summary>
    /// Size and place of a shape, by its centre.
    /// </summary>
    public interface IGraphics : IShapeStyleAttributes
    {
        double Width { get; }
        double Height { get; }
        double CenterX { get; }
        double CenterY { get; }
        int ZIndex { get; }
        bool IsDoubleLine { get; }
    }
}
