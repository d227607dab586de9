/*
 * Edits a playlist's videos as a list: DataRead parses the VideoItems string into _videos,
 * DataWrite serializes the list back, and captions come from each video's title.
 */
using System.Collections.Generic;

namespace YtPlaylist {
  /// <summary>
  /// The editor of a playlist: its settings and its videos, kept in YtData.VideoItems.
  /// </summary>
  public class Editor : PluginHandler.DataEditor {
    readonly List<VideoItem> _videos = new List<VideoItem>();

    public Editor() : base(new YtData(), "_title") {
      UseItems(_videos, () => new VideoItem());
    }

    protected override void DataRead() {
      _videos.AddRange(ItemsFromString<VideoItem>(((YtData)Settings).VideoItems));
    }

    protected override void DataWrite() {
      ((YtData)Settings).VideoItems = ItemsToString(_videos);
    }

    protected override string ItemCaption(object item, int index) {
      string title = ((VideoItem)item).Title;
      // An empty title falls back to the base caption, so untitled videos still get a label.
      return title != "" ? title : base.ItemCaption(item, index);
    }
  }
}
