namespace Pathways.Elements
{
    public interface IShapeStyleAttributes
    {
        string Color { get; }
        double LineThickness { get; }
        LineStyle LineStyle { get; }
    }
}
