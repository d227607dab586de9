/*
 * Implements the SentraPlugin interface for a design viewer component. PlugEditor hands the plugin
 * data to a modal Editor dialog and returns the same object. GetUsedImages reads the stored item
 * list to report image files, GetUsedDownloads reports none, and GetAllInfos describes the plugin
 * to its host.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;

namespace DesignViewer
{
    public class HorLines : SentraPlugin
    {

        public PluginData PlugEditor(PluginData inputString)
        {
            Editor minimalCss = new Editor();
            minimalCss.Data = inputString;
            // ShowDialog blocks until the dialog closes, so Dispose only runs once editing is
            // finished.
            minimalCss.ShowDialog();
            minimalCss.Dispose();
            return inputString;
        }

        public string GetID()
        {
            return "42C58BFF-36DA-4bdc-908A-DD3DFD0DA880";
        }

        public bool Init()
        {
            return true;
        }

        public List<string> GetUsedImages(PluginData inputString)
        {
            // The images of the paragraph's items, as the editor stored them.
            List<string> result = new List<string>();
            // Loads the data file named by the plugin data as DesignViewerData; its ItemData
            // string then yields the Items list.
            DesignViewerData data = (DesignViewerData)PluginHandler.DataEditor.ReadData(inputString.DataFile, new DesignViewerData());
            foreach (Items item in PluginHandler.DataEditor.ItemsFromString<Items>(data.ItemData))
                if (item.ImageFile != "") result.Add(item.ImageFile);
            return result;
        }

        public List<string> GetUsedDownloads(PluginData inputString)
        {
            List<string> result = new List<string>();

            // Always returns an empty list.
            return result;
        }

        public PluginData GetAllInfos()
        {
            PluginData result = new PluginData();

            result.PluginVersion    = "1.00";
            result.RVersion         = "0001";
            result.Name             = "_designviewer";
            result.Description      = "_description";
            result.Languages        = "de|en";
            result.Category         = "diverses";
            result.Author           = "Plugin Author";
            result.Previewable      = true;
            result.AuthorWWW        = "http://www.plugin-author.example";
            result.Editable         = true;
            result.General          = false;
            result.Footer           = false;
            result.Responsive       = true;

            return result;
        }
    }
}
