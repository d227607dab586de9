using System;
using System.Collections.Generic;

namespace Formular
{
    /// <summary>The contact form paragraph: a form built of fields whose entries are mailed to the receiver.</summary>
    public class Formular : PluginIF.SentraPlugin
    {
        /// <summary>
        /// Hands the data to the editor and returns the same object; the editor writes the
        /// paragraph's DataFile and CsvFile.
        /// </summary>
        public PluginIF.PluginData PlugEditor(PluginIF.PluginData inputString)
        {
            Editor edt = new Editor();
            edt.Data = inputString;
            edt.ShowDialog();
            edt.Dispose();
            return inputString;
        }

        public String GetID()
        {
            return "E10AB7ED-8A06-42BE-BFB3-5E0A345BA6F4";
        }

        public bool Init()
        {
            return true;
        }

        /// <summary>The images of the form's fieldsets, read from the paragraph's CsvFile.</summary>
        public List<String> GetUsedImages(PluginIF.PluginData inputString)
        {
            using (Editor edt = new Editor()) return edt.GetUsedImagesDLL(inputString);
        }

        public List<String> GetUsedDownloads(PluginIF.PluginData inputString)
        {
            return new List<String>();
        }

        public PluginIF.PluginData GetAllInfos()
        {
            PluginIF.PluginData p = new PluginIF.PluginData();
            p.PluginVersion = "1.00";
            p.RVersion = "0001";
            p.Name = "_formular";
            p.Description = "_formulardescription";
            p.Languages = "de|en";
            p.Author = "Example Developers";
            p.AuthorWWW = "http://www.vendor.example";
            p.AuthorWWW1 = "http://www.product.example";

            p.Previewable = true;
            p.Editable = true;
            p.Responsive = true;
            p.Serverscript = true;
            p.CsvTrash = true;
            p.Category = "form";
            return p;
        }
    }
}
