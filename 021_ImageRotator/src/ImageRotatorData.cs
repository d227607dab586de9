/*
 * Holds the settings of one image rotator as plain get/set properties, each backed by a private
 * field that starts at a fixed default. No setter checks, clamps or converts its value, so ranges
 * and consistency between fields (such as BoxCol against BoxRow, or SliderWidth against
 * SliderHeight) are left to the code that fills and reads the object. String fields start as empty
 * strings rather than null, but a setter stores null if it is given one. ModulData and ItemData
 * carry text payloads that this class never parses.
 */
using System.Windows.Forms;
using LangCtrl;
using Structures;
using Pathes;
using PluginHandler;

namespace ImageRotator
{
    public class ImageRotatorData
    {
        /// <summary>
        /// ModulData is stored exactly as assigned; nothing in this class reads its content.
        /// </summary>
        private string _moduldata = "";
        public string ModulData
        {
            get
            {
                return _moduldata;
            }
            set
            {
                this._moduldata = value;
            }
        }

        private string _itemdata = "";
        /// <summary>
        /// Browsable(false) hides ItemData from a PropertyGrid or designer while leaving it public,
        /// so code can still set it; every other property in this class has no such attribute and
        /// stays visible there.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ItemData
        {
            get
            {
                return _itemdata;
            }
            set
            {
                this._itemdata = value;
            }
        }

        /// <summary>
        /// Format and ResizeMode are integer selectors that start at 0; their allowed values are
        /// not defined or checked here.
        /// </summary>
        private int _format = 0;
        public int Format
        {
            get
            {
                return _format;
            }
            set
            {
                this._format = value;
            }
        }

        private int _resizemode = 0;
        public int ResizeMode
        {
            get
            {
                return _resizemode;
            }
            set
            {
                this._resizemode = value;
            }
        }

        /// <summary>
        /// ControlNavi starts at 3 and DirNavi at 2, unlike most integer selectors in this class
        /// that start at 0, so a fresh object already carries these non-zero choices.
        /// </summary>
        private int _controlnavi = 3;
        public int ControlNavi
        {
            get
            {
                return _controlnavi;
            }
            set
            {
                this._controlnavi = value;
            }
        }

        private int _dirnavi = 2;
        public int DirNavi
        {
            get
            {
                return _dirnavi;
            }
            set
            {
                this._dirnavi = value;
            }
        }

        private int _dirctrl = 0;
        public int DirCtrl
        {
            get
            {
                return _dirctrl;
            }
            set
            {
                this._dirctrl = value;
            }
        }

        private int _captionposition = 0;
        public int CaptionPosition
        {
            get
            {
                return _captionposition;
            }
            set
            {
                this._captionposition = value;
            }
        }

        /// <summary>
        /// Of the boolean flags in this class, HoverPause is the only one that starts true; Thumbs,
        /// RandomStart, ManualAdvance, Glink and SmallThumbs all start false.
        /// </summary>
        private bool _thumbs = false;
        public bool Thumbs
        {
            get
            {
                return _thumbs;
            }
            set
            {
                _thumbs = value;
            }
        }

        private bool _hoverpause = true;
        public bool HoverPause
        {
            get
            {
                return _hoverpause;
            }
            set
            {
                _hoverpause = value;
            }
        }

        private bool _randomstart = false;
        public bool RandomStart
        {
            get
            {
                return _randomstart;
            }
            set
            {
                _randomstart = value;
            }
        }

        private bool _manualadvance = false;
        public bool ManualAdvance
        {
            get
            {
                return _manualadvance;
            }
            set
            {
                _manualadvance = value;
            }
        }


        /// <summary>
        /// Glink and GlinkTxt are independent fields: switching Glink off does not clear GlinkTxt,
        /// and setting text does not switch Glink on.
        /// </summary>
        private bool _glink = false;
        public bool Glink
        {
            get
            {
                return _glink;
            }
            set
            {
                this._glink = value;
            }
        }

        private bool _smallthumbs = false;
        public bool SmallThumbs
        {
            get
            {
                return _smallthumbs;
            }
            set
            {
                this._smallthumbs = value;
            }
        }

        private string _glinktxt = "";
        public string GlinkTxt
        {
            get
            {
                return _glinktxt;
            }
            set
            {
                this._glinktxt = value;
            }
        }

        /// <summary>
        /// CaptionOpacity is kept as an integer with default 8; no conversion to a fraction or
        /// range check happens in this class.
        /// </summary>
        private int _captionopacity = 8;
        public int CaptionOpacity
        {
            get
            {
                return _captionopacity;
            }
            set
            {
                this._captionopacity = value;
            }
        }

        /// <summary>
        /// AnimSpeed defaults to 1000 and PauseTime to 5000; nothing here ties the two, so a pause
        /// shorter than the animation is stored without complaint.
        /// </summary>
        private int _animSpeed = 1000;
        public int AnimSpeed
        {
            get
            {
                return _animSpeed;
            }
            set
            {
                this._animSpeed = value;
            }
        }

        /// <summary>
        /// Slices defaults to 15, and BoxCol and BoxRow to 8 and 4, which gives 8 × 4 = 32 boxes by
        /// default; zero or negative counts are accepted as well.
        /// </summary>
        private int _slices = 15;
        public int Slices
        {
            get
            {
                return _slices;
            }
            set
            {
                this._slices = value;
            }
        }

        private int _boxcol = 8;
        public int BoxCol
        {
            get
            {
                return _boxcol;
            }
            set
            {
                this._boxcol = value;
            }
        }

        private int _boxrow = 4;
        public int BoxRow
        {
            get
            {
                return _boxrow;
            }
            set
            {
                this._boxrow = value;
            }
        }

        private int _pauseTime = 5000;
        public int PauseTime
        {
            get
            {
                return _pauseTime;
            }
            set
            {
                this._pauseTime = value;
            }
        }

        /// <summary>
        /// Transition is a plain integer that starts at 0; it is not checked against any list of
        /// transitions here.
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

        /// <summary>
        /// RandomUser is a comma-separated list held as text, by default the nine values 2 through
        /// 10; it is not split or validated here, so any parsing and handling of bad entries falls
        /// to the code that reads it.
        /// </summary>
        private string _randomuser = "2,3,4,5,6,7,8,9,10";
        public string RandomUser
        {
            get
            {
                return _randomuser;
            }
            set
            {
                this._randomuser = value;
            }
        }

        /// <summary>
        /// This Correction is separate from Items.Correction; changing one does not affect the
        /// other.
        /// </summary>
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

        /// <summary>
        /// MyClass starts as an empty string and is stored unchanged.
        /// </summary>
        private string _myclass = "";
        public string MyClass
        {
            get
            {
                return _myclass;
            }
            set
            {
                this._myclass = value;
            }
        }

        /// <summary>
        /// SliderWidth and SliderHeight both default to 400, giving a square size until one of them
        /// is set.
        /// </summary>
        private int _sliderwidth = 400;
        public int SliderWidth
        {
            get
            {
                return _sliderwidth;
            }
            set
            {
                this._sliderwidth = value;
            }
        }

        private int _sliderheight = 400;
        public int SliderHeight
        {
            get
            {
                return _sliderheight;
            }
            set
            {
                this._sliderheight = value;
            }
        }

        /// <summary>
        /// Bullets, Arrows and Align are integer selectors that start at 0 and take any value
        /// without checks.
        /// </summary>
        private int _bullets = 0;
        public int Bullets
        {
            get
            {
                return _bullets;
            }
            set
            {
                this._bullets = value;
            }
        }

        private int _arrows = 0;
        public int Arrows
        {
            get
            {
                return _arrows;
            }
            set
            {
                this._arrows = value;
            }
        }

        private int _align = 0;
        public int Align
        {
            get
            {
                return _align;
            }
            set
            {
                this._align = value;
            }
        }
    }
}
