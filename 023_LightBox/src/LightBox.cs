/*
 * Adapts the lightbox gallery to the host's plugin interface. Editing opens an Editor dialog on
 * the given PluginData and hands the same object back. Image lookup is passed to a fresh, unshown
 * Editor, downloads are always empty, and GetAllInfos builds fixed metadata.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PluginIF;
namespace LightBox
{
    public class LightBox : PluginIF.SentraPlugin
    {

        public PluginData PlugEditor(PluginData inputString)
        {
            Editor editor = new Editor();
            editor.Data = inputString;
            // ShowDialog blocks until the user closes the form, so Dispose and the return happen
            // only after editing ends.
            editor.ShowDialog();
            editor.Dispose();
            // Returns the reference passed in, not editor.Data, so only in-place changes to that
            // object reach the caller.
            return inputString;
        }

        public string GetID() { return "686941B5-4F06-40bd-B996-445C251F0AB1"; }

        public bool Init() { return true; }

        public List<string> GetUsedImages(PluginData inputString)
        {
            // The gallery's images, read from the paragraph's data file by an editor never shown.
            List<string> imgs = new List<string>();
            Editor editor = new Editor();
            imgs = editor.GetUsedImagesDLL(inputString);
            return imgs;
        }

        public List<string> GetUsedDownloads(PluginData inputString)
        {
            // There are no downloads, so this is always an empty list.
            List<string> downs = new List<string>();
            return downs;
        }

        public PluginData GetAllInfos()
        {
            PluginData plugdata = new PluginData();
            plugdata.PluginVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            plugdata.RVersion = "0001";
            plugdata.Name = "_lightbox";
            plugdata.Description = "_lightboxdescription";
            plugdata.Author = "Example Developers";
            plugdata.AuthorWWW = "https://www.cms-vendor.example";
            plugdata.AuthorWWW1 = "";
            plugdata.Previewable = true;
            plugdata.Editable = true;
            plugdata.General = true;
            plugdata.Footer = false;
            plugdata.Header = false;
            plugdata.Category = "image";
            plugdata.CsvTrash = false;
            plugdata.CsvDatTrash = false;

            return plugdata;
        }
    }
}
