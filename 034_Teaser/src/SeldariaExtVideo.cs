/*
 * Implements the SentraPlugin contract for a teaser plugin. The host can open a modal editor on a
 * PluginData, read a fixed identifier and an always-true Init result, ask for used images and
 * downloads, and fetch a descriptive PluginData record. Whatever Editor does through its Data
 * property is how edits reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;

namespace Teaser
{
    /// <summary>
    /// Description of SeldariaExtVideo.
    /// </summary>
    public class SeldariaExtVideo : SentraPlugin
    {
        public PluginData PlugEditor(PluginData inputString)
        {
            Editor editor = new Editor();
            editor.Data = inputString;
            // ShowDialog blocks until the editor closes, so Dispose runs only afterwards.
            editor.ShowDialog();
            editor.Dispose();

            // Returns the same instance it was given, never an object created by the editor.
            return inputString;
        }

        public string GetID()
        {
            return "EF7D5281-6268-44c5-B040-C57BFC44897B";
        }

        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// Ignores its input and returns a new empty list, as the next method does too.
        /// </summary>
        public List<string> GetUsedImages(PluginData inputString)
        {
            List<string> usedImages = new List<string>();

            return usedImages;
        }

        public List<string> GetUsedDownloads(PluginData inputString)
        {
            List<string> usedImages = new List<string>();

            return usedImages;
        }

        public PluginData GetAllInfos()
        {
            List<string> usedImages = new List<string>();
            PluginData allInfos = new PluginData();
            allInfos.UsedImages = usedImages;
            // Reads the executing assembly's version, so the reported value follows the build's
            // version number.
            allInfos.PluginVersion =
                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            allInfos.RVersion = "0001";
            allInfos.Name = "_teaser";
            allInfos.Description = "_teaser_description";
            // Language codes are separated by a pipe character.
            allInfos.Languages = "de|en";

            allInfos.Author = "Example Developers";
            allInfos.AuthorWWW = "https://www.vendor.example";
            allInfos.AuthorWWW1 = "";

            allInfos.Editable = true;
            allInfos.CsvTrash = false;

            allInfos.Category = "sitemaps teaser";

            allInfos.General = false;
            allInfos.Previewable = true;

            allInfos.Footer = false;
            allInfos.Header = false;
            allInfos.HeaderAdv = false;

            allInfos.OnlinePlugin = false;

            return allInfos;
        }
    }
}
