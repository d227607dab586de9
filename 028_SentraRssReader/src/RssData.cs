namespace SentraRssReader
{
    /// <summary>
    /// The settings of one RSS reader paragraph: the feed and what of its items is shown.
    /// </summary>
    public class RssData
    {
        public string FeedUrl { get; set; } = "";
        public int ItemCount { get; set; } = 5;
        public bool ShowDate { get; set; } = true;
        public bool ShowDescription { get; set; } = true;
    }
}
