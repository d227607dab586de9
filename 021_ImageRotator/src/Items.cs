/*
 * Describes one image entry of the rotator: its file, whether it is active, a crop rectangle with
 * zoom, quality and scale settings, a link, a caption text and a per-item transition. Like the
 * rotator settings, each property is a plain wrapper around a field with a default and no checks,
 * so values such as crop sizes or zoom are kept exactly as assigned. Entries start inactive and
 * uncropped.
 */
namespace ImageRotator
{
    public class Items
    {
        private string _imagefile = "";
        public string ImageFile
        {
            get
            {
                return _imagefile;
            }
            set
            {
                this._imagefile = value;
            }
        }

        /// <summary>
        /// Active starts false, so a newly created entry stays inactive until something sets it.
        /// </summary>
        private bool _active = false;
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                this._active = value;
            }
        }

        /// <summary>
        /// Turning CropActive off does not reset the crop values below; they are kept and come back
        /// into play if it is switched on again.
        /// </summary>
        private bool _cropactive = false;
        public bool CropActive
        {
            get
            {
                return _cropactive;
            }
            set
            {
                this._cropactive = value;
            }
        }
        private string _linkdata = "";
        public string LinkData
        {
            get
            {
                return _linkdata;
            }
            set
            {
                this._linkdata = value;
            }
        }
        /// <summary>
        /// The crop rectangle starts at origin 0,0 with width and height 100; zero, negative or
        /// oversized values are stored without checks.
        /// </summary>
        private int _cropx = 0;
        public int CropX
        {
            get
            {
                return _cropx;
            }
            set
            {
                this._cropx = value;
            }
        }
        private int _cropy = 0;
        public int CropY
        {
            get
            {
                return _cropy;
            }
            set
            {
                this._cropy = value;
            }
        }

        private int _cropw = 100;
        public int CropW
        {
            get
            {
                return _cropw;
            }
            set
            {
                this._cropw = value;
            }
        }

        private int _croph = 100;
        public int CropH
        {
            get
            {
                return _croph;
            }
            set
            {
                this._croph = value;
            }
        }

        /// <summary>
        /// Zoom starts at 100 while Quality and Correction start at 0; none of them is
        /// range-checked.
        /// </summary>
        private int _zoom = 100;
        public int Zoom
        {
            get
            {
                return _zoom;
            }
            set
            {
                this._zoom = value;
            }
        }

        private int _correction = 0;
        public int Correction
        {
            get
            {
                return _correction;
            }
            set
            {
                this._correction = value;
            }
        }

        private int _quality = 0;
        public int Quality
        {
            get
            {
                return _quality;
            }
            set
            {
                this._quality = value;
            }
        }

        /// <summary>
        /// CrFormat is a free-form string that defaults to "free"; it is not checked against any
        /// list of formats.
        /// </summary>
        private string _crformat = "free";
        public string CrFormat
        {
            get
            {
                return _crformat;
            }
            set
            {
                this._crformat = value;
            }
        }

        private int _scalemode = 0;
        public int ScaleMode
        {
            get
            {
                return _scalemode;
            }
            set
            {
                this._scalemode = value;
            }
        }

        private int _linkmode = 0;
        public int LinkMode
        {
            get
            {
                return _linkmode;
            }
            set
            {
                this._linkmode = value;
            }
        }

        /// <summary>
        /// This per-item Transition is stored apart from ImageRotatorData.Transition; setting
        /// either one leaves the other unchanged.
        /// </summary>
        private int _transition = 0;
        public int Transition
        {
            get
            {
                return _transition;
            }
            set
            {
                this._transition = value;
            }
        }

        private string _text = "";
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                this._text = value;
            }
        }

        /// <summary>
        /// TextIsHTML is only a flag; Text is neither escaped nor checked here, whatever the flag
        /// says.
        /// </summary>
        private bool _textishtml = false;
        public bool TextIsHTML
        {
            get
            {
                return _textishtml;
            }
            set
            {
                this._textishtml = value;
            }
        }
    }
}
