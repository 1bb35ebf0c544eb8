namespace Pathways.Elements
{
    public enum LineStyle
    {
        Solid,
        Broken
    }
}
