namespace Pathways.Elements
{
    public enum FontWeight
    {
        Normal,
        Bold
    }
}
