/*
 * Exposes this plugin to a host through SentraPlugin. It reports fixed metadata and an identifier,
 * opens the Editor form as a modal dialog for editing, and declares no images or downloads. No
 * state is kept between calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;

namespace PelvoFen
{
    public class PelvoFen : SentraPlugin
    {
        public PluginIF.PluginData PlugEditor(PluginIF.PluginData inputString)
        {
            // The dialog is shown modally, so Dispose runs only after it closes, and the same
            // PluginData object handed to the dialog is returned.
            Editor f = new Editor();
            f.Data = inputString;
            f.ShowDialog();
            f.Dispose();

            return inputString;

        }

        public string GetID()
        {
            // Constant identifier string; the same value is returned on every call.
            return "FBB5DE8E-C9C3-4DFA-9490-7B97E31BD628"; 
        }

        public bool Init()
        {
            return true;
        }

        public List<string> GetUsedImages(PluginIF.PluginData inputString)
        {
            // Always empty, so the plugin reports no image dependencies; GetUsedDownloads does the
            // same for downloads.
            List<string> images = new List<string>();
            
            return images;
        }


        public List<string> GetUsedDownloads(PluginIF.PluginData inputString)
        {
            List<string> downloads = new List<string>();

            return downloads;
        }

        public PluginIF.PluginData GetAllInfos()
        {
            PluginIF.PluginData data = new PluginIF.PluginData();

            data.PluginVersion ="1.0.0.1";
            data.RVersion = "0001";

            data.Name = "_voting";
            data.Description = "_votimgdescription";
            data.Languages= "de|en";
            data.Author = "Example Plugin Authors";
            data.AuthorWWW = "http://www.plugin-author.example";
            data.AuthorWWW1 = "http://www.plugin-vendor.example";
            data.Editable = true;
            data.CsvTrash = false;
            data.Category = "form community";
            data.General = false;
            data.Previewable = true;
            data.Footer = false;
            data.Header = false;
            return data;
        }


    }

  
}
