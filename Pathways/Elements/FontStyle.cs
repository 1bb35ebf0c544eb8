namespace Pathways.Elements
{
    public enum FontStyle
    {
        Normal,
        Italic
    }
}
