namespace FotoTextSplit
{
    /// <summary>
    /// Plain settings holder: every property is a straight read/write of its field with no
    /// validation, so range checks (crop inside the image, positive zoom) must happen wherever
    /// these values are set or used.
    /// </summary>
    public class FotoTextSplitData
    {
        #region HostProperties
        /// <summary>
        /// Gets the X top of the crop
        /// </summary>
        public int CropX
        {
            get{ return this._cropx; }
            set { this._cropx = value; }
        }
        /// <summary>
        /// Gets the Y top of the crop
        /// </summary>
        public int CropY
        {
            get{ return this._cropy; }
            set{ this._cropy = value; }
        }
        /// <summary>
        /// Gets width of the crop
        /// </summary>
        public int CropW
        {
            get{ return this._cropw; }
            set{ this._cropw = value; }
        }
        /// <summary>
        /// Gets the height of the crop
        /// </summary>
        public int CropH
        {
            get{ return this._croph; }
            set{ this._croph = value; }
        }
        /// <summary>
        /// Gets the image zoom
        /// </summary>
        public int Zoom
        {
            get{ return this._zoom; }
            set{ this._zoom = value; }
        }
        /// <summary>
        /// Gets or sets whether foto crop is active
        /// </summary>
        public bool CropActive
        {
            get{ return this._cropactive; }
            set{ this._cropactive = value; }
        }
        /// <summary>
        /// Gets or sets whether the foto is left or right
        /// </summary>
        public bool LeftRight
        {
            get{ return this._leftright; }
            set{ this._leftright = value; }
        }
        /// <summary>
        /// Gets or sets theLink Mode
        /// </summary>
        public int LinkMode
        {
            get{ return this._linkmode; }
            set{ this._linkmode = value; }
        }
        /// <summary>
        /// Gets or sets the Button Style
        /// </summary>
        public string BtnStyle
        {
            get{ return this._btnstyle; }
            set{ this._btnstyle = value; }
        }
        /// <summary>
        /// Gets or sets the Button Text
        /// </summary>
        public string BtnText
        {
            get{ return this._btntext; }
            set{ this._btntext = value; }
        }
        /// <summary>
        /// Gets or sets the Link
        /// </summary>
        public string Link
        {
            get{ return this._link; }
            set{ this._link = value; }
        }
        /// <summary>
        /// Gets or sets the Text
        /// </summary>
        public string Text
        {
            get{ return this._Text; }
            set{ this._Text = value; }
        }
        /// <summary>
        /// Gets or sets the image
        /// </summary>
        public string Image
        {
            get{ return this._Image; }
            set{ this._Image = value; }
        }
        #endregion
        #region HostFields
        /// <summary>
        /// Defaults describe a fresh block: crop origin at 0,0 with size 100 by 100, zoom 100,
        /// cropping off.
        /// </summary>
        private int _cropx = 0;
        private int _cropy = 0;
        /// <summary>
        /// Width and height start at 100 rather than 0, so a crop turned on before the user picks
        /// an area still covers a non-empty region.
        /// </summary>
        private int _cropw = 100;
        private int _croph = 100;
        private int _zoom = 100;
        private bool _cropactive = false;
        /// <summary>
        /// Starts false; which side false means is decided by the code that reads LeftRight.
        /// </summary>
        private bool _leftright = false;
        private int _linkmode = 0;
        /// <summary>
        /// Button style and caption start filled in, so a new block shows a usable button before
        /// anything is entered.
        /// </summary>
        private string _btnstyle = "default";
        private string _btntext = "Klick mich!";
        /// <summary>
        /// Strings start empty rather than null, so readers can use them without a null check
        /// unless a caller assigns null through the setter.
        /// </summary>
        private string _link = "";
        private string _Text = "";
        private string _Image = "";
        #endregion
    }
}
