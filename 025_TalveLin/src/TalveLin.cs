/*
 * Implements the SentraPlugin contract for a plugin that reports fixed metadata and opens a modal
 * editor without altering the data it receives. The host reads the plugin's descriptive and
 * capability flags through GetAllInfos, and PlugEditor shows an Editor dialog and hands back the
 * PluginData it was given. No images or downloads are ever reported as used.
 */
namespace TalveLin
{
    using PluginIF;
    using System;
	using System.Windows.Forms;
    using System.Collections.Generic;

    public class TalveLin : SentraPlugin
    {
        public PluginData PlugEditor(PluginData inputString)
        {
            Editor SOPEdit = new Editor();
            SOPEdit.ShowDialog();
            // ShowDialog blocks until the form closes, and a form shown modally is not disposed on
            // close, so Dispose releases its resources here.
            SOPEdit.Dispose();

            // The same instance that was passed in is returned to the caller.
            return inputString;
        }

        public string GetID()
        {
            return "CA8485C5-387D-4258-971B-F3800B4D70EE";
        }

        public bool Init()
        {
            // Reports successful initialization without doing any setup.
            return true;
        }

        public List<string> GetUsedImages(PluginData inputString)
        {
            // A new empty list is built on each call.
            List<string> usedfiles = new List<string>();
            return usedfiles;
        }

        public List<string> GetUsedDownloads(PluginData inputString)
        {
            List<string> usedfiles = new List<string>();
            return usedfiles;
        }

        public PluginData GetAllInfos()
        {
            List<String> downloads = new List<String>();
            PluginData data = new PluginData();
            //means that the plug is compatible to 1.0.0.0
            data.PluginVersion = "1.0.0.0";
            data.RVersion = "0001";
            data.Name = "_onpage";
            data.Description = "_onpagedescription";
            data.Languages = "de|en";
            //autor informations
            data.Author = "Example Core Team";
            data.AuthorWWW = "http://www.plugin-studio.example";
            data.AuthorWWW1 = "http://www.cms-core.example";
            //what functions does the plugin have
            data.Editable = false;
            data.CsvTrash = false;
            data.Category = "diverses";
            //if its a general plugin
            data.General = false;
            //preview informations
            data.Previewable = true;
            data.Footer = false;
            data.Header = false;
            data.AllowNavigation = false;
            data.FlashRequired = false;
            data.UseFlash = false;
            data.UseH2Text = true;
            data.IeNet = false;

            return data;
        }
    }
}
