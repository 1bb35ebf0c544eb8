namespace Pathways.Elements
{
    public class Label : Shape
    {
    }
}
