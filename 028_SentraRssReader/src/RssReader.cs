using System.Collections.Generic;
using System.Windows.Forms;

namespace SentraRssReader
{
    /// <summary>
    /// CMS-Plugin: RSS-Reader 
    /// </summary>
    public class RssReader : PluginIF.SentraPlugin
    {
        public PluginIF.PluginData PlugEditor(PluginIF.PluginData inputString)
        {
            Editor temp = new Editor();
            temp.Data = inputString;
            // ShowDialog blocks until the editor closes, so the data is returned only after
            // editing ends.
            temp.ShowDialog();
            temp.Dispose();

            // The same instance assigned to the editor's Data is handed back, so the result
            // carries whatever the editor changed on it; a null input comes back as null.
            return inputString;
        }

        /// <summary>
        /// Returns the ID of the plugin
        /// </summary>
        public string GetID()
        {
            // The ID is a fixed constant and must not change between builds.
            return "0e523b48-350c-4e23-bb70-74a739574736";
        }

        /// <summary>
        /// Called only on plugin initialization; is requried to handle database connections
        /// </summary>
        /// <returns>true/false (has the connection been established?)</returns>
        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// Specifies a list of images that are used by this plugin
        /// </summary>
        public List<string> GetUsedImages(PluginIF.PluginData inputString)
        {
            // Always returns a new empty list.
            List<string> temp = new System.Collections.Generic.List<string>();
            return temp;
        }

        public List<string> GetUsedDownloads(PluginIF.PluginData inputString)
        {
            List<string> temp = new System.Collections.Generic.List<string>();
            return temp;
        }

        public PluginIF.PluginData GetAllInfos()
        {
            PluginIF.PluginData output = new PluginIF.PluginData();
            output.PluginVersion = "1.00";
            output.RVersion = "0001";
            // Name and Description hold underscore-prefixed keys rather than display text.
            output.Name = "_rsstitel";
            output.Description = "_rssdescription";
            // Supported language codes are separated by a pipe.
            output.Languages = "de|en";
            output.Author = "Northwind Plugins";
            output.AuthorWWW = "http://www.plugin-author.example";
            output.Editable = true;
            output.Previewable = false;
            output.Responsive = true;
            // Glabale Plugins // 
            output.General = false;

            return output;
        }
    }
}
