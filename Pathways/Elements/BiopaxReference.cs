namespace Pathways.Elements
{
    /// <summary>
    /// A literature reference, shown by its number.
    /// </summary>
    public class BiopaxReference
    {
        public int Number { get; set; }
    }
}
