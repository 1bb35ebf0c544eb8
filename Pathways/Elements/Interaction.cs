namespace Pathways.Elements
{
    public class Interaction : GraphicalLine
    {
    }
}
