/*
 * Supplies the host with a fixed identifier and descriptive metadata for this plugin, opens a
 * modal editor over the plugin's data, and reports that no images or downloads are used. The
 * methods share no state, and each call builds its result afresh.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PluginIF;
namespace HorLines
{
    public class HorLines : SentraPlugin
    {
        public PluginData PlugEditor(PluginData inputString)
        {
             Editor editorDialog = new Editor();
             editorDialog.Data = inputString;
             // ShowDialog blocks until the editor closes, so disposal and the return happen only
             // after editing ends.
             editorDialog.ShowDialog();
             editorDialog.Dispose();
             // Returns the same reference that was assigned to the dialog's Data, not a new
             // object.
             return inputString;
        }

        public string GetID()
        {
            return "36219EFC-C835-4e12-827D-DB11D93D88B3";
        }

        public bool Init()
        {
            return(true);
        }

        /// <summary>
        /// Each call returns a new empty list, so a caller adding to it does not affect later
        /// calls.
        /// </summary>
        public List<string> GetUsedImages(PluginData inputString)
        {
            List<string> images = new List<string>();
            return images;
        }

        public List<string> GetUsedDownloads(PluginData inputString)
        {
            List<string> downloads = new List<string>();
            return downloads;
        }
        

        public PluginData GetAllInfos()
        {
            PluginData pdata = new PluginData();
            pdata.PluginVersion = "2.0.0.0";
            pdata.RVersion = "0001";      
            pdata.Name = "_hline"; 
            pdata.Description = "_hlinedescription";
            pdata.Languages = "de|en";		
            pdata.Category = "design";
            pdata.Author = "Plugin Author";
            pdata.Previewable = true;
            pdata.AuthorWWW = "https://www.plugin-author.example";
            pdata.Editable = true;
            pdata.General = false;
            pdata.Footer = true;
            pdata.Responsive = true;

            return (pdata);
        }

    }
}
