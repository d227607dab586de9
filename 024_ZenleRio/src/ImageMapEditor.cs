/*
 * Connects the image map editor to a host as a SentraPlugin. PlugEditor stamps the incoming
 * PluginData with this plugin's ID and edits it in a modal Form1. GetUsedImages asks a new,
 * unshown Form1 which images the data uses. GetAllInfos returns fixed metadata about the plugin.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using PluginIF;
using WindowsApplication1;

namespace ZenleRio
{
    public class ImageMapEditor:SentraPlugin
    {
        public PluginData PlugEditor(PluginData inputString)
        {
            Form1 form1 = new Form1();
            form1.Data = inputString;
            // The ID is set after the data is assigned, so the form sees its owner ID from the
            // start.
            form1.Data.MyOwnID = this.GetID();
            form1.ShowDialog();
            form1.Dispose();
            // Returns the object that was passed in, not form1.Data.
            return inputString;
        }

        public string GetID()
        {
            return "ECiMapstart-6942-400B-B243-F6CE19032012";
        }

        public bool Init()
        {
            return true;
        }

        public List<string> GetUsedImages(PluginData inputString)
        {
            List<string> usedImages = new List<string>();

            Form1 form1 = new Form1();
            usedImages = form1.GetUsedImagesDLL(inputString);
            return usedImages;
        }

        public List<string> GetUsedDownloads(PluginData inputString)
        {
            // This plugin always reports no downloads.
            List<string> downloads = new List<string>();
            return downloads;
        }

        public PluginData GetAllInfos()
        {
            List<string> usedImages = new List<string>();

            PluginData pd = new PluginData();
            pd.UsedImages = usedImages;

            // The version is read from the running assembly at call time, so it follows the build.
            pd.PluginVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            pd.RVersion = "0001";
            pd.Name = "_imagemap";
            pd.Description = "_imagemapdescription";
            pd.Languages = "de|en";
            pd.Author = "Seldaria Core Team";
            pd.AuthorWWW = "https://www.seldaria-cms.example";
            pd.AuthorWWW1 = "";
            pd.Editable = true;
            pd.AllowNavigation = false;
            pd.CsvTrash = false;
            pd.CsvDatTrash = true;
            pd.Category = "image";
            pd.General = true;
            pd.Previewable = true;
            pd.Footer = true;
            pd.Header = true;
            return pd;

        }



    }
}
