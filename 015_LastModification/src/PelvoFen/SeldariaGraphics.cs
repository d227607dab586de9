/*
 * Exposes an image plugin to a host through the SentraPlugin interface, together with ImageData, a
 * plain settings object for one image. PlugEditor shows a modal Editor on the PluginData it is
 * given and returns that same object. GetUsedImages uses an Editor that is never shown to list the
 * images referenced by the data. GetUsedDownloads reports nothing, and GetAllInfos builds a new
 * descriptor of fixed plugin metadata on each call.
 */
using PluginIF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace PelvoFen 
{
    public class SeldariaGraphics : SentraPlugin
    {
        #region SeldariaPlugin Members

        /// <summary>
        /// The input reference itself is returned, so any edit made through Data must change that
        /// object for the caller to see it. Dispose is called explicitly because a form shown with
        /// ShowDialog is only hidden when it closes, not disposed.
        /// </summary>
        public PluginIF.PluginData PlugEditor(PluginIF.PluginData inputString)
        {
            Editor newDlg = new Editor();
            newDlg.Data = inputString;
            newDlg.ShowDialog();
            newDlg.Dispose();
            return inputString;
        }

        #endregion

        #region SeldariaPlugin Members


        /// <summary>
        /// Returns a constant, so every instance and every call yields the same identifier.
        /// </summary>
        public String GetID()
        {
            return "FDCAA322-C5D3-48EF-98F8-82B5EB54CEDC";
        }

        /// <summary>
        /// Does no setup and reports success unconditionally.
        /// </summary>
        public bool Init()
        {
            return true;
        }

        #endregion


        #region SeldariaPlugin Members


        /// <summary>
        /// The empty list created first is replaced by whatever GetUsedImagesDLL returns. The
        /// Editor here only serves that call and is never displayed.
        /// </summary>
        public List<String> GetUsedImages(PluginIF.PluginData inputString)
        {
            List<String> usedimages = new List<string>();
            Editor newDlg = new Editor();
            usedimages = newDlg.GetUsedImagesDLL(inputString);
            
            return usedimages;
        }

        #endregion

        #region SeldariaPlugin Members


        /// <summary>
        /// Returns a new empty list on every call, so this plugin declares no downloads regardless
        /// of its input.
        /// </summary>
        public List<String> GetUsedDownloads(PluginIF.PluginData inputString)
        {
            List<String> useddownloads = new List<string>();
            return useddownloads;
        }

        #endregion

        #region SeldariaPlugin Members

        public PluginIF.PluginData GetAllInfos()
        {
            List<string> usedimages = new List<string>();
            PluginIF.PluginData inputstring = new PluginIF.PluginData();
            inputstring.UsedImages = usedimages;
            inputstring.PluginVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            inputstring.RVersion = "0001";
            inputstring.Name = "_image";
            inputstring.Description = "_imagedescription";
            inputstring.Languages = "de|en";
            inputstring.Author = "Seldaria Core Team";
            inputstring.AuthorWWW = "https://www.seldaria-cms.example";
            inputstring.AuthorWWW1 = "";
            inputstring.Editable = true;
            inputstring.CsvTrash = false;

            inputstring.Category = "image";
            inputstring.General = true;
            inputstring.Previewable = true;
            inputstring.Footer = true;
            inputstring.Header = true;
            inputstring.HeaderAdv = true;
            inputstring.Responsive = true;
            return inputstring;
            
        }

        #endregion
    }

    /// <summary>
    /// Every value sits in a private field behind a get/set property with no logic, and the strings
    /// start as empty rather than null. Setters do no checks, so null text or negative sizes are
    /// stored exactly as given.
    /// </summary>
    public class ImageData
    {
        private string _moduldata = "";
        private bool _lazyload = false;
        private string _imagefile = "";
        private bool _cropactive = false;
        private string _linkdata = "";

        /// <summary>
        /// The crop rectangle defaults to origin 0,0 with width and height 100, and Zoom also
        /// defaults to 100. Quality and Correction default to 0.
        /// </summary>
        private int _cropx = 0;
        private int _cropy = 0;
        private int _cropw = 100;
        private int _croph = 100;
        private int _zoom = 100;
        private int _correction = 0;
        private int _quality = 0;

        /// <summary>
        /// CrFormat is kept as text rather than a number, with default "169". ScaleMode starts at
        /// 1, while LinkMode, Align and CaptionMode start at 0.
        /// </summary>
        private string _crformat = "169";
        private int _scalemode = 1;
        private int _linkmode = 0;
        private string _alt = "";
        private string _text = "";
        private string _imgclass = "";

        private int _plugsaveindex = 0;
        private bool _overlay = false;
        private int _align = 0;
        private int _captionmode = 0;
        private string _caption = "";
        private string _deco = "";

        public String ModulData
        {
            get { return _moduldata; }
            set { _moduldata = value; }
        }

        public bool LazyLoad
        {
            get { return _lazyload; }
            set { _lazyload = value; }
        }

        public string ImageFile
        {
            get { return _imagefile; }
            set { _imagefile = value; }
        }

        public bool CropActive
        {
            get { return _cropactive; }
            set { _cropactive = value; }
        }

        public string LinkData
        {
            get { return _linkdata; }
            set { _linkdata = value; }
        }

        public int CropX
        {
            get { return _cropx; }
            set { _cropx = value; }
        }

        public int CropY
        {
            get { return _cropy; }
            set { _cropy = value; }
        }

        public int CropW
        {
            get { return _cropw; }
            set { _cropw = value; }
        }

        public int CropH
        {
            get { return _croph; }
            set { _croph = value; }
        }

        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        public int Correction
        {
            get { return _correction; }
            set { _correction = value; }
        }

        public int Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        public string CrFormat
        {
            get { return _crformat; }
            set { _crformat = value; }
        }

        public int ScaleMode
        {
            get { return _scalemode; }
            set { _scalemode = value; }
        }

        public int LinkMode
        {
            get { return _linkmode; }
            set { _linkmode = value; }
        }

        public string Alt
        {
            get { return _alt; }
            set { _alt = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string ImgClass
        {
            get { return _imgclass; }
            set { _imgclass = value; }
        }

        /// <summary>
        /// The property name PluginSaveIndex differs from its backing field _plugsaveindex. Code
        /// that works with this type through its public members sees only the property name.
        /// </summary>
        public int PluginSaveIndex
        {
            get { return _plugsaveindex; }
            set { _plugsaveindex = value; }
        }
        public bool Overlay
        {
            get { return _overlay; }
            set { _overlay = value; }
        }
        public int Align
        {
            get { return _align; }
            set { _align = value; }
        }
        public int CaptionMode
        {
            get { return _captionmode; }
            set { _captionmode = value; }
        }
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        public string Deco
        {
            get { return _deco; }
            set { _deco = value; }
        }
    }

}
