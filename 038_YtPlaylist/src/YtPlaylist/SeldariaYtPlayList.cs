/*
 * Registers the playlist plugin with its host through the SentraPlugin contract. GetAllInfos
 * reports fixed metadata, GetID a constant identifier, and PlugEditor opens a modal editor on the
 * data the host passes in. Init always returns true, and the image and download queries always
 * return new empty lists whatever input they get.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;

namespace YtPlaylist {
  public class SeldariaYtPlayList : SentraPlugin{
    public PluginData PlugEditor(PluginData inputString) {
      Editor editor = new Editor();

      // Shows the editor modally, so the call blocks until the dialog closes, then disposes it
      // because a form closed after ShowDialog stays undisposed; the method returns inputString
      // itself rather than reading editor.Data back.
      editor.Data = inputString;
      editor.ShowDialog();
      editor.Dispose();
      return inputString;
    }

    public string GetID() {
      return "FDCAA322-C5D3-48EF-YT-ListEB54CEDC";
    }

    public bool Init() {
      return true;
    }

    public List<string> GetUsedImages(PluginData inputString) {
      List<string> images = new List<string>();

      return images;
    }

    public List<string> GetUsedDownloads(PluginData inputString) {
      List<string> downloads = new List<string>();

      return downloads;
    }

    public PluginData GetAllInfos() {
      List<string> usedImages = new List<string>();

       PluginData data = new PluginData {
        UsedImages        = usedImages,
        PluginVersion     = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
        RVersion          = "0001",
        Name              = "_yt_playlist",
        Description       = "_yt_playlist_description",
        Languages         = "de|en",
        Author            = "Seldaria Core Team",
        AuthorWWW         = "https://www.seldaria-cms.example",
        AuthorWWW1        = "",
        Editable          = true,
        CsvTrash          = false,
        Category          = "multi-media",
        General           = false,
        Previewable       = true,
        Footer            = false,
        Header            = false,
        HeaderAdv         = false,
        OnlinePlugin      = true,
        Responsive        = true
      };
      return data;
    }
  }
}
