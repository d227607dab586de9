/*
 * Describes the style of a text-and-image block: image sizes, position and alignment strings, plus
 * separate padding, margin, background, border, radius, shadow, title-font and description-font
 * objects. The constructor gives the margin a non-empty default. Clone duplicates the nested
 * styles, and Read loads a saved block from a file or creates that file with defaults when it is
 * missing.
 */
using Utils = Imaging.SDK.Utils;
using DataObjects;

namespace ParagraphData
{
    public class TextImage
    {
        /// <summary>
        /// Numeric defaults are 180 for ImgMaxWidth, 45 for Width and 5 for ImgPadding. Position
        /// defaults to "bottom", and both alignments default to "center".
        /// </summary>
        private int _imgmaxwidth = 180;
        private int _width = 45;
        private int _imgpadding = 5;
        private string _position = "bottom";
        private string _titlealign = "center";
        private string _desalign = "center";

        private PaddingData _padding = new PaddingData();
        private PaddingData _margin = new PaddingData();
        private BackgroundData _background = new BackgroundData();
        private BorderData _border = new BorderData();
        private RadiusData _radius = new RadiusData();
        private ShadowData _shadow = new ShadowData();
        private FontData _titlefont = new FontData();
        private FontData _desfont = new FontData();

        /// <summary>
        /// Field initializers run before this body, so _margin already exists when Margin is set
        /// here. Every new TextImage, including the one Read starts from, has an active single
        /// margin of right 5 and bottom 5.
        /// </summary>
        public TextImage()
        {
            Margin.Active = true ;
            Margin.right = 5 ;
            Margin.bottom = 5 ;
            Margin.type = "single";
        }

        #region Properties
        public int ImgMaxWidth
        {
            get { return _imgmaxwidth; }
            set { _imgmaxwidth = value; }
        }
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public int ImgPadding
        {
            get { return _imgpadding; }
            set { _imgpadding = value; }
        }
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public string TitleAlign
        {
            get { return _titlealign; }
            set { _titlealign = value; }
        }
        public string DesAlign
        {
            get { return _desalign; }
            set { _desalign = value; }
        }
        public PaddingData Padding
        {
            get { return _padding; }
            set { _padding = value; }
        }
        public PaddingData Margin
        {
            get { return _margin; }
            set { _margin = value; }
        }
        public BackgroundData Background
        {
            get { return _background; }
            set { _background = value; }
        }
        public BorderData Border
        {
            get { return _border; }
            set { _border = value; }
        }
        public RadiusData Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }
        public ShadowData Shadow
        {
            get { return _shadow; }
            set { _shadow = value; }
        }

        public FontData TitleFont
        {
            get { return _titlefont; }
            set { _titlefont = value; }
        }
        /// <summary>
        /// The property DescFont is backed by _desfont, and Read matches the key "DescFont".
        /// </summary>
        public FontData DescFont
        {
            get { return _desfont; }
            set { _desfont = value; }
        }
        #endregion

        /// <summary>
        /// MemberwiseClone copies the numbers, strings and references. The eight assignments that
        /// follow replace each reference with that object's own Clone, so editing the copy does not
        /// reach the source through a shared nested object.
        /// </summary>
        public TextImage Clone()
        {
            TextImage data = (TextImage)MemberwiseClone();
            data.Background = Background.Clone();
            data.Border = Border.Clone();
            data.Shadow = Shadow.Clone();
            data.Radius = Radius.Clone();
            data.Margin = Margin.Clone();
            data.Padding = Padding.Clone();
            data.TitleFont = TitleFont.Clone();
            data.DescFont = DescFont.Clone();
            return data;
        }
        /// <summary>
        /// Does not use this instance and returns a new TextImage. The constructor's margin
        /// defaults carry over when the file is missing.
        /// </summary>
        public TextImage Read(string file)
        {
            TextImage data = new TextImage();

            // The first call writes the defaults to the file, so later calls read that file back.
            if (System.IO.File.Exists(file) == false)
            {
                Utils.SavePhpSerialized(data, file);
                return data;
            }

            System.Collections.Hashtable ht = Utils.ReadFile(file);

            data = (TextImage)Utils.HashtableToObject(ht, data);

            // Keys are compared case-sensitively with the eight nested property names. Each match
            // is rebuilt by that type's FillData and then cloned before it is assigned.
            foreach (string k in ht.Keys)
            {
                if (k == "Background")
                {
                    BackgroundData fd = new BackgroundData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.Background = fd.Clone();
                }
                if (k == "Shadow")
                {
                    ShadowData fd = new ShadowData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.Shadow = fd.Clone();
                }
                if (k == "Radius")
                {
                    RadiusData fd = new RadiusData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.Radius = fd.Clone();
                }
                if (k == "Border")
                {
                    BorderData fd = new BorderData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.Border = fd.Clone();
                }
                // A "Margin" key in the file replaces the constructor's margin of right 5 and
                // bottom 5. Without that key, the margin is whatever remains after
                // HashtableToObject.
                if (k == "Margin")
                {
                    PaddingData fd = new PaddingData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.Margin = fd.Clone();
                }
                if (k == "Padding")
                {
                    PaddingData fd = new PaddingData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.Padding = fd.Clone();
                }
                if (k == "TitleFont")
                {
                    FontData fd = new FontData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.TitleFont = fd.Clone();
                }
                if (k == "DescFont")
                {
                    FontData fd = new FontData();
                    fd = fd.FillData((System.Collections.Hashtable)ht[k]);
                    data.DescFont = fd.Clone();
                }
            }
            return data;
        }
    }
}
