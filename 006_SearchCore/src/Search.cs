/*
 * Plugin entry for the search core: it reports fixed metadata, opens the Editor dialog on a
 * plugin's data and reports that it uses no images or downloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SearchCore
{
    public class Search : PluginIF.SentraPlugin
    {
        public PluginIF.PluginData PlugEditor(PluginIF.PluginData inputString)
        {
            // Show Editor
            Editor edt = new Editor();
            // The data is handed to the editor before the modal ShowDialog call, and the same
            // inputString is returned after the dialog closes and is disposed.
            edt.Data = inputString;
            edt.ShowDialog();
            edt.Dispose();
            return inputString;
        }

        public String GetID()
        {
            // Constant identifier, so every call returns the same string.
            return "AF7F6BDD-F3B4-4bbd-A752-E73D34DBD3EE";
        }

        public bool Init()
        {
            return true;
        }

        public List<String> GetUsedImages(PluginIF.PluginData inputString)
        {
            List<String> ret = new List<String>();

            return ret;
        }

        public List<String> GetUsedDownloads(PluginIF.PluginData inputString)
        {
            List<String> ret = new List<String>();

            return ret;
        }

        public PluginIF.PluginData GetAllInfos()
        {
            PluginIF.PluginData p = new PluginIF.PluginData();
            p.PluginVersion = "1.00";
            p.RVersion = "0001";
            // Name and Description use the same underscore key form as the language lookups in the
            // dialogs, and Languages lists codes separated by "|".
            p.Name = "_search";
            p.Description = "_searchdescription";
            p.Languages = "de|en";
            p.Author = "Example Developers";
            p.AuthorWWW = "http://www.vendor.example";
            p.AuthorWWW1 = "http://www.product.example";

            p.Previewable = true;
            p.Editable = true;
            p.General = true;
            p.Footer = true;
            p.Header = false;
            p.Category = "core";
            p.Removeable = false;
            p.HideFromSelector = true;
            return p;
        }
    }
}
