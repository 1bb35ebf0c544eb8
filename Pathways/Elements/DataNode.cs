namespace Pathways.Elements
{
    public class DataNode : Shape
    {
    }
}
