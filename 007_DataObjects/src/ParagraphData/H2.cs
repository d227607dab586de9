/*
 * Holds the style of an H2 heading: an alignment string plus separate padding, margin, background,
 * border, radius, shadow and font objects. Clone copies the object and then gives the copy its own
 * clone of each nested style. Fill builds a new H2 from a hashtable or from a file, mapping the
 * flat values first and then rebuilding each nested style from its own sub-table with that style's
 * FillData.
 */
using DataObjects;
using Utilities;
using Utils = Imaging.SDK.Utils;

namespace ParagraphData
{
    public class H2
    {
        /// <summary>
        /// Alignment defaults to "left" and is stored as a free string; no allowed values are
        /// checked.
        /// </summary>
        private string _align = "left";

        private PaddingData _padding = new PaddingData();
        private PaddingData _margin = new PaddingData();
        private BackgroundData _background = new BackgroundData();
        private BorderData _border = new BorderData();
        private RadiusData _radius = new RadiusData();
        private ShadowData _shadow = new ShadowData();
        private FontData _captionfont = new FontData();

        #region Properties
        public string Align
        {
            get { return _align; }
            set { _align = value; }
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
        /// <summary>
        /// The property is named TitleFont and its backing field is _captionfont. Fill looks for
        /// the key "TitleFont", so the stored key follows the property name.
        /// </summary>
        public FontData TitleFont
        {
            get { return _captionfont; }
            set { _captionfont = value; }
        }
        #endregion

        /// <summary>
        /// MemberwiseClone copies the Align string and the references. The seven assignments that
        /// follow replace each shared reference with that object's own Clone, so that editing the
        /// copy's styles does not change the source through a shared nested object.
        /// </summary>
        public H2 Clone()
        {
            H2 data = (H2)MemberwiseClone();
            data.Background = Background.Clone();
            data.Border = Border.Clone();
            data.Shadow = Shadow.Clone();
            data.Radius = Radius.Clone();
            data.Margin = Margin.Clone();
            data.Padding = Padding.Clone();
            data.TitleFont = TitleFont.Clone();
            return data;
        }

        /// <summary>
        /// Does not use this instance and returns a new H2. Any nested key absent from the table
        /// leaves the nested object as it stands after HashtableToObject. A nested value that is
        /// not a Hashtable makes its cast throw InvalidCastException.
        /// </summary>
        public H2 Fill(System.Collections.Hashtable ht)
        {
            H2 data = new H2();
            data = (H2)Utils.HashtableToObject(ht, data);

            // Keys are compared case-sensitively against the property names. Each match is rebuilt
            // by that type's FillData and then cloned before it is assigned.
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
            }
            return data;
        }
        /// <summary>
        /// Reads the file into a hashtable and passes it to Fill(Hashtable), so both overloads
        /// produce the same result for the same data.
        /// </summary>
        public H2 Fill(string file)
        {
            System.Collections.Hashtable ht = Utils.ReadFile(file);
            return Fill(ht);
        } 
    }
}
