using System.ComponentModel;

namespace Supersized
{
    /// <summary>
    /// The full-screen slideshow's options; ItemData holds its Slide list as one serialized string.
    /// Times are in milliseconds; Transition numbers the slideshow's effects (0 none, 1 fade, ...).
    /// </summary>
    public class SupersizedData
    {
        [Browsable(false)]
        public string ItemData { get; set; } = "";
        public bool Autoplay { get; set; } = true;
        public int SlideInterval { get; set; } = 5000;
        public int Transition { get; set; } = 1;
        public int TransitionSpeed { get; set; } = 750;
        public bool Random { get; set; }
        public bool Navigation { get; set; } = true;
        public bool Thumbnails { get; set; }
    }

    /// <summary>One slide: an image of the project's image pool, its title and the page it links to.</summary>
    public class Slide
    {
        public string Image { get; set; } = "";
        public string Title { get; set; } = "";
        public string Link { get; set; } = "";
    }
}
