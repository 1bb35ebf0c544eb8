namespace Pathways.Elements
{
    public enum Align
    {
        Left,
        Center,
        Right
    }
}
