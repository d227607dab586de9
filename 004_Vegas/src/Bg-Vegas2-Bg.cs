/*
 * Holds an image entry with an on/off flag, and a plugin that hands its data to an Editor dialog
 * and reports fixed metadata. The host passes PluginData into PlugEditor for editing and into
 * GetUsedImages for the image list. GetAllInfos builds a fresh descriptor on each call.
 */
using System.Collections.Generic;
using System.IO;
using PluginIF;

namespace Vegas
{
    /// <summary>
    /// Img starts as an empty string and Act starts as true.
    /// </summary>
    public class ImageItem
    {
        private string _img = "";
        private bool _act = true;
        public string Img
        {
            get
            {
                return this._img;
            }
            set
            {
                this._img = value;
            }
        }
        public bool Act
        {
            get
            {
                return this._act;
            }
            set
            {
                this._act = value;
            }
        }
        /// <summary>
        /// Both fields are a string and a bool, so this shallow copy leaves no mutable state shared
        /// with the original.
        /// </summary>
        public ImageItem Clone()
        {
            return (ImageItem)this.MemberwiseClone();
        }
    }
    public class ImageCollage : SentraPlugin
    {
        /// <summary>
        /// Returns the same object given to the editor, so any edits come back only as changes made
        /// to that object.
        /// </summary>
        public PluginData PlugEditor(PluginData inputString)
        {
            Editor ed = new Editor();
            ed.Data = inputString;
            ed.ShowDialog();
            ed.Dispose();
            return inputString;
        }
        public string GetID()
        {
            return "3D46126E-13F8-40ef-AC72-6B08631520C7";
        }
        /// <summary>
        /// Always reports success and does no setup.
        /// </summary>
        public bool Init()
        {
            return true;
        }
        /// <summary>
        /// The images of the slideshow, read from the paragraph's data file by an editor never shown.
        /// </summary>
        public List<string> GetUsedImages(PluginData inputString)
        {
            // The empty list is replaced at once, so the caller gets exactly what GetUsedImagesDLL
            // returns.
            List<string> File = new List<string>();
            Editor ed = new Editor();
            File = ed.GetUsedImagesDLL(inputString);
            return File;
        }
        public List<string> GetUsedDownloads(PluginData inputString)
        {
            // A new empty list on every call, never null.
            List<string> Download = new List<string>();
            return Download;
        }
        public PluginData GetAllInfos()
        {
            List<string> File = new List<string>();
            PluginData inputString = new PluginData();
            inputString.UsedImages = File;
            inputString.PluginVersion = "1.0.0.0";
            inputString.RVersion = "0001";
            inputString.Name = "_vegas";
            inputString.Description = "_vegasdescription";
            // Several languages are joined with '|'.
            inputString.Languages = "de|en";
            inputString.Author = "Example Plugin Authors";
            inputString.AuthorWWW = "http://www.vendor.example";
            inputString.AuthorWWW1 = "http://www.vendor-site.example";
            // Editable is true because PlugEditor opens an editing dialog.
            inputString.Editable = true;
            inputString.CsvTrash = false;
            inputString.Category = "image";
            inputString.General = false;
            inputString.Previewable = true;
            inputString.Footer = false;
            inputString.Header = false;
            return inputString;
        }
    }
}
