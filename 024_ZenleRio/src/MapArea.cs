namespace ZenleRio
{
    /// <summary>One clickable rectangle of the image map, in image pixels, with the page it links to.</summary>
    public class MapArea
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public string Link { get; set; } = "";
        public string Title { get; set; } = "";
    }
}
