/*
 * Shows an image centred in a picture box and lets the user drag and resize a crop frame over it,
 * dimming everything outside the frame. DragRect holds the frame in image pixels plus a 10-pixel
 * margin, and wAdjust/hAdjust shift it into picture box coordinates for painting and hit tests.
 * Init must run first, because it wires the mouse and paint handlers and creates the brushes and
 * pens. CropMode, Zoom and UpdateCrop fit the frame to an aspect ratio, and the mouse handlers
 * move or resize it. After each change, CalcAdornments rebuilds the handles, the picture box
 * repaints, and RefreshValues publishes the result through the properties and ValueChange.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Imaging.SDK.Dialogs
{
    public partial class CropControl : UserControl
    {
        /// <summary>
        /// Raised from pictureBox1's MouseDoubleClick, which Init wires up. The picture box is the
        /// sender and its mouse arguments are passed through unchanged.
        /// </summary>
        public event MouseEventHandler OnOwnDoubleClick;

        /// <summary>
        /// Backing field for CropMode. The setter stores it and then turns it into the mode string
        /// that UpdateCrop and the fixed-ratio resize code compare against.
        /// </summary>
        CropModes _cropmode = CropModes.Landscape169;
        /// <summary>
        /// Write-only property that switches the crop to a fixed aspect ratio. Every listed case
        /// takes the same steps: show corner handles only (HideResize false, FixSize true), zero
        /// the rectangle origin, store the ratio key in mode, and refit with UpdateCrop, which
        /// replaces the zeroed origin. An image must already be shown, because the HideResize and
        /// FixSize setters read pictureBox1.Image.
        /// </summary>
        public CropModes CropMode
        {
            set
            {
                _cropmode = value;
                // Clearing both flags means the single-axis handle layouts in CalcAdornments and
                // the extra resize path in MainFormMouseMove are not used after a mode change.
                EnableAdornEW = false;
                EnableAdornNS = false;
                CheckZoom = true;
                switch (_cropmode)
                {
                    // Each ratio key is the ratio written as digits. UpdateCrop derives height as
                    // width / 235 × 100 for "235", which makes it a 2.35:1 frame; "169" is 16:9,
                    // "13" is 1:3, and so on. The resize code tests these same exact strings.
                    case CropModes.Cinema:
                        // HideResize is set before FixSize, and both rebuild the handles. The
                        // FixSize rebuild runs last, and it is the one that leaves only the four
                        // corner handles.
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "235";

                        UpdateCrop();
                        break;
                    case CropModes.Landscape169:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "169";

                        UpdateCrop();
                        break;
                    case CropModes.Landscape43:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "43";

                        UpdateCrop();
                        break;
                    case CropModes.Portrait34:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "34";

                        UpdateCrop();
                        break;

                    case CropModes.Quadrat:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "11";

                        UpdateCrop();
                        break;

                    case CropModes.Landscape31:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "31";

                        UpdateCrop();
                        break;

                    case CropModes.Landscape32:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "32";

                        UpdateCrop();
                        break;

                    case CropModes.Portrait23:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "23";

                        UpdateCrop();
                        break;

                    case CropModes.Portrait13:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "13";

                        UpdateCrop();
                        break;

                }
            }
        }


        /// <summary>
        /// When resizing is hidden, these flags make CalcAdornments build only the left and right
        /// middle handles (EW) or only the top and bottom middle handles (NS). Either flag also
        /// opens the resize branch in MainFormMouseMove.
        /// </summary>
        bool EnableAdornEW = false;
        bool EnableAdornNS = false;


        /// <summary>
        /// Image-space position of the crop, without the 10-pixel margin that DragRect carries.
        /// RefreshValues rewrites both fields after every change made through the mouse or
        /// UpdateCrop.
        /// </summary>
        int _rectX = 20;
        int _rectY = 20;

        /// <summary>
        /// Offsets from DragRect's coordinates to picture box client coordinates: half the free
        /// space around the centred image, minus the 10-pixel margin. Painting, handle placement
        /// and hover hit tests add them. Drag and resize clamping do not, because they work in
        /// DragRect's own space.
        /// </summary>
        int wAdjust = 0;
        int hAdjust = 0;
        /// <summary>
        /// The setter adds the 10-pixel margin before writing DragRect.X, so RectX = 0 puts the
        /// frame on the image's left edge. It does not clamp the value or call RefreshValues, so
        /// ValueChange is not raised. The getter returns the value last stored here or by
        /// RefreshValues.
        /// </summary>
        public int RectX
        {
            get
            {
                return _rectX;
            }
            set
            {
                _rectX = value;

                DragRect.X = _rectX + 10;
                CalcAdornments();
                pictureBox1.Invalidate();

                pictureBox1.Invalidate();


            }
        }

        /// <summary>
        /// Same conversion as RectX for the vertical axis: RectY = 0 becomes DragRect.Y = 10, the
        /// image's top edge. No clamping is done and no event is raised.
        /// </summary>
        public int RectY
        {
            get
            {
                return _rectY;
            }
            set
            {
                _rectY = value;

                DragRect.Y = _rectY + 10;
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate(true);


            }
        }

        Image _img = null;
        /// <summary>
        /// The getter returns what the picture box currently shows, which after Zoom or ZoomUntil
        /// is a rescaled copy rather than the assigned image. The setter also makes the value the
        /// OrgImage that every zoom rescales from.
        /// </summary>
        public Image Img
        {
            get
            {
                return pictureBox1.Image;

            }
            set
            {
                _img = value;
                OrgImage = _img;
                // Any exception here is swallowed. With a null value, reading Image.Width throws,
                // so wAdjust and hAdjust keep their previous values.
                try
                {
                    pictureBox1.Image = _img;

                    // This call runs before wAdjust and hAdjust are recomputed below. The handles
                    // pick up the new offsets at the next CalcAdornments call, for example from
                    // UpdateCrop or a mouse step.
                    CalcAdornments();
                    pictureBox1.Invalidate(true);


                    // Worked example: a 495×436 picture box showing a 300×200 image gives wAdjust
                    // = 195 / 2 − 10 = 87 and hAdjust = 236 / 2 − 10 = 108 in integer division.
                    // DragRect.X = 10 therefore lands at client x 97, the left edge of the centred
                    // image. The offsets are computed only in this setter.
                    wAdjust = (pictureBox1.Width - pictureBox1.Image.Width) / 2 - 10;
                    hAdjust = (pictureBox1.Height - pictureBox1.Image.Height) / 2 - 10;
                }
                catch { }

            }
        }



        int _rectwidth = 200;
        /// <summary>
        /// The setter writes straight into DragRect.Width with no ratio or bounds check. The getter
        /// returns the rounded width stored by RefreshValues.
        /// </summary>
        public int RectWidth
        {
            get
            {
                return _rectwidth;
            }
            set
            {
                _rectwidth = value;
                DragRect.Width = _rectwidth;

                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate(true);

            }
        }


        int _rectheight = 200;
        /// <summary>
        /// The setter writes straight into DragRect.Height with no ratio or bounds check. The
        /// getter returns the rounded height stored by RefreshValues.
        /// </summary>
        public int RectHeight
        {
            get
            {
                return _rectheight;
            }
            set
            {
                _rectheight = value;
                DragRect.Height = _rectheight;

                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate(true);

            }
        }



        bool CheckZoom = true;
        int _zoom = 100;

        /// <summary>
        /// Percentage of OrgImage's size to display. Setting it rebuilds the displayed bitmap from
        /// OrgImage, never from the previous zoomed copy, so repeated zooms do not stack
        /// resampling. It then moves the crop origin to the image corner and lets UpdateCrop refit
        /// the current ratio. Example: OrgImage 1000×800 at Zoom 50 gives a 500×400 copy. Without
        /// an OrgImage, only the field changes.
        /// </summary>
        public int Zoom
        {
            get
            {
                return _zoom;
            }
            set
            {
               
                _zoom = value;
                   
                    if (OrgImage != null)
                    {

                        if (_zoom == 100)
                            pictureBox1.Image = OrgImage;
                        pictureBox1.Image = ResizeImg(OrgImage, _zoom);
                        DragRect.X = 10;
                        DragRect.Y = 10;
                        pictureBox1.Invalidate();
                        // The extra 20 pixels give the 10-pixel margin on each side that
                        // DragRect's coordinates assume. In the Zoom example the picture box is
                        // set to 520×420.
                        pictureBox1.Width = pictureBox1.Image.Width + 20;
                        pictureBox1.Height = pictureBox1.Image.Height + 20;

                        CalcAdornments();
                        // UpdateCrop refits the frame only when mode is one of the ratio keys.
                        // With any other key the frame stays at (10,10) with its old size.
                        UpdateCrop();
                    }

            }
        }
        string _fixmode = "1";
        /// <summary>
        /// Writes the ratio key directly. It does not refit the rectangle or change the handles;
        /// the key takes effect at the next UpdateCrop call or the next fixed-ratio resize step.
        /// </summary>
        public string FixMode
        {
            get
            {
                return _fixmode;
            }
            set { _fixmode = value;
                mode = _fixmode; }
        }

        bool _hideresize = false;
        /// <summary>
        /// When true, and neither EnableAdornEW nor EnableAdornNS is set, CalcAdornments builds no
        /// handles. Hover then finds none and the resize branch of MainFormMouseMove is not
        /// entered, but moving the whole frame still works. pictureBox1.Image must be set, because
        /// the setter reads its size.
        /// </summary>
        public bool HideResize
        {
            set
            {
                _hideresize = value;
                ClearAdorments();
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Width = pictureBox1.Image.Width + 20;
                pictureBox1.Height = pictureBox1.Image.Height + 20;
            }
        }

        bool _hidealpha = false;
        /// <summary>
        /// Switches the mask outside the crop between fully transparent (alpha 0) and light white
        /// (alpha 60), replacing the black alpha-120 colour that Init sets. RectBrush must exist,
        /// so Init has to have run.
        /// </summary>
        public bool HideAlpha
        {
            set
            {
                _hidealpha = value;
                if (_hidealpha)
                    pColor = Color.FromArgb(0, 255, 255, 255);
                else pColor = Color.FromArgb(60, 255, 255, 255);

                RectBrush.Color = pColor;
                ClearAdorments();
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Width = pictureBox1.Image.Width + 20;
                pictureBox1.Height = pictureBox1.Image.Height + 20;
            }
        }


        bool _fixsize = false;
        /// <summary>
        /// When true, only corner handles 0, 2, 4 and 6 exist, and MainFormMouseMove's first switch
        /// keeps the mode's aspect ratio while resizing. When false, all eight handles exist and
        /// change width and height independently.
        /// </summary>
        public bool FixSize
        {
            set
            {
                _fixsize = value;
                ClearAdorments();
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Width = pictureBox1.Image.Width + 20;
                pictureBox1.Height = pictureBox1.Image.Height + 20;
            }
        }


        int _fixsizewidth = 1;
        public int FixSizeWidth
        {
            set
            {
                _fixsizewidth = value;
                ClearAdorments();
                CalcAdornments();
                pictureBox1.Invalidate();
            }
        }

        int _fixsizeheight = 1;
        public int FixSizeHeight
        {
            set
            {
                _fixsizeheight = value;
                ClearAdorments();
                CalcAdornments();
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Crop frame in picture box coordinates minus wAdjust/hAdjust, so (10,10) is the image's
        /// top-left pixel and valid edges run from 10 to image size + 10. It is a public field, so
        /// outside writes skip clamping, handle rebuilding and RefreshValues.
        /// </summary>
        public RectangleF DragRect = new RectangleF(20, 20, 400, 100);
        /// <summary>
        /// The eight 8×8 handle squares, indexed clockwise from top-left as shown in
        /// CalcAdornments. A handle not in use has width 0, and RectangleF.Contains never matches a
        /// zero-width rectangle.
        /// </summary>
        RectangleF[] Adornments = new RectangleF[8];
        /// <summary>
        /// Hover state, set only while the left button is up. MouseDown reads it to choose between
        /// moving and resizing, and it stays unchanged for the whole press.
        /// </summary>
        bool MouseInRect = false;
        /// <summary>
        /// Set by MouseDown and cleared by MouseUp on left release. At most one of them is set for
        /// a given press.
        /// </summary>
        bool RectDragging = false;
        bool RectResizing = false;
        /// <summary>
        /// −1 when the pointer is over no handle; otherwise the index of the handle found by the
        /// hover hit test.
        /// </summary>
        int ActiveAdornment = -1;
        /// <summary>
        /// Last applied mouse position, in screen coordinates. Each move step uses only the
        /// difference from it and then replaces it.
        /// </summary>
        Point MousePos;

        /// <summary>
        /// Snapshot of DragRect taken at the start of a resize step, so a step that breaks a bound
        /// or the minimum size can be undone.
        /// </summary>
        float SaveX = 0;
        float SaveY = 0;
        float SaveWidth = 0;
        float SaveHeight = 0;

        /// <summary>
        /// Both brushes are created in Init. RectBrush paints the four mask bands and is recoloured
        /// by HideAlpha.
        /// </summary>
        SolidBrush BackBrush;
        SolidBrush RectBrush;
        Color pColor = Color.FromArgb(60, 255, 255, 255);

        /// <summary>
        /// Holds no pens until Init fills both slots. MainFormPaint indexes slots 0 and 1, which
        /// exist only after Init.
        /// </summary>
        Pen[] LinePen = new Pen[0];

        /// <summary>
        /// Ratio key. The default "1" matches no region in UpdateCrop and no ratio test in the
        /// fixed-size resize code. There, handles 2 and 4 fall back to a square.
        /// </summary>
        string mode = "1";
        /// <summary>
        /// Source image that the Zoom setter, DoZoom and ZoomUntil rescale from. Init and the Img
        /// setter assign it.
        /// </summary>
        System.Drawing.Image OrgImage = null;
        /// <summary>
        /// Once set, ZoomUntil returns at once. No member of this class sets it back to false.
        /// </summary>
        bool AreaMode = false;

        /// <summary>
        /// Only builds the designer controls. Init must be called afterwards to wire the mouse and
        /// paint handlers and to create the brushes and pens.
        /// </summary>
        public CropControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the picture box events, seeds DragRect from the four Rect properties, and creates
        /// the drawing objects. Each call adds every handler again, so a second call would make
        /// each event run its handler twice. It returns true on every path.
        /// </summary>
        public bool Init(System.Drawing.Image myimage)
        {

            pictureBox1.MouseDoubleClick += new MouseEventHandler(pictureBox1_MouseDoubleClick);
            pictureBox1.Resize += new EventHandler(CropControl_Resize);

            // RectX and RectY are copied without the 10-pixel margin that their setters add. With
            // the defaults, the frame starts at (20,20), which is 10 pixels into the image.
            DragRect.Width = RectWidth;
            DragRect.Height = RectHeight;
            DragRect.X = RectX;
            DragRect.Y = RectY;

            // A null image leaves the current picture box image and OrgImage as they were.
            if (myimage != null)
            {
                pictureBox1.Image = myimage;
                pictureBox1.Invalidate();
                OrgImage = myimage;
            }

            pictureBox1.MouseDown += new MouseEventHandler(MainFormMouseDown);
            pictureBox1.MouseUp += new MouseEventHandler(MainFormMouseUp);
            pictureBox1.MouseMove += new MouseEventHandler(MainFormMouseMove);
            pictureBox1.Paint += new PaintEventHandler(MainFormPaint);

            Adornments = new RectangleF[8];

            LinePen = new Pen[2];
            BackBrush = new SolidBrush(Color.Transparent);
            // Semi-transparent black mask (alpha 120), used until HideAlpha picks another colour.
            pColor = Color.FromArgb(120, 0, 0, 0);
            RectBrush = new SolidBrush(pColor);
            LinePen[0] = new Pen(Color.Silver, 2);
            LinePen[1] = new Pen(Color.Silver, 2);

            // These styles are set on the UserControl itself. The crop overlay is painted by the
            // picture box's Paint handler.
            this.SetStyle(ControlStyles.UserPaint |
                               ControlStyles.ResizeRedraw |
                               ControlStyles.AllPaintingInWmPaint |
                               ControlStyles.DoubleBuffer, true);

            // Clearing right after calculating leaves every handle at zero width. No handle can be
            // hit until a later step calls CalcAdornments again.
            CalcAdornments();
            ClearAdorments();

            pictureBox1.Invalidate();
            // Syncs the Rect properties from DragRect and raises ValueChange if a subscriber is
            // already attached.
            RefreshValues();
            return true;

        }

        /// <summary>
        /// Hooked to pictureBox1.Resize in Init. The body is empty, so a resize does not recompute
        /// wAdjust or hAdjust.
        /// </summary>
        private void CropControl_Resize(object sender, EventArgs e)
        {
        }

        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (OnOwnDoubleClick != null)
                OnOwnDoubleClick(sender, e);
        }

        /// <summary>
        /// Zoom step used by ZoomUntil. It rebuilds the displayed copy from OrgImage at _zoom,
        /// moves the crop origin to (10,10) and resizes the picture box. Unlike the Zoom setter, it
        /// keeps DragRect's size and neither rebuilds the handles nor refits the crop.
        /// </summary>
        private void DoZoom()
        {
            if (_zoom == 100)
                pictureBox1.Image = OrgImage;
            pictureBox1.Image = ResizeImg(OrgImage, _zoom);

            DragRect.X = 10;
            DragRect.Y = 10;

            pictureBox1.Width = pictureBox1.Image.Width + 20;
            pictureBox1.Height = pictureBox1.Image.Height + 20;

        }



        public void SetAreaMode()
        {
            AreaMode = true;
        }

        /// <summary>
        /// Set when ZoomUntil's loop zoomed at least once, and reset at the end of each call.
        /// </summary>
        bool Azoom = false;
        /// <summary>
        /// Enlarges the displayed image in 5% steps until the current frame fits, then adds 20%
        /// more. The frame's size is kept; only the image grows. Example: a 400-wide frame, with X
        /// reset to 10, on a source 380 wide at 100%. 105% gives 399 and 410 &gt; 399, so it
        /// continues; 110% gives 418 and the loop stops. The final step reaches 130%, 494 wide.
        /// </summary>
        public void ZoomUntil()
        {
            if (AreaMode) return;

            // Width + X is compared with the image width without removing the 10-pixel margin.
            // After DoZoom resets X to 10, the image must therefore be at least Width + 10 wide,
            // and likewise for height.
            while (DragRect.Width > pictureBox1.Image.Width || DragRect.Height > pictureBox1.Image.Height
                || DragRect.Width + DragRect.X > pictureBox1.Image.Width || DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
            {
                _zoom += 5;
                DoZoom();
                Azoom = true;
            }


            if (Azoom)
            {
                _zoom += 20;
                DoZoom();
            }
            Azoom = false;
            CalcAdornments();
            pictureBox1.Invalidate();
        }





        /// <summary>
        /// Fits the largest frame of the ratio in mode into the displayed image. Each region starts
        /// from full image width. If the derived height is taller than the image, it switches to
        /// full height and centres the frame horizontally. Positions include the 10-pixel margin. A
        /// key with no region leaves DragRect unchanged but still rebuilds the handles and raises
        /// ValueChange.
        /// </summary>
        public void UpdateCrop()
        {
            #region 31
            // 3:1 frame. Example for a 900×600 image: width 900, height 300, which fits, so X = 10
            // and Y = (600 − 300) / 2 + 10 = 160.
            if (mode == "31")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 1;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + hAdjust;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 1;
                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 1) * 3;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = ( pictureBox1.Image.Width - DragRect.Width) / 2;
                        DragRect.X = 10;
                        DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                    }
                

                }

            }
            #endregion


            #region 43
            // 4:3 frame. An 800×600 image gives height 800 / 4 × 3 = 600, which is not taller than
            // the image, so X = 10 and Y = 10. A 1000×600 image gives height 750, which is too
            // tall, so height 600, width 800 and X = (1000 − 800) / 2 + 10 = 110.
            if (mode == "43")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 4) * 3;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + hAdjust;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 4) * 3;
                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 3) * 4;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                        DragRect.X = 10;
                        DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                    }
                }
            }
            #endregion 


            #region 34
            // A 3:4 frame is taller than it is wide. In a landscape image the width-first height
            // is therefore taller than the image, and the full-height branch applies. Example,
            // 600×900 portrait: width 600, height 800, Y = 50 + 10 = 60, and 860 ≤ 900, so the
            // frame is kept.
            if (mode == "34")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 4;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;

                    // If the width-first frame runs past the image height, it is rebuilt from full
                    // height instead. For 600×700: height 800 triggers this, giving height 700,
                    // width 525 and X = (600 − 525) / 2 + 10 = 47.5.
                    if (DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
                    {
                        DragRect.Y = 10;
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Width = (DragRect.Height / 4) * 3;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 4;

                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 4) * 3;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                }
            }
            #endregion

            #region 169
            // 16:9 frame. An 800×600 image gives height 800 / 16 × 9 = 450; that fits, so X = 10
            // and Y = (600 − 450) / 2 + 10 = 85. A 1920×1080 image gives exactly 1080, so the
            // frame covers the whole image at (10,10).
            if (mode == "169")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = DragRect.Width / 16 * 9;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width ;
                    DragRect.Height = DragRect.Width / 16 * 9;


                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 9) * 16;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                        DragRect.X = 10;
                        DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                    }
                }
            }
            #endregion

            #region 11
            // Square frame. In a landscape image the square is as tall as the image and centred
            // horizontally: 800×600 gives 600×600 at X = 110, Y = 10. The inner else runs only for
            // a square image, where X works out to 10.
            if (mode == "11")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = DragRect.Width;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = DragRect.Width;


                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = DragRect.Height;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                        DragRect.Y = 10;
                    }
                }
            }
            #endregion

            #region Cinema
            // Height is width / 235 × 100, a 2.35:1 frame. A 1175-wide image gives height 500, and
            // if that is taller than the image, width becomes height × 2.35.
            if (mode == "235")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = DragRect.Width / 235 * 100;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width ;
                    DragRect.Height = DragRect.Width / 235 * 100;


                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 100) * 235;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                        DragRect.X = 10;
                        DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                    }
                }
            }
            #endregion


            #region 32
            // A second region for "32" follows further down. Both run, so the values set there are
            // the ones that remain.
            if (mode == "32")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 2;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 ;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 2;

                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 2) * 3;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2+10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                        DragRect.X = 10;
                        DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                    }
                }

            }
            #endregion

            #region 13
            // 1:3 frame, three times taller than wide. For a 400×900 image the width-first height
            // 1200 passes the bottom, so height 900, width 300, X = (400 − 300) / 2 + 10 = 60 and
            // Y = 10.
            if (mode == "13")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 1) * 3;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;

                    if (DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
                    {
                        DragRect.Y = 10;
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Width = (DragRect.Height / 3) * 1;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 1) * 3;

                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 3) * 1;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                }
            }
            #endregion

            #region 23
            // 2:3 frame. For a 600×800 image the width-first height is 900 and Y = (800 − 900) / 2
            // + 10 = −40. The bottom check then refits to height 800, width 533.33 and X ≈ 43.3.
            if (mode == "23")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 2) * 3;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;

                    if (DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
                    {
                        DragRect.Y = 10;
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Width = (DragRect.Height / 3) * 2;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 2) * 3;

                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 3) * 2;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                }
            }
            #endregion

            #region 32
            // 3:2 frame, and the last region to run for "32". Example, 900×500 image: height 600
            // is too tall, so height 500, width 750, X = (900 − 750) / 2 + 10 = 85 and Y = 10.
            if (mode == "32")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 2;
                    DragRect.Y = (pictureBox1.Image.Height - DragRect.Height) / 2 + 10;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 2;

                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height ;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 2) * 3;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                    }
                    else DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2 + 10;
                }
            }
            #endregion

            // RefreshValues below replaces these with the margin removed.
            _rectX = (int)DragRect.X;
            _rectY = (int)DragRect.Y;
            System.Console.WriteLine("hhh "+DragRect.Y.ToString());
            // The handles are rebuilt from the new frame before repainting, so the drawn handles
            // and the hover hit test both match it.
            ClearAdorments();
            CalcAdornments();
            pictureBox1.Invalidate();

            RefreshValues();
        }



        /// <summary>
        /// Hides every handle by zeroing its width; heights and positions remain. Zero-width
        /// rectangles never satisfy Contains, so hover cannot select them.
        /// </summary>
        private void ClearAdorments()
        {
            try
            {
                Adornments[0].Width = 0;
                Adornments[1].Width = 0;
                Adornments[2].Width = 0;
                Adornments[3].Width = 0;
                Adornments[4].Width = 0;
                Adornments[5].Width = 0;
                Adornments[6].Width = 0;
                Adornments[7].Width = 0;
            }
            catch { }
        }

        // Maintain DragRectangles associated with the eight adornments
        private void CalcAdornments()
        {
            // Adornment indices
            //    0   1   2
            //    7       3
            //    6   5   4
            try
            {
                // Clearing first means any handle the active layout skips stays unhittable,
                // instead of keeping a stale position.
                ClearAdorments();
                if (!_hideresize)
                {

                    // Each handle is an 8×8 square centred on its point, hence the −4. It is
                    // shifted by wAdjust/hAdjust into picture box coordinates so it lines up with
                    // the painted frame. Example: DragRect.X 10 with wAdjust 87 puts handle 0 from
                    // x 93 to 101.
                    Adornments[0] = new RectangleF(
                        DragRect.X + wAdjust - 4, DragRect.Y + hAdjust  - 4, 8, 8);

                    // Edge handles 1, 3, 5 and 7 exist only for free resizing. With FixSize, the
                    // frame can only be resized through its corners.
                    if (!_fixsize)
                        Adornments[1] = new RectangleF(
                              DragRect.X + wAdjust + DragRect.Width / 2 - 4,
                              DragRect.Y + hAdjust - 4, 8, 8);

                    Adornments[2] = new RectangleF(
                        DragRect.X + wAdjust + DragRect.Width - 4, DragRect.Y + hAdjust  - 4, 8, 8);

                    if (!_fixsize)
                        Adornments[3] = new RectangleF(
                                DragRect.X + wAdjust + DragRect.Width - 4,
                                DragRect.Y + hAdjust + DragRect.Height / 2 - 4, 8, 8);

                    Adornments[4] = new RectangleF(
                        DragRect.X + wAdjust + DragRect.Width - 4, DragRect.Y + hAdjust + DragRect.Height - 4, 8, 8);

                    if (!_fixsize)
                        Adornments[5] = new RectangleF(
                        DragRect.X + wAdjust + DragRect.Width / 2 - 4, DragRect.Y + hAdjust + DragRect.Height - 4, 8, 8);

                    Adornments[6] = new RectangleF(
                          DragRect.X + wAdjust - 4, DragRect.Y + hAdjust + DragRect.Height - 4, 8, 8);

                    if (!_fixsize)
                        Adornments[7] = new RectangleF(
                                 DragRect.X + wAdjust - 4,
                                 DragRect.Y + hAdjust + DragRect.Height / 2 - 4, 8, 8);
                }
                else if (EnableAdornEW)
                {
                     Adornments[3] = new RectangleF(
                       DragRect.X + DragRect.Width - 4,
                             DragRect.Y + DragRect.Height / 2 - 4, 8, 8);

                     Adornments[7] = new RectangleF(
                       DragRect.X-4,
                             DragRect.Y + DragRect.Height / 2 - 4, 8, 8);
                }
                else if (EnableAdornNS)
                {
                 Adornments[1] = new RectangleF(
                            DragRect.X + DragRect.Width / 2 - 4,
                            DragRect.Y-4, 8, 8);

                  Adornments[5] = new RectangleF(
                          DragRect.X + DragRect.Width / 2 - 4, DragRect.Y + DragRect.Height - 4, 8, 8);
                }
            }
            catch { }

        }

        // Set the adornment object cursor
        private void SetAdornmentCursor()
        {
            // Sets the control's cursor: diagonal for corners, vertical for the top and bottom
            // middles, horizontal for the side middles. With resizing hidden and neither
            // single-axis flag set, the cursor is left as it was.
            if (ActiveAdornment == -1)
                this.Cursor = Cursors.Default;
            else if (_hideresize && !EnableAdornEW && !EnableAdornNS) { }
            else
                switch (ActiveAdornment)
                {
                    case 0:
                        this.Cursor = Cursors.SizeNWSE;
                        break;
                    case 1:
                        this.Cursor = Cursors.SizeNS;
                        break;
                    case 2:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    case 3:
                        this.Cursor = Cursors.SizeWE;
                        break;
                    case 4:
                        this.Cursor = Cursors.SizeNWSE;
                        break;
                    case 5:
                        this.Cursor = Cursors.SizeNS;
                        break;
                    case 6:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    case 7:
                        this.Cursor = Cursors.SizeWE;
                        break;
                }
        }

        /// <summary>
        /// Chooses between moving and resizing from the hover state left by the last move without a
        /// left button. Inside the frame but off every handle starts a move; over a handle starts a
        /// resize. The start point goes through the same screen conversion as every later point, so
        /// only differences matter.
        /// </summary>
        private void MainFormMouseDown(object sender, MouseEventArgs e)
        {
                if (e.Button == MouseButtons.Left)
                {
                    if ((MouseInRect && ActiveAdornment == -1) )
                    {
                        RectDragging = true;
                        MousePos = new Point(e.X, e.Y);
                        MousePos = this.PointToScreen(MousePos);
                    }
                    else if (ActiveAdornment != -1)
                    {
                        RectResizing = true;

                        MousePos = new Point(e.X, e.Y);
                        MousePos = this.PointToScreen(MousePos);
                        Console.WriteLine("etetetet->" + MousePos.ToString());
                    }
                }
        }
        /// <summary>
        /// True while the frame's bottom, in margin coordinates, is at or above image height + 10,
        /// which is the image's bottom edge.
        /// </summary>
        bool CheckBounds()
        {
            if (DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10)
                return false;
            else return true;
        }

        /// <summary>
        /// With the left button held, applies the movement since MousePos as a move or a resize of
        /// DragRect. It then updates MousePos, the handles, the paint and the exposed values.
        /// Otherwise it only updates the hover state and the cursor.
        /// </summary>
        private void MainFormMouseMove(object sender, MouseEventArgs e)
        {


            if (e.Button == MouseButtons.Left)
            {
                Point pt = new Point(e.X, e.Y);
                pt = this.PointToScreen(pt);

                // If we're dragging rectangle adornments
                if (RectDragging)
                {
                    // Movements of 2 pixels or less on both axes are ignored and MousePos is kept,
                    // so small movements add up until one axis exceeds 2.
                    if (Math.Abs(pt.X - MousePos.X) > 2 |
                          Math.Abs(pt.Y - MousePos.Y) > 2)
                    {
                        // After offsetting, the frame is clamped inside the image: X stays in [10,
                        // image width − Width + 10]. For an 800-wide image and a 400-wide frame, X
                        // stays between 10 and 410, so the right edge never passes 810, the
                        // image's right edge.
                        DragRect.Offset(pt.X - MousePos.X,
                                              pt.Y - MousePos.Y);
                        // Respect the bounds of the client area
                        DragRect.X = Math.Max(10,
                                  Math.Min(DragRect.X,
                                         pictureBox1.Image.Width -
                                               DragRect.Width + 10));

                        DragRect.Y = Math.Max(10,
                                 Math.Min(DragRect.Y,
                                        pictureBox1.Image.Height -
                                              DragRect.Height+10));

                        MousePos = new Point(e.X, e.Y);
                        MousePos = this.PointToScreen(MousePos);
                        CalcAdornments();
                        pictureBox1.Invalidate();
                        RefreshValues();
                    }
                }
                // Else if we're resizing rectangle adornments
                else if (((RectResizing) && (!_hideresize)) || EnableAdornEW || EnableAdornNS)
                {
                    // Resizing uses the handle chosen at hover time. The EnableAdornEW/NS flags
                    // open this branch even without RectResizing.
                    if (ActiveAdornment != -1)
                    {
                        // The resize threshold is 1 pixel, finer than the 2-pixel threshold used
                        // for moving.
                        if (Math.Abs(pt.X - MousePos.X) > 1 |
                         Math.Abs(pt.Y - MousePos.Y) > 1)
                        {
                            // This rather monolithic switch statement
                            // is needed by the nature of the hit test -
                            // resizing a rectangle by a handle on its
                            // top or bottom edge should only result in
                            // a single dimensional change (height).
                            // Resizing the rectangle by a corner handle
                            // should result in a change in both dimensions

                            if (_fixsize)
                            {

                                // Only corner handles exist in this layout. Each case resizes,
                                // recomputes the other dimension from the mode's ratio, and undoes
                                // the step if the frame leaves the image or drops below 20 pixels.
                                switch (ActiveAdornment)
                                {
                                    case 0:
                                        {
                                            // up - left
                                            SaveX = DragRect.X;
                                            SaveY = DragRect.Y;
                                            SaveWidth = DragRect.Width;
                                            SaveHeight = DragRect.Height;
                                            // Both lines add the vertical mouse movement dy: top
                                            // and left move by dy and the height shrinks by dy.
                                            // The ratio block below turns the X shift into dy ×
                                            // width/height and sets Width from Height, so the
                                            // right and bottom edges stay put. Example in "43"
                                            // with dy = 3: height −3, X +4, width −4.
                                            DragRect.Y -= -pt.Y + MousePos.Y;
                                            DragRect.X -= -pt.Y + MousePos.Y;
                                            DragRect.Height -= pt.Y - MousePos.Y;

                                            if (mode == "13")
                                            {
                                                // yh equals the dy just applied. Adding yh × ratio
                                                // and subtracting yh replaces the earlier X shift of
                                                // dy with a shift of dy × ratio.
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 3) * 1;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 3) * 1;
                                            }
                                            if (mode == "23")
                                            {
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 3) * 2;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 3) * 2;
                                            }
                                            if (mode == "169")
                                            {
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 9) * 16;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 9) * 16;
                                            }
                                            if (mode == "235")
                                            {
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 100) * 235;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 100) * 235;
                                            }
                                            if (mode == "31")
                                            {
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 1) * 3;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 1) * 3;
                                            }
                                            if (mode == "32")
                                            {
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 2) * 3;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 2) * 3;
                                            }
                                            // The else chain below hangs on this test, so "34" and
                                            // "11" are checked only when mode is not "43". For
                                            // "11", the X shift by dy already keeps the right edge
                                            // fixed once width equals height.
                                            if (mode == "43")
                                            {
                                                float yh = DragRect.Y - SaveY;
                                                DragRect.X += (yh / 3) * 4;
                                                DragRect.X -= yh;
                                                DragRect.Width = (DragRect.Height / 3) * 4;
                                            }
                                            else
                                                if (mode == "34")
                                                {
                                                    float yh = DragRect.Y - SaveY;
                                                    DragRect.X += (yh / 4) * 3;
                                                    DragRect.X -= yh;
                                                    DragRect.Width = (DragRect.Height / 4) * 3;
                                                }
                                                else
                                                    if (mode == "11")
                                                        DragRect.Width = DragRect.Height;
                                            // A step that pushes the top or left edge past
                                            // coordinate 10 is rolled back to the snapshot, with
                                            // that edge pinned at 10.
                                            if ((DragRect.Y < 10) || (DragRect.X < 10))
                                            {
                                                if (DragRect.X < 10)
                                                {
                                                    DragRect.X = 10; DragRect.Width = SaveWidth; DragRect.Height = SaveHeight;
                                                    DragRect.Y = SaveY;
                                                }
                                                if (DragRect.Y < 10)
                                                {
                                                    DragRect.Y = 10; DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                                    DragRect.X = SaveX;
                                                }
                                            }
                                            else
                                            {

                                                // Minimum size 20. A step that shrinks a side below
                                                // 20 sets that side to 20 and restores the rest from
                                                // the snapshot.
                                                if (DragRect.Height < 20)
                                                {
                                                    DragRect.Height = 20; DragRect.Width = SaveWidth;
                                                    DragRect.Y = SaveY;
                                                    DragRect.X = SaveX;
                                                }
                                                if (DragRect.Width < 20)
                                                {
                                                    DragRect.Width = 20; DragRect.Height = SaveHeight;
                                                     DragRect.Y = SaveY;
                                                    DragRect.X = SaveX;
                                               }
                                            }

                                        }
                                        break;
                                    // Top-right corner: height follows the vertical movement and
                                    // width comes from the ratio, or equals height when no key
                                    // below matches. Y moves by dy, so the left and bottom edges
                                    // stay fixed.
                                    case 2:
                                        // up - right
                                        SaveX = DragRect.X;
                                        SaveY = DragRect.Y;
                                        SaveWidth = DragRect.Width;
                                        SaveHeight = DragRect.Height;

                                        DragRect.Height -= pt.Y - MousePos.Y;
                                        DragRect.Width = DragRect.Height;
                                         if (mode == "43")

                                            DragRect.Width = DragRect.Height / 3 * 4;

                                        if (mode == "34")

                                            DragRect.Width = DragRect.Height / 4 * 3;
                                        if (mode == "31")

                                            DragRect.Width = (DragRect.Height / 1) * 3;

                                        if (mode == "32")

                                            DragRect.Width = (DragRect.Height / 2) * 3;

                                        if (mode == "13")

                                            DragRect.Width = DragRect.Height / 3 * 1;

                                        if (mode == "23")

                                            DragRect.Width = DragRect.Height / 3 * 2;
                                        if (mode == "169")

                                            DragRect.Width = DragRect.Height / 9 * 16;

                                        if (mode == "235")

                                            DragRect.Width = (DragRect.Height / 100) * 235;


                                        DragRect.Y -= -pt.Y + MousePos.Y;

                                        // The step is undone when the right edge would pass image
                                        // width + 10 or the top would go above 10.
                                        if ((DragRect.Y < 10) || (DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10))
                                        {
                                            if (DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10)
                                            { DragRect.Height = SaveHeight; DragRect.Width = SaveWidth; 
                                             DragRect.X = SaveX; DragRect.Y = SaveY; }
                                            if (DragRect.Y < 10)
                                            { DragRect.Y = 10; DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                            DragRect.X = SaveX;
                                         }
                                        }
                                        else
                                        {
                                            if (DragRect.Height < 20) { DragRect.Height = 20; 
                                             DragRect.Width = SaveWidth;
                                             DragRect.Y = SaveY;
                                             DragRect.X = SaveX;
                                          }
                                            if (DragRect.Width < 20) { DragRect.Width = 20; 
                                            DragRect.Height = SaveHeight; 
                                            DragRect.Y = SaveY;
                                            DragRect.X = SaveX;
                                             }
                                        }
                                     
                                        break;
                                    // Bottom-left corner: X and width follow the horizontal
                                    // movement, so the right edge stays. The top is held at SaveY
                                    // and the height is derived from the width, so the bottom edge
                                    // moves.
                                    case 6:
                                        // left - down
                                        Console.WriteLine("111-->" + pt.ToString());

                                        SaveX = DragRect.X;
                                        SaveY = DragRect.Y;
                                        SaveWidth = DragRect.Width;
                                        SaveHeight = DragRect.Height;
                                        DragRect.X -= -pt.X + MousePos.X;
                                          DragRect.Y = SaveY;

                                        Console.WriteLine("123-->" + DragRect.ToString());



                                        Console.WriteLine("222-->" + MousePos.ToString());

                                        // Example in "43": dragging left by 8 grows the width by 8
                                        // and the height by 6.
                                        DragRect.Width -= pt.X - MousePos.X;

                                        if (mode == "43")
                                            DragRect.Height =
                                            DragRect.Width / 4 * 3;

                                        if (mode == "34")
                                            DragRect.Height =
                                            DragRect.Width / 3 * 4;
                                        if (mode == "31")
                                            DragRect.Height = DragRect.Width / 3 * 1;

                                        if (mode == "32")

                                            DragRect.Height = DragRect.Width / 3 * 2;

                                        if (mode == "13")

                                            DragRect.Height = DragRect.Width / 1 * 3;

                                        if (mode == "23")

                                            DragRect.Height = DragRect.Width / 2 * 3;
                                        if (mode == "169")

                                            DragRect.Height = (DragRect.Width / 16) * 9;
                                        if (mode == "235")

                                            DragRect.Height = (DragRect.Width / 235) * 100;

                                        if (mode == "11")
                                            DragRect.Height = DragRect.Width;

                                        // The step is undone when the left edge passes 10 or the
                                        // bottom passes image height + 10.
                                        if ((DragRect.X < 10) || (DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10))
                                        {
                                            Console.WriteLine("XXX-->" + MousePos.ToString());
                                            if (DragRect.X < 10)
                                            {
                                                DragRect.X = 10; DragRect.Width = SaveWidth; DragRect.Height = SaveHeight;
                                                DragRect.Y = SaveY;
                                            }
                                            if (DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10)
                                            {
                                                Console.WriteLine("X11XX-->" + MousePos.ToString());
                                                DragRect.Y = SaveY; DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                                DragRect.X = SaveX;
                                                Console.WriteLine("X333XX-->" + DragRect.Y.ToString());
                                                Console.WriteLine("X5555XX-->" + DragRect.Height.ToString());
                                            }
                                        }
                                        else
                                        {
                                            Console.WriteLine("-23--3->" + SaveWidth.ToString()); 
                                            
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = 20; DragRect.Width = SaveWidth;
                                                DragRect.Y = SaveY;
                                                DragRect.X = SaveX;
                                                }
                                           if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = 20; DragRect.Height = SaveHeight;
                                                 DragRect.Y = SaveY;
                                                DragRect.X = SaveX;
                                               }
                                           }


                                        break;
                                    // Bottom-right corner: the top-left corner stays. The width
                                    // change is taken from the vertical mouse movement dy, and the
                                    // height follows from the ratio.
                                    case 4:
                                        // down - right
                                        SaveX = DragRect.X;
                                        SaveY = DragRect.Y;
                                        SaveWidth = DragRect.Width;
                                        SaveHeight = DragRect.Height;

                                        // Width = Height on the next line is the square fallback
                                        // for "11" and any key not tested below.
                                        DragRect.Width += pt.Y - MousePos.Y;
                                        DragRect.Height = DragRect.Width;

                                         if (mode == "43")
                                            DragRect.Height =
                                            DragRect.Width / 4 * 3;

                                        if (mode == "34")
                                            DragRect.Height =
                                            DragRect.Width / 3 * 4;
                                        if (mode == "13")

                                            DragRect.Height = DragRect.Width / 1 * 3;

                                        if (mode == "23")

                                            DragRect.Height = DragRect.Width / 2 * 3;
                                        if (mode == "31")
                                            DragRect.Height = DragRect.Width / 3 * 1;

                                        if (mode == "32")

                                            DragRect.Height = DragRect.Width / 3 * 2;
                                        if (mode == "169")

                                            DragRect.Height = (DragRect.Width / 16) * 9;
                                        if (mode == "235")

                                            DragRect.Height = (DragRect.Width / 235) * 100;

                                        if (mode == "11")

                                            DragRect.Height = DragRect.Width;


                                        // Any step that takes the right or bottom edge past the
                                        // image restores the whole snapshot.
                                        if ((DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10) || (DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10))
                                        {
                                            DragRect.Y = SaveY; DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                            DragRect.X = SaveX;
                                        }
                                        else
                                        {
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = 20; DragRect.Width = SaveWidth;
                                                DragRect.Y = SaveY;
                                                DragRect.X = SaveX;
                                               }
                                            if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = 20; DragRect.Height = SaveHeight;
                                                 DragRect.Y = SaveY;
                                            DragRect.X = SaveX;
                                               }
                                        }


                                        break;
                                }


                            }
                            else
                                if (!_fixsize)
                                {

                                    // Free resizing. Each case moves only the edges that belong to
                                    // its handle. Edges are clamped to the image, with 10 as the
                                    // limit on the top and left. A side that falls below its
                                    // minimum reverts the step.
                                    switch (ActiveAdornment)
                                    {
                                        case 0:
                                            // up - left
                                            SaveX = DragRect.X;
                                            SaveY = DragRect.Y;
                                            SaveWidth = DragRect.Width;
                                            SaveHeight = DragRect.Height;

                                            // Top edge first. If the new top is above 10, it is
                                            // pinned at 10 and nothing else changes this step.
                                            // Otherwise the height shrinks by dy, reverting under
                                            // 20, and then the left edge gets the same treatment
                                            // with dx.
                                            DragRect.Y -= -pt.Y + MousePos.Y;

                                            if (DragRect.Y < 10)
                                            {
                                                DragRect.Y = 10;
                                            }
                                            else
                                            {

                                                DragRect.Height -= pt.Y - MousePos.Y;

                                                if (DragRect.Height < 20)
                                                {
                                                    DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                                    DragRect.X = SaveX;
                                                    DragRect.Y = SaveY;
                                                }
                                                else if (DragRect.Y < 10)
                                                {
                                                    DragRect.Y = 10;
                                                    break;
                                                }

                                                DragRect.X -= -pt.X + MousePos.X;

                                                if (DragRect.X < 10)
                                                {
                                                    DragRect.X = 10;
                                                }
                                                else
                                                {

                                                    DragRect.Width -= pt.X - MousePos.X;

                                                    if (DragRect.Width < 20)
                                                    {
                                                        DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                                         DragRect.Y = SaveY;
                                                        DragRect.X = SaveX;
                                                       }
                                                    else
                                                    {
                                                        if (DragRect.X < 10)
                                                        {
                                                            DragRect.X = 10;
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        // Top edge only: Y follows dy and the height absorbs it,
                                        // so the bottom stays. The top is pinned at 10, and a
                                        // height under 20 restores the snapshot.
                                        case 1:
                                            // north-south (up - down)
                                            SaveX = DragRect.X;
                                            SaveY = DragRect.Y;
                                            SaveWidth = DragRect.Width;
                                            SaveHeight = DragRect.Height;
                                            DragRect.Y -= -pt.Y + MousePos.Y;

                                            if (DragRect.Y < 10)
                                            {
                                                DragRect.Y = 10;

                                            }
                                            else
                                                
                                            {
                                                DragRect.Height -= pt.Y - MousePos.Y;

                                                if (DragRect.Height < 20)
                                                {
                                                    DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                                    DragRect.X = SaveX;
                                                    DragRect.Y = SaveY;
                                                }
                                                else
                                                {
                                                    if (DragRect.Y < 10)
                                                    {
                                                        DragRect.Y = 10;
                                                    }
                                                }
                                            }

                                            break;
                                        // Top edge as in case 0, then the right edge.
                                        case 2:

                                            // up - right

                                            SaveX = DragRect.X;
                                            SaveY = DragRect.Y;
                                            SaveWidth = DragRect.Width;
                                            SaveHeight = DragRect.Height;

                                            DragRect.Y -= -pt.Y + MousePos.Y;

                                            if (DragRect.Y < 10)
                                            {
                                                DragRect.Y = 10;

                                            }
                                            else
                                            {

                                                DragRect.Height -= pt.Y - MousePos.Y;

                                                if (DragRect.Height < 20)
                                                {
                                                    DragRect.Height = SaveHeight; DragRect.Width = SaveWidth;
                                                    DragRect.X = SaveX;
                                                    DragRect.Y = SaveY;
                                                }
                                                else if (DragRect.Y < 10)
                                                {
                                                    DragRect.Y = 10;
                                                    break;
                                                }

                                                // The width grows by dx. If the right edge would
                                                // pass the picture box width − 10, the width is set
                                                // so the edge reaches the image's right edge (image
                                                // width + 10); otherwise it is kept at 30 or more.
                                                DragRect.Width += pt.X - MousePos.X;

                                                if ((DragRect.Width + DragRect.X) > pictureBox1.Width - 10)
                                                {
                                                    DragRect.Width = pictureBox1.Image.Width - (DragRect.X - 10);
                                                }
                                                else
                                                    DragRect.Width = Math.Max(30, DragRect.Width);
                                            }
                                            break;

                                        // Right edge only, with a minimum width of 40. Example: X
                                        // 110 on an 800-wide image caps the width at 800 − 100 =
                                        // 700, putting the right edge at 810.
                                        case 3:
                                            // east-west (right)
                                            DragRect.Width += pt.X - MousePos.X;

                                            if ((DragRect.Width + DragRect.X) > pictureBox1.Width - 10)
                                            {
                                                DragRect.Width = pictureBox1.Image.Width - (DragRect.X - 10);
                                            }
                                            else
                                                DragRect.Width = Math.Max(40, DragRect.Width);
                                            break;
                                        // Width first. The height changes only when the width was
                                        // not capped at the right edge in this step; both have a
                                        // minimum of 20.
                                        case 4:
                                            // down - right

                                            DragRect.Width += pt.X - MousePos.X;

                                            if ((DragRect.Width + DragRect.X) > pictureBox1.Width - 10)
                                            {
                                                DragRect.Width = pictureBox1.Image.Width - (DragRect.X - 10);
                                            }
                                            else
                                            {

                                                DragRect.Width = Math.Max(20, DragRect.Width);

                                                DragRect.Height += pt.Y - MousePos.Y;

                                                if ((DragRect.Height + DragRect.Y) > pictureBox1.Height - 10)
                                                {
                                                    DragRect.Height = pictureBox1.Image.Height - (DragRect.Y - 10);
                                                }
                                                else
                                                    DragRect.Height = Math.Max(20, DragRect.Height);

                                            }

                                            break;
                                        // Bottom edge only. Capped so the bottom reaches at most
                                        // the image's bottom edge, with a minimum height of 20.
                                        case 5:
                                            // north south (down)


                                            DragRect.Height += pt.Y - MousePos.Y;

                                            if ((DragRect.Height + DragRect.Y) > pictureBox1.Height - 10)
                                            {
                                                DragRect.Height = pictureBox1.Image.Height - (DragRect.Y - 10);
                                            }
                                            else
                                                DragRect.Height = Math.Max(20, DragRect.Height);
                                            break;

                                        // Bottom edge first, with the same cap and minimum as case
                                        // 5. The left edge follows as in case 7, but only when the
                                        // height was not capped.
                                        case 6:
                                            // left - down

                                            SaveX = DragRect.X;
                                            SaveY = DragRect.Y;
                                            SaveWidth = DragRect.Width;
                                            SaveHeight = DragRect.Height;
                                            DragRect.Height += pt.Y - MousePos.Y;


                                            if ((DragRect.Height + DragRect.Y) > pictureBox1.Height - 10)
                                            {
                                                DragRect.Height = pictureBox1.Image.Height - (DragRect.Y - 10);
                                            }
                                            else
                                            {
                                                DragRect.Height = Math.Max(20, DragRect.Height);

                                                DragRect.X -= -pt.X + MousePos.X;

                                                if (DragRect.X < 10)
                                                {
                                                    DragRect.X = 10;
                                                }
                                                else
                                                {

                                                    DragRect.Width -= pt.X - MousePos.X;

                                                    if (DragRect.Width < 20)
                                                    {
                                                        DragRect.Width = SaveWidth;
                                                        DragRect.X = SaveX;
                                                        DragRect.Y = SaveY;
                                                    }
                                                    else
                                                    {
                                                        if (DragRect.X < 10)
                                                        {
                                                            DragRect.X = 10;
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        // Left edge: X follows dx and the width shrinks by it, so
                                        // the right edge stays. X is pinned at 10, and a width
                                        // under 20 restores the snapshot's position and width.
                                        case 7:
                                            // left-west (left)

                                            SaveX = DragRect.X;
                                            SaveY = DragRect.Y;
                                            SaveWidth = DragRect.Width;
                                            SaveHeight = DragRect.Height;

                                            DragRect.X -= -pt.X + MousePos.X;

                                            if (DragRect.X < 10)
                                            {
                                                DragRect.X = 10;
                                            }
                                            else
                                            {

                                                DragRect.Width -= pt.X - MousePos.X;

                                                if (DragRect.Width < 20)
                                                {
                                                    DragRect.Width = SaveWidth;
                                                    DragRect.X = SaveX;
                                                    DragRect.Y = SaveY;
                                                }
                                                else
                                                {
                                                    if (DragRect.X < 10)
                                                    {
                                                        DragRect.X = 10;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }

                            // MousePos advances only when a step was applied, so movement below
                            // the threshold is kept for the next event.
                            MousePos = new Point(e.X, e.Y);
                            MousePos = this.PointToScreen(MousePos);
                            CalcAdornments();
                            pictureBox1.Invalidate();
                            RefreshValues();
                        }
                    }
                }


            }
            else
            {
                // See if cursor is over a rectangle
                MouseInRect = false;
                // Runs whenever the left button is not held. Handles are tested before the frame,
                // so a handle on the border wins, and the first match in index order is taken.
                ActiveAdornment = -1;

                int i = 0;
                RectangleF r = new RectangleF();

                // Check adornments first
                foreach (RectangleF ra in Adornments)
                {
                    r = ra;
                    if (r.Contains(e.X, e.Y))
                    {
                        MouseInRect = true;
                        ActiveAdornment = i;
                        SetAdornmentCursor();
                        pictureBox1.Invalidate(true);
                        return;
                    }
                    i++;
                }

                // Check the draggable rect
                RectangleF dr = DragRect;
                // The frame is shifted into picture box coordinates because e.X and e.Y are
                // relative to the picture box.
                dr.X += wAdjust;
                dr.Y += hAdjust;
                if (dr.Contains(e.X, e.Y))
                {
                    MouseInRect = true;
                    // The move cursor is assigned only when it differs, so hovering does not reset
                    // the cursor on every event.
                    if (this.Cursor != Cursors.SizeAll)
                        this.Cursor = Cursors.SizeAll;
                    pictureBox1.Invalidate(true);
                }
                else
                    this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A left release ends both moving and resizing. The hover state is rebuilt on the next
        /// move without a left button.
        /// </summary>
        private void MainFormMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Cursor == Cursors.Hand)
                    this.Cursor = Cursors.SizeAll;

                RectDragging = false;
                RectResizing = false;
            }

            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Paints four mask bands around the frame, then the frame twice with LinePen 0 and 1, then
        /// the handles on top. The left and right bands are full image height; the top and bottom
        /// bands span only the frame's width. Both branches draw the same thing.
        /// </summary>
        private void MainFormPaint(object sender, PaintEventArgs e)
        {
            
            Graphics grfx = e.Graphics;
            if (!MouseInRect)
            {

                // Example: 800×600 image and DragRect (110, 60, 400, 300). The left band is 100
                // wide and the top band 50 tall. The right band is 800 − 510 + 10 = 300 wide and
                // the bottom band 600 − 360 + 10 = 250 tall.
                grfx.FillRectangle(RectBrush, wAdjust + 10, 10 + hAdjust, DragRect.X - 10, pictureBox1.Image.Height);
                grfx.FillRectangle(RectBrush, DragRect.X + wAdjust, 10 + hAdjust, DragRect.Width, DragRect.Y - 10);
                grfx.FillRectangle(RectBrush, DragRect.Width + DragRect.X + wAdjust, 10 + hAdjust, pictureBox1.Image.Width - (DragRect.Width + DragRect.X) + 10, pictureBox1.Image.Height);
                grfx.FillRectangle(RectBrush, DragRect.X + wAdjust, DragRect.Height + DragRect.Y + hAdjust, DragRect.Width, pictureBox1.Image.Height - (DragRect.Y + DragRect.Height) + 10);

                grfx.DrawRectangle(LinePen[0], DragRect.X + wAdjust, DragRect.Y + hAdjust, DragRect.Width, DragRect.Height);
                grfx.DrawRectangle(LinePen[1], DragRect.X + wAdjust, DragRect.Y + hAdjust, DragRect.Width, DragRect.Height);
                // The handle squares come after the frame so they sit on top of its border.
                grfx.FillRectangles(Brushes.White, Adornments);
                grfx.DrawRectangles(Pens.Black, Adornments);
            }
            else
            {
             grfx.FillRectangle(RectBrush, wAdjust + 10, 10 + hAdjust, DragRect.X - 10, pictureBox1.Image.Height);
                grfx.FillRectangle(RectBrush, DragRect.X + wAdjust, 10 + hAdjust, DragRect.Width, DragRect.Y - 10);
                grfx.FillRectangle(RectBrush, DragRect.Width + DragRect.X + wAdjust, 10 + hAdjust, pictureBox1.Image.Width - (DragRect.Width + DragRect.X) + 10, pictureBox1.Image.Height);
                grfx.FillRectangle(RectBrush, DragRect.X + wAdjust, DragRect.Height + DragRect.Y + hAdjust, DragRect.Width, pictureBox1.Image.Height - (DragRect.Y + DragRect.Height) + 10);

                grfx.DrawRectangle(LinePen[0], DragRect.X + wAdjust, DragRect.Y + hAdjust, DragRect.Width, DragRect.Height);
                grfx.DrawRectangle(LinePen[1], DragRect.X + wAdjust, DragRect.Y + hAdjust, DragRect.Width, DragRect.Height);
                grfx.FillRectangles(Brushes.White, Adornments);
                grfx.DrawRectangles(Pens.Black, Adornments);
            }
        }

        /// <summary>
        /// Syncs the public properties from DragRect and raises ValueChange. Width and height are
        /// stored as they are; X and Y lose the 10-pixel margin, so RectX and RectY are image
        /// coordinates.
        /// </summary>
        public void RefreshValues()
        {
            // Convert.ToInt16 rounds to the nearest integer with ties to even, and throws
            // OverflowException outside the Int16 range. Example: DragRect.X 110.5 becomes 110,
            // minus 10 = 100.
            _rectheight = Convert.ToInt16(DragRect.Height);
            _rectwidth = Convert.ToInt16(DragRect.Width);

            _rectX = Convert.ToInt16(DragRect.X)-10;
            _rectY = Convert.ToInt16(DragRect.Y) - 10;

            if (ValueChange != null)
            {
                CropDataArgs newargs = new CropDataArgs();

                // The event carries DragRect itself, including the 10-pixel margin, not the
                // margin-free RectX/RectY.
                newargs.DrawRectangle = DragRect;

               
                ValueChange(this, newargs);
            }
        }

        /// <summary>
        /// Returns a new bitmap scaled to percentage of img and drawn with high-quality bicubic
        /// interpolation; the caller owns it. Integer math truncates: 333 × 50 / 100 = 166. A
        /// result of 0 in either dimension makes the Bitmap constructor throw ArgumentException. A
        /// null img returns null.
        /// </summary>
        public Image ResizeImg(Image img,int percentage)
        {
            if (img != null)
            {
                int originalWidth = img.Width;
                int originalHeight = img.Height;
                int imgWidth = (originalWidth * percentage) / 100;
                int imgHeight = (originalHeight * percentage) / 100;
                Bitmap bmp = new Bitmap(imgWidth, imgHeight);
                Graphics grap = Graphics.FromImage(bmp);
                grap.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                grap.DrawImage(img, 0, 0, imgWidth, imgHeight);
                
                grap.Dispose();
                return bmp;
            }
            else return null;
        }

        /// <summary>
        /// Signature for ValueChange; the args carry the frame in DragRect coordinates.
        /// </summary>
        public delegate void ValueChangeHandler(object sender, CropDataArgs e);
        public event ValueChangeHandler ValueChange;

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Wired to pictureBox1.Click in InitializeComponent; it takes no action.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
    }
}
