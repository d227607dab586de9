namespace YtPlaylist {
  /// <summary>
  /// One video of the playlist: its YouTube id and the title the list shows.
  /// </summary>
  public class VideoItem {
    public string VideoId { get; set; } = "";
    public string Title { get; set; } = "";
  }
}
