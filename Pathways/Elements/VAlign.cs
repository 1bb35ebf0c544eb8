namespace Pathways.Elements
{
    public enum VAlign
    {
        Top,
        Middle,
        Bottom
    }
}
