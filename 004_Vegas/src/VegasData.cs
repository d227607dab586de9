using System.ComponentModel;

namespace Vegas
{
    /// <summary>
    /// The background slideshow's settings; ItemData holds its ImageItem list as one serialized
    /// string. Times are in milliseconds.
    /// </summary>
    public class VegasData
    {
        [Browsable(false)]
        public string ItemData { get; set; } = "";
        public int Delay { get; set; } = 5000;
        public string Transition { get; set; } = "fade";
        public int TransitionDuration { get; set; } = 1000;
        public bool Shuffle { get; set; }
    }
}
