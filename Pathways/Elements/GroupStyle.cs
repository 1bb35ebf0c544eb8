namespace Pathways.Elements
{
    public enum GroupStyle
    {
        None,
        Group,
        Complex,
        Pathway
    }
}
