/*
 * Shows an image in a docked PictureBox with a crop rectangle over it, lets the user move and
 * resize that rectangle with the mouse, and reports each change through ValueChange. The rectangle
 * lives in DragRect, in image pixels plus a 10-pixel margin, and RefreshValues copies it into the
 * RectX, RectY, RectWidth and RectHeight backing fields with that margin removed. Init must run
 * first: it subscribes the mouse and paint handlers and creates the brush and pens that painting
 * needs. A mode string set through CropMode or FixMode decides how UpdateCrop fits the rectangle
 * to the image and which ratio the corner resizes keep. Mouse moves with no button held hit-test
 * the handles that CalcAdornments built; with the left button held they apply a drag or resize
 * step, rebuild the handles, repaint through MainFormPaint and raise ValueChange. Zoom and
 * ZoomUntil rescale the original image and refit the rectangle.
 */
#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Imaging.SDK.Dialogs
{
    public partial class CropFixedControl : UserControl
    {
        /// <summary>
        /// Signature for ValueChange; the CropDataArgs passed in carry a copy of DragRect taken in
        /// RefreshValues.
        /// </summary>
        public delegate void ValueChangeHandler(object sender, CropDataArgs e);

        /// <summary>
        /// Raised from pictureBox1_MouseDoubleClick with the PictureBox as sender and the original
        /// mouse arguments, and only after Init has subscribed that handler.
        /// </summary>
        public event MouseEventHandler OnOwnDoubleClick;

        /// <summary>
        /// Raised by RefreshValues, which runs after every applied mouse drag or resize step, at
        /// the end of UpdateCrop and at the end of Init, so handlers run often during a gesture and
        /// should return quickly.
        /// </summary>
        public event ValueChangeHandler ValueChange;

        // Cropmodes
        private CropModes _cropmode = CropModes.Landscape169;

        /// <summary>
        /// Write-only. Each mode resets the edge-handle flags, chooses which handles exist through
        /// HideResize and FixSize, maps the enum to the mode string that UpdateCrop and the mouse
        /// code compare against, and refits the rectangle. HideResize and FixSize both resize
        /// pictureBox1 from pictureBox1.Image, so an image must already be loaded or the setter
        /// throws NullReferenceException.
        /// </summary>
        public CropModes CropMode
        {
            set
            {
                _cropmode = value;
                // Resetting both edge-handle flags means that after any mode change only
                // HideResize and FixSize decide which handles CalcAdornments builds.
                EnableAdornEW = false;
                EnableAdornNS = false;
                CheckZoom = true;
                switch (_cropmode)
                {
                    case CropModes.Landscape169:
                        HideResize = false;
                        // FixSize true keeps only the four corner handles and sends resizing
                        // through the ratio-keeping branch of MainFormMouseMove.
                        FixSize = true;
                        // X and Y are zeroed before UpdateCrop; the ratio branches there overwrite
                        // them, while the "fixed" branch takes them from _rectX and _rectY
                        // instead.
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "169";
                        // UpdateCrop runs last so it sees the new mode string and the handle
                        // settings already applied above.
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

                    case CropModes.Portrait13:
                        HideResize = false;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "13";
                        UpdateCrop();
                        break;

                    case CropModes.FullFree:
                        // FullFree is the only case here that turns FixSize off, which adds the
                        // edge handles and uses the free-resize branch of MainFormMouseMove;
                        // UpdateCrop then covers the whole image.
                        HideResize = false;
                        FixSize = false;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "fullfree";
                        UpdateCrop();
                        break;

                    case CropModes.Fixed:
                        // Fixed hides every handle, so the rectangle can only be dragged, and
                        // UpdateCrop places it from RectX, RectY, RectWidth and RectHeight.
                        HideResize = true;
                        FixSize = true;
                        DragRect.X = 0;
                        DragRect.Y = 0;
                        mode = "fixed";
                        UpdateCrop();
                        break;
                }
            }
        }

        /// <summary>
        /// Left edge in the caller's coordinates, which are DragRect.X minus the 10-pixel margin.
        /// </summary>
        private int _rectX = 20;

        /// <summary>
        /// Setting adds the 10-pixel margin back, so RectX = 20 gives DragRect.X = 30, and
        /// RefreshValues later turns 30 back into 20. The setter neither reapplies the mode's ratio
        /// nor raises ValueChange.
        /// </summary>
        public int RectX
        {
            get { return _rectX; }
            set
            {
                _rectX = value;
                DragRect.X = (float)_rectX + 10;
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate();
            }
        }


        private int _rectY = 20;

        /// <summary>
        /// Same mapping as RectX on the vertical axis: DragRect.Y becomes the value plus 10, and
        /// RefreshValues subtracts the 10 again.
        /// </summary>
        public int RectY
        {
            get { return _rectY; }
            set
            {
                _rectY = value;
                DragRect.Y = (float)_rectY + 10;
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate(true);
            }
        }

        /// <summary>
        /// Offsets between the PictureBox client area and the centred image, minus 10; computed in
        /// the Img setter and added to DragRect when placing handles, hit-testing and painting.
        /// Both stay zero until Img is set.
        /// </summary>
        private int wAdjust = 0;
        private int hAdjust = 0;

        /// <summary>
        /// Holds the last value given to Img; the getter reads pictureBox1.Image instead, which
        /// Zoom may since have replaced with a resized copy.
        /// </summary>
        private Image _img = null;

        /// <summary>
        /// Shows the image and derives wAdjust and hAdjust for an image centred by SizeMode
        /// CenterImage. Example: a 300 by 200 image in the designer's 495 by 436 box gives wAdjust
        /// = 195 / 2 - 10 = 87 and hAdjust = 236 / 2 - 10 = 108. OrgImage is not set here, so Zoom
        /// keeps scaling the image passed to Init.
        /// </summary>
        public Image Img
        {
            get { return pictureBox1.Image; }
            set
            {
                _img = value;

                // Assigning null makes pictureBox1.Image.Width throw; the empty catch swallows
                // that, leaving wAdjust and hAdjust at their previous values.
                try
                {
                    pictureBox1.Image = _img;
                    // CalcAdornments runs before wAdjust and hAdjust are recomputed below, so the
                    // handle positions built here use the previous offsets until the next
                    // CalcAdornments call.
                    CalcAdornments();
                    pictureBox1.Invalidate(true);

                    // Integer division drops the half pixel of an odd difference, and the result
                    // is negative when the image is wider than the box.
                    wAdjust = (pictureBox1.Width - (pictureBox1.Image.Width)) / 2 - 10;
                    hAdjust = (pictureBox1.Height - (pictureBox1.Image.Height)) / 2 - 10;
                }
                catch
                {
                }
            }
        }

        // Width
        private int _rectwidth = 200;

        /// <summary>
        /// Width in pixels with no margin, copied straight into DragRect.Width; like RectX it does
        /// not reapply the current mode's ratio or raise ValueChange.
        /// </summary>
        public int RectWidth
        {
            get { return _rectwidth; }
            set
            {
                _rectwidth = value;
                DragRect.Width = _rectwidth;
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate(true);
            }
        }

        // Height
        private int _rectheight = 200;

        /// <summary>
        /// Height in pixels with no margin, copied straight into DragRect.Height; the ratio of the
        /// current mode is not enforced here.
        /// </summary>
        public int RectHeight
        {
            get { return _rectheight; }
            set
            {
                _rectheight = value;
                DragRect.Height = _rectheight;
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Invalidate(true);
            }
        }

        private bool CheckZoom = true;

        // Zoom
        private int _zoom = 100;

        /// <summary>
        /// Percentage relative to OrgImage, the image passed to Init; each change rescales from
        /// that original, so repeated zooms do not compound. With no OrgImage only the number is
        /// stored. A value that scales either side to 0 makes ResizeImg throw. Afterwards the
        /// rectangle is reset to (10, 10) and refitted by UpdateCrop for the current mode.
        /// </summary>
        public int Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                if (OrgImage != null)
                {
                    if (_zoom == 100)
                        pictureBox1.Image = OrgImage;

                    // ResizeImg returns a new Bitmap; 150 turns an 800 by 600 original into 1200
                    // by 900.
                    pictureBox1.Image = ResizeImg(OrgImage, _zoom);
                    DragRect.X = 10;
                    DragRect.Y = 10;
                    pictureBox1.Invalidate();
                    // The box is sized to the image plus 10 pixels on each side, the same margin
                    // the DragRect coordinates carry.
                    pictureBox1.Width = pictureBox1.Image.Width + 20;
                    pictureBox1.Height = pictureBox1.Image.Height + 20;
                    CalcAdornments();

                    UpdateCrop();
                }
            }
        }

        // FixMode
        private string _fixmode = "1";

        /// <summary>
        /// Stores a raw mode string and copies it into mode without calling UpdateCrop, so the
        /// rectangle changes only on the next UpdateCrop or Zoom. This is the way to reach modes
        /// the CropMode setter never assigns, such as "235", "23" and "32". A string that matches
        /// no branch, like the default "1", leaves UpdateCrop's placement untouched.
        /// </summary>
        public string FixMode
        {
            get { return _fixmode; }
            set
            {
                _fixmode = value;
                mode = _fixmode;
            }
        }

        // HideResize
        private bool _hideresize = false;

        /// <summary>
        /// True removes every handle unless EnableAdornEW or EnableAdornNS is set, and stops corner
        /// resizing in MainFormMouseMove. The setter needs pictureBox1.Image to be non-null because
        /// it resizes the box from it.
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

        // HideAlpha
        private bool _hidealpha = false;

        /// <summary>
        /// Switches the overlay brush between fully transparent (alpha 0) and a light white wash
        /// (alpha 60); either value replaces the alpha-120 black that Init starts with. RectBrush
        /// is created in Init, so setting this before Init throws NullReferenceException.
        /// </summary>
        public bool HideAlpha
        {
            set
            {
                _hidealpha = value;
                if (_hidealpha)
                    pColor = Color.FromArgb(0, 255, 255, 255);
                else
                    pColor = Color.FromArgb(60, 255, 255, 255);
                RectBrush.Color = pColor;
                ClearAdorments();
                CalcAdornments();
                pictureBox1.Invalidate();
                pictureBox1.Width = pictureBox1.Image.Width + 20;
                pictureBox1.Height = pictureBox1.Image.Height + 20;
            }
        }

        // FixSize
        private bool _fixsize = false;

        /// <summary>
        /// True limits CalcAdornments to the corner handles 0, 2, 4 and 6 and routes resizing
        /// through the ratio-keeping switch in MainFormMouseMove; false adds the edge handles 1, 3,
        /// 5 and 7 and uses the free switch. Needs a loaded image, as it resizes the box from it.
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

        // FixSizeWidth
        private int _fixsizewidth = 1;

        /// <summary>
        /// Write-only; stores the value, then rebuilds the handles and repaints.
        /// </summary>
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

        // FixSizeHeight
        private int _fixsizeheight = 1;

        /// <summary>
        /// Write-only; stores the value, then rebuilds the handles and repaints.
        /// </summary>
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
        /// Selection rectangle in image pixels plus a 10-pixel margin on X and Y. It is a public
        /// field rather than a property, which is why code here can assign DragRect.X and the like
        /// in place; as a property those member assignments would not compile, because RectangleF
        /// is a struct.
        /// </summary>
        public RectangleF DragRect = new RectangleF(20f, 20f, 400f, 100f);
        /// <summary>
        /// Eight 8 by 8 handle rectangles indexed clockwise from the top-left corner: 0 top-left, 1
        /// top-centre, 2 top-right, 3 right-centre, 4 bottom-right, 5 bottom-centre, 6 bottom-left,
        /// 7 left-centre. A handle with zero width counts as absent because RectangleF.Contains
        /// never matches it.
        /// </summary>
        private RectangleF[] Adornments = new RectangleF[8];
        /// <summary>
        /// Set by the hover pass in MainFormMouseMove when the pointer is over a handle or the
        /// rectangle; MainFormMouseDown reads it to decide whether a drag starts.
        /// </summary>
        private bool MouseInRect = false;
        /// <summary>
        /// This and RectResizing are set on left-button down and cleared on left-button up; they
        /// pick which branch a left-button move takes.
        /// </summary>
        private bool RectDragging = false;
        private bool RectResizing = false;
        /// <summary>
        /// Index into Adornments of the handle under the pointer, or -1. It is only recomputed
        /// while no left button is held, so it stays fixed for the whole of a resize.
        /// </summary>
        private int ActiveAdornment = -1;
        /// <summary>
        /// Last pointer position in screen coordinates; each applied move step measures its delta
        /// from it and then replaces it, so deltas are per step rather than from the start of the
        /// gesture.
        /// </summary>
        private Point MousePos;

        // Backup
        private float SaveX = 0;

        /// <summary>
        /// Together with SaveX above, these hold a snapshot of DragRect taken at the start of each
        /// resize step; when the step breaks a bound or a minimum size the rectangle is restored
        /// from them, undoing that step.
        /// </summary>
        private float SaveY = 0;
        private float SaveWidth = 0;
        private float SaveHeight = 0;

        /// <summary>
        /// Overlay colour; Init replaces it with black at alpha 120, and HideAlpha with white at
        /// alpha 0 or 60.
        /// </summary>
        private Color pColor = Color.FromArgb(60, 255, 255, 255);
        /// <summary>
        /// Starts empty; Init allocates two silver pens of width 2 that MainFormPaint uses for the
        /// outline.
        /// </summary>
        private Pen[] LinePen = new Pen[0];
        private SolidBrush BackBrush;
        private SolidBrush RectBrush;
        /// <summary>
        /// Ratio key compared by UpdateCrop and the fixed-ratio resize code, plus "fixed" and
        /// "fullfree"; the code treats "43" as width to height 4:3, "169" as 16:9, "235" as
        /// 235:100, and so on.
        /// </summary>
        private string mode = "1";
        /// <summary>
        /// Unscaled source set by Init; Zoom, DoZoom and ZoomUntil each scale from it.
        /// </summary>
        private Image OrgImage = null;
        /// <summary>
        /// When HideResize is on, these enable just the left and right handles (3 and 7) or the top
        /// and bottom handles (1 and 5), and let MainFormMouseMove resize through them.
        /// </summary>
        private bool EnableAdornEW = false;
        private bool EnableAdornNS = false;

        /// <summary>
        /// Once set by SetAreaMode it is not cleared anywhere in this class, and it makes ZoomUntil
        /// return without zooming.
        /// </summary>
        private bool AreaMode = false;

        /// <summary>
        /// Builds the designer controls only; Init must be called before the control can draw a
        /// selection or react to the mouse.
        /// </summary>
        public CropFixedControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Subscribes the mouse, paint, resize and double-click handlers, records the image as
        /// OrgImage and creates the brush and pens. Each call adds another subscription, so calling
        /// it twice runs every handler twice per event. A null image leaves OrgImage null, so Zoom
        /// has nothing to scale. Always returns true.
        /// </summary>
        public bool Init(Image myimage)
        {
            pictureBox1.MouseDoubleClick += pictureBox1_MouseDoubleClick;

            pictureBox1.Resize += this.CropControl_Resize;

            // With a null image the box keeps whatever image it already had.
            if (myimage != null)
            {
                pictureBox1.Image = myimage;
                pictureBox1.Invalidate();
                this.OrgImage = myimage;
            }

            pictureBox1.MouseDown += this.MainFormMouseDown;
            pictureBox1.MouseUp += this.MainFormMouseUp;
            pictureBox1.MouseMove += this.MainFormMouseMove;
            pictureBox1.Paint += this.MainFormPaint;

            // Fresh handle array; every entry starts with zero width and so cannot be hovered.
            this.Adornments = new RectangleF[8];
            this.LinePen = new Pen[2];

            this.BackBrush = new SolidBrush(Color.Transparent);
            // Black at alpha 120 darkens the area outside the selection until HideAlpha chooses
            // another colour.
            this.pColor = Color.FromArgb(120, 0, 0, 0);

            this.RectBrush = new SolidBrush(this.pColor);

            this.LinePen[0] = new Pen(Color.Silver, 2.0f);
            this.LinePen[1] = new Pen(Color.Silver, 2.0f);

            // These styles apply to the UserControl itself; the selection is painted by
            // pictureBox1's Paint handler.
            this.SetStyle(
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            // CalcAdornments followed by ClearAdorments leaves every handle at zero width, so none
            // can be hovered until a setter, UpdateCrop or a drag step calls CalcAdornments again.
            this.CalcAdornments();
            this.ClearAdorments();

            pictureBox1.Invalidate();
            // Publishes the initial rectangle through ValueChange; only subscribers attached
            // before Init receive it.
            this.RefreshValues();
            return true;
        }

        /// <summary>
        /// Subscribed to pictureBox1.Resize in Init but has no body, so a resize neither recomputes
        /// wAdjust and hAdjust nor moves the handles.
        /// </summary>
        private void CropControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The null check skips the call when no one has subscribed to OnOwnDoubleClick, which
        /// would otherwise throw NullReferenceException.
        /// </summary>
        private void pictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.OnOwnDoubleClick != null)
                this.OnOwnDoubleClick(sender, e);
        }

        /// <summary>
        /// Like the Zoom setter without repainting, handle rebuilding or UpdateCrop: rescales
        /// OrgImage to _zoom percent, moves the rectangle to (10, 10) and sizes the box to the
        /// image plus 20. ZoomUntil calls it repeatedly and rebuilds the handles once at the end.
        /// Throws if OrgImage is null, because ResizeImg then returns null.
        /// </summary>
        private void DoZoom()
        {
            if (this._zoom == 100)
                pictureBox1.Image = OrgImage;

            pictureBox1.Image = ResizeImg(OrgImage, this._zoom);
            DragRect.X = 10;
            DragRect.Y = 10;

            pictureBox1.Width = pictureBox1.Image.Width + 20;
            pictureBox1.Height = pictureBox1.Image.Height + 20;
        }

        /// <summary>
        /// One-way switch: nothing in this class turns AreaMode back off.
        /// </summary>
        public void SetAreaMode()
        {
            AreaMode = true;
        }

        /// <summary>
        /// Records whether the ZoomUntil loop ran at least once, so the extra 20 percent is added
        /// only then; it is reset at the end of every call.
        /// </summary>
        private bool Azoom = false;

        /// <summary>
        /// Raises the zoom in 5-percent steps until DragRect, moved to (10, 10) by DoZoom, fits
        /// inside the scaled image, then adds 20 percent more if any step was needed. Example: a
        /// 400-wide original at 100 percent and a 450-wide rectangle: 105 gives 420, 110 gives 440,
        /// 115 gives 460, where 10 + 450 = 460 no longer exceeds 460, so the loop stops and the
        /// final zoom is 135. Each step allocates a new bitmap.
        /// </summary>
        public void ZoomUntil()
        {
            if (this.AreaMode)
                return;
            // The rectangle's size is not changed inside the loop, so it can only come to fit by
            // enlarging the image.
            while ((DragRect.Width > pictureBox1.Image.Width) || (DragRect.Height > pictureBox1.Image.Height)
                   || (DragRect.Width + DragRect.X > pictureBox1.Image.Width)
                   || (DragRect.Height + DragRect.Y > pictureBox1.Image.Height))
            {
                this._zoom = this._zoom + 5;
                this.DoZoom();
                Azoom = true;
            }

            if (this.Azoom)
            {
                this._zoom = this._zoom + 20;
                this.DoZoom();
            }

            this.Azoom = false;
            this.CalcAdornments();
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Places DragRect for the current mode string: fitted to the image at its ratio, the whole
        /// image for "fullfree", or the stored RectX, RectY, RectWidth and RectHeight for "fixed".
        /// It then rebuilds the handles, repaints and raises ValueChange. Every branch except
        /// "fixed" reads pictureBox1.Image, which must not be null. A mode string matching no
        /// branch keeps the current rectangle.
        /// </summary>
        public void UpdateCrop()
        {
            if (this.mode == "fixed")
            {
                // The stored values have no margin, so 10 is added back to X and Y.
                DragRect.X = this._rectX + 10;
                DragRect.Y = this._rectY + 10;
                DragRect.Width = this._rectwidth;
                DragRect.Height = this._rectheight;
            }

            if (this.mode == "fullfree")
            {
                // The rectangle starts at the 10-pixel margin and takes the image's full size.
                DragRect.X = 10;
                DragRect.Y = 10;
                DragRect.Width = pictureBox1.Image.Width;
                DragRect.Height = pictureBox1.Image.Height;
            }

            // Width to height 3:1. Portrait images take the full width with a third of it as
            // height, centred vertically using hAdjust. Landscape images first try the full width;
            // if that is too tall, the height is clamped to the image and the width becomes three
            // times it.
            if (this.mode == "31")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    // DragRect is float, so the division keeps its fraction: a width of 1000 gives
                    // a height of 333.33.
                    DragRect.Height = (DragRect.Width / 3) * 1;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + hAdjust;
                }
                else
                {
                    DragRect.X = 0;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 1;
                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 1) * 3;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                        DragRect.X = 10;
                        DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                    }
                }
            }

            // Example for an 800 by 400 image: full width gives 800 by 600, taller than 400, so
            // the height becomes 400, the width 400 / 3 * 4 = 533.33 and X = (800 - 533.33) / 2 +
            // 10 = 143.33, with Y at the margin.
            if (this.mode == "43")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    // For a 300 by 600 image this gives 300 by 225 with Y = (600 - 225) / 2 +
                    // hAdjust.
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 4) * 3;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + hAdjust;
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
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                        DragRect.X = 10;
                        DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                    }
                }
            }

            // Width to height 3:4. Portrait images try the full width; if the bottom would pass
            // the image, the height is clamped and the width derived back, centred. Example 300 by
            // 350: height 400, Y = -25 + 10 = -15, bottom 385 exceeds 350, so height 350, width
            // 262.5 and X = 18.75 + 10 = 28.75.
            if (this.mode == "34")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 4;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                    if (DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
                    {
                        DragRect.Y = 10;
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Width = (DragRect.Height / 4) * 3;
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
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
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            // Width to height 1:3. On any non-empty landscape or square image, full width gives a
            // height three times the image width, which always exceeds the image height, so the
            // clamp branch applies there.
            if (this.mode == "13")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 1) * 3;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                    if (DragRect.Height + DragRect.Y > pictureBox1.Image.Height)
                    {
                        DragRect.Y = 10;
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Width = (DragRect.Height / 3) * 1;
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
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
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            // Width to height 16:9. Example 1600 by 900: full width gives height 900, not above
            // the image, so the else branch puts X at 10 and Y at (900 - 900) / 2 + 10 = 10. The
            // portrait branch centres Y without the margin or hAdjust.
            if (this.mode == "169")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 16) * 9;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2);
                }
                else
                {
                    DragRect.X = 0;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 16) * 9;
                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 9) * 16;
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                    }
                    else
                    {
                        DragRect.X = (pictureBox1.Image.Width - DragRect.Width) / 2;
                        DragRect.X = 10;
                        DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                    }
                }
            }

            // Square whose side is the shorter image side: on a 500 by 300 image, width 500 gives
            // height 500, more than 300, so the side becomes 300 at X = (500 - 300) / 2 + 10 = 110
            // and Y = 10.
            if (this.mode == "11")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = DragRect.Width;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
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
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            // Height is the width / 235 * 100, so a 940-wide image gives a height of 400; the
            // clamp branch reverses that when the result is taller than the image.
            if (this.mode == "235")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 235) * 100;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                }
                else
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 235) * 100;
                    if (DragRect.Height > pictureBox1.Image.Height)
                    {
                        DragRect.Height = pictureBox1.Image.Height;
                        DragRect.Y = 10;
                        DragRect.Width = (DragRect.Height / 100) * 235;
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            // Height is two thirds of the width, so a 900-wide image gives 600; the clamp branch
            // derives the width as 1.5 times the clamped height.
            if (this.mode == "23")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 2;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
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
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            // Starts from the image height instead of the width, with the width two thirds of it.
            // Landscape images are centred horizontally at full height; for the others, if that
            // width still exceeds the image, it is clamped and the height derived as 1.5 times the
            // width.
            if (this.mode == "32")
            {
                if (pictureBox1.Image.Width > pictureBox1.Image.Height)
                {
                    DragRect.Y = 10;
                    DragRect.Height = pictureBox1.Image.Height;
                    DragRect.Width = (DragRect.Height / 3) * 2;
                    DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                }
                else
                {
                    DragRect.Y = 10;
                    DragRect.Height = pictureBox1.Image.Height;
                    DragRect.Width = (DragRect.Height / 3) * 2;
                    if (DragRect.Width > pictureBox1.Image.Width)
                    {
                        DragRect.Width = pictureBox1.Image.Width;
                        DragRect.X = 10;
                        DragRect.Height = (DragRect.Width / 2) * 3;
                        DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            if (this.mode == "23")
            {
                if (pictureBox1.Image.Width < pictureBox1.Image.Height)
                {
                    DragRect.X = 10;
                    DragRect.Width = pictureBox1.Image.Width;
                    DragRect.Height = (DragRect.Width / 3) * 2;
                    DragRect.Y = ((pictureBox1.Image.Height - DragRect.Height) / 2) + 10;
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
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                    else
                    {
                        DragRect.X = ((pictureBox1.Image.Width - DragRect.Width) / 2) + 10;
                    }
                }
            }

            // These casts truncate, but RefreshValues at the end overwrites both fields with
            // rounded values that have the margin removed.
            this._rectX = (int)DragRect.X;
            this._rectY = (int)DragRect.Y;
            Console.WriteLine("hhh " + DragRect.Y.ToString());
            this.ClearAdorments();
            this.CalcAdornments();
            pictureBox1.Invalidate();
            this.RefreshValues();
        }

        /// <summary>
        /// Sets each handle's width to zero, which removes it from hit-testing without touching its
        /// position; the empty catch swallows any exception, for example if Adornments held fewer
        /// than eight entries.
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
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the handle rectangles from DragRect: each is 8 by 8, centred on a corner or
        /// edge midpoint, and shifted by wAdjust and hAdjust into PictureBox coordinates. Example:
        /// DragRect (30, 30, 200, 100) with wAdjust 87 and hAdjust 108 puts handle 4 at (313, 234).
        /// With HideResize set only the EW or NS pair can appear, and those omit the wAdjust and
        /// hAdjust shift.
        /// </summary>
        private void CalcAdornments()
        {
            try
            {
                // Clearing first matters: handles skipped below, such as the edge handles when
                // FixSize is on, would otherwise keep old positions and still catch the mouse.
                this.ClearAdorments();
                if (!this._hideresize)
                {
                    this.Adornments[0] = new RectangleF(DragRect.X + this.wAdjust - 4f, DragRect.Y + this.hAdjust - 4f, 8f, 8f);
                    if (!this._fixsize)
                        this.Adornments[1] = new RectangleF(
                            DragRect.X + this.wAdjust + (DragRect.Width / 2f) - 4f, DragRect.Y + this.hAdjust - 4f, 8f, 8f);

                    this.Adornments[2] = new RectangleF(
                        DragRect.X + this.wAdjust + DragRect.Width - 4f, DragRect.Y + this.hAdjust - 4f, 8f, 8f);

                    if (!this._fixsize)
                        this.Adornments[3] = new RectangleF(
                            DragRect.X + this.wAdjust + DragRect.Width - 4f, 
                            DragRect.Y + this.hAdjust + (DragRect.Height / 2f) - 4f, 8f, 8f);

                    this.Adornments[4] = new RectangleF(
                        DragRect.X + this.wAdjust + DragRect.Width - 4f, 
                        DragRect.Y + this.hAdjust + DragRect.Height - 4f, 8f, 8f);

                    if (!this._fixsize)
                        this.Adornments[5] = new RectangleF(
                            DragRect.X + this.wAdjust + (DragRect.Width / 2f) - 4f, 
                            DragRect.Y + this.hAdjust + DragRect.Height - 4f, 8f, 8f);

                    this.Adornments[6] = new RectangleF(
                        DragRect.X + this.wAdjust - 4f, DragRect.Y + this.hAdjust + DragRect.Height - 4f, 8f, 8f);

                    if (!this._fixsize)
                        this.Adornments[7] = new RectangleF(
                            DragRect.X + this.wAdjust - 4f, DragRect.Y + this.hAdjust + (DragRect.Height / 2f) - 4f, 8f, 8f);
                }
                else if (this.EnableAdornEW)
                {
                    this.Adornments[3] = new RectangleF(
                        DragRect.X + DragRect.Width - 4f, DragRect.Y + (DragRect.Height / 2f) - 4f, 8f, 8f);
                    this.Adornments[7] = new RectangleF(DragRect.X - 4f, DragRect.Y + (DragRect.Height / 2f) - 4f, 8f, 8f);
                }
                else if (this.EnableAdornNS)
                {
                    this.Adornments[1] = new RectangleF(
                        DragRect.X + (DragRect.Width / 2f) - 4f, DragRect.Y - 4f, 8f, 8f);
                    this.Adornments[5] = new RectangleF(
                        DragRect.X + (DragRect.Width / 2f) - 4f, DragRect.Y + DragRect.Height - 4f, 8f, 8f);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Picks a resize cursor for the hovered handle: diagonal pairs 0/4 and 2/6, vertical 1/5,
        /// horizontal 3/7. With HideResize on and no edge flag the cursor is left unchanged; with
        /// no handle it reverts to the default arrow. Cursor is set on the UserControl, and
        /// pictureBox1 shows it because Cursor is an ambient property it inherits while its own is
        /// unset.
        /// </summary>
        private void SetAdornmentCursor()
        {
            if (this.ActiveAdornment != -1)
            {
                if ((!this._hideresize) || this.EnableAdornEW || this.EnableAdornNS)
                {
                    switch (this.ActiveAdornment)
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
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Left button only. The hover pass in MainFormMouseMove has already set MouseInRect and
        /// ActiveAdornment; a hovered handle starts a resize, otherwise a hover inside the
        /// rectangle starts a drag. The start point is stored in screen coordinates to match the
        /// move handler.
        /// </summary>
        private void MainFormMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.MouseInRect && (this.ActiveAdornment == -1))
                {
                    this.RectDragging = true;
                    this.MousePos = new Point(e.X, e.Y);
                    this.MousePos = this.PointToScreen(this.MousePos);
                }
                else if (this.ActiveAdornment != -1)
                {
                    this.RectResizing = true;
                    this.MousePos = new Point(e.X, e.Y);
                    this.MousePos = this.PointToScreen(this.MousePos);
                    Console.WriteLine("etetetet->" + this.MousePos.ToString());
                }
            }
        }

        /// <summary>
        /// True while the rectangle's bottom lies within the image height plus the 10-pixel margin.
        /// </summary>
        private bool CheckBounds()
        {
            if (DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10)
                return false;
            else
                return true;
        }

        /// <summary>
        /// With the left button held this applies one drag or resize step; otherwise it hit-tests
        /// the handles and the rectangle to set the cursor and the state MouseDown reads. Moves no
        /// larger than the dead zone (2 pixels for a drag, 1 for a resize) are ignored without
        /// updating MousePos, so slow motion accumulates until it crosses the threshold.
        /// </summary>
        private void MainFormMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Both this point and MousePos go through this.PointToScreen, so their difference
                // is the pointer movement whatever the offset between the control and pictureBox1.
                var m = new Point(e.X, e.Y);
                m = this.PointToScreen(m);
                if (this.RectDragging)
                {
                    if (Math.Abs(m.X - this.MousePos.X) > 2 || Math.Abs(m.Y - this.MousePos.Y) > 2)
                    {
                        DragRect.Offset(m.X - MousePos.X, m.Y - MousePos.Y);
                        // Keeps X between 0 and the image width minus the rectangle width: with an
                        // image 400 wide and a rectangle 200 wide, an offset to X = 250 is pulled
                        // back to 200.
                        DragRect.X = Math.Max(0, Math.Min(DragRect.X, pictureBox1.Image.Width - DragRect.Width));
                        DragRect.Y = Math.Max(0, Math.Min(DragRect.Y, pictureBox1.Image.Height - DragRect.Height));

                        this.MousePos = new Point(e.X, e.Y);
                        this.MousePos = this.PointToScreen(this.MousePos);
                        this.CalcAdornments();
                        pictureBox1.Invalidate();
                        this.RefreshValues();
                    }
                }
                else if ((this.RectResizing && !this._hideresize) || this.EnableAdornEW || this.EnableAdornNS)
                {
                    // Reached when a resize started with HideResize off, or whenever an edge flag
                    // is on; a handle must be active for anything to change.
                    if (this.ActiveAdornment != -1)
                    {
                        if (Math.Abs(m.X - this.MousePos.X) > 1 || Math.Abs(m.Y - this.MousePos.Y) > 1)
                        {
                            // Fixed-ratio branch: only corner handles exist here, and each case
                            // moves one corner, derives the other dimension from the mode's ratio
                            // and undoes the step if it breaks a bound or shrinks a side below 20.
                            if (this._fixsize)
                            {
                                switch (this.ActiveAdornment)
                                {
                                    case 0:
                                        // Snapshot for undo: any rejected step below restores
                                        // these values.
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        // Top-left corner: the vertical delta dy = m.Y -
                                        // MousePos.Y moves Y and X by the same amount and shrinks
                                        // the height by it.
                                        DragRect.Y = DragRect.Y - (-m.Y + this.MousePos.Y);
                                        DragRect.X = DragRect.X - (-m.Y + this.MousePos.Y);
                                        DragRect.Height = DragRect.Height - (m.Y - this.MousePos.Y);
                                        if (this.mode == "13")
                                        {
                                            // haenge equals dy, and the net X shift becomes dy
                                            // times the width-to-height ratio. Example "43" with
                                            // the pointer moved up 6: Y and X drop by 6 and the
                                            // height grows by 6, then X += -6 / 3 * 4 and X -= -6,
                                            // a net -8, matching the 8-pixel width growth from W =
                                            // H / 3 * 4, so the bottom-right corner stays put.
                                            float haenge = DragRect.Y - this.SaveY;
                                            DragRect.X = DragRect.X + (haenge / 3) * 1;
                                            DragRect.X = DragRect.X - haenge;
                                            DragRect.Width = (DragRect.Height / 3) * 1;
                                        }

                                        if (this.mode == "169")
                                        {
                                            float haenge = DragRect.Y - this.SaveY;
                                            DragRect.X = DragRect.X + (haenge / 9) * 16;
                                            DragRect.X = DragRect.X - haenge;
                                            DragRect.Width = (DragRect.Height / 9) * 16;
                                        }

                                        if (this.mode == "235")
                                        {
                                            float haenge = DragRect.Y - this.SaveY;
                                            DragRect.X = DragRect.X + (haenge / 100) * 235;
                                            DragRect.X = DragRect.X - haenge;
                                            DragRect.Width = (DragRect.Height / 100) * 235;
                                        }

                                        if (this.mode == "31")
                                        {
                                            float haenge = DragRect.Y - this.SaveY;
                                            DragRect.X = DragRect.X + (haenge / 1) * 3;
                                            DragRect.X = DragRect.X - haenge;
                                            DragRect.Width = (DragRect.Height / 1) * 3;
                                        }

                                        // This "43" check starts an if/else chain with "34" and
                                        // "11"; mode holds one string, so it acts like the
                                        // separate ifs above. For "11" the dy shift of X already
                                        // matches the 1:1 ratio.
                                        if (this.mode == "43")
                                        {
                                            float haenge = DragRect.Y - this.SaveY;
                                            DragRect.X = DragRect.X + (haenge / 3) * 4;
                                            DragRect.X = DragRect.X - haenge;
                                            DragRect.Width = (DragRect.Height / 3) * 4;
                                        }
                                        else if (this.mode == "34")
                                        {
                                            float haenge = DragRect.Y - this.SaveY;
                                            DragRect.X = DragRect.X + (haenge / 4) * 3;
                                            DragRect.X = DragRect.X - haenge;
                                            DragRect.Width = (DragRect.Height / 4) * 3;
                                        }
                                        else if (this.mode == "11")
                                            DragRect.Width = DragRect.Height;

                                        // Left and top edges must stay at the 10-pixel margin or
                                        // beyond; crossing it pins the crossed edge at 10 and
                                        // restores the size and the other coordinate.
                                        if (DragRect.Y < 10 || DragRect.X < 10)
                                        {
                                            if (DragRect.X < 10)
                                            {
                                                DragRect.X = 10;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Y = this.SaveY;
                                            }

                                            if (DragRect.Y < 10)
                                            {
                                                DragRect.Y = 10;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                            }
                                        }
                                        else
                                        {
                                            // Each side must be at least 20 pixels; a smaller
                                            // result sets that side to 20 and restores the rest of
                                            // the saved geometry.
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = 20;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }

                                            if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = 20;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }
                                        }

                                        break;
                                    // Top-right corner: the height shrinks by dy, the width is set
                                    // from the height (square first, then by ratio) and Y moves by
                                    // dy; X is untouched, so the left edge stays fixed. A mode
                                    // string without a branch here keeps the square width.
                                    case 2:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.Height = DragRect.Height - (m.Y - this.MousePos.Y);
                                        
                                        DragRect.Width = DragRect.Height;

                                        if (this.mode == "43")
                                        {
                                            DragRect.Width = (DragRect.Height / 3) * 4;
                                        }

                                        if (this.mode == "34")
                                        {
                                            DragRect.Width = (DragRect.Height / 4) * 3;
                                        }

                                        if (this.mode == "31")
                                        {
                                            DragRect.Width = (DragRect.Height / 1) * 3;
                                        }

                                        if (this.mode == "13")
                                        {
                                            DragRect.Width = (DragRect.Height / 3) * 1;
                                        }

                                        if (this.mode == "169")
                                        {
                                            DragRect.Width = (DragRect.Height / 9) * 16;
                                        }

                                        if (this.mode == "235")
                                        {
                                            DragRect.Width = (DragRect.Height / 100) * 235;
                                        }

                                        DragRect.Y = DragRect.Y - (-m.Y + this.MousePos.Y);
                                        // The step is rejected if the top passes the margin or the
                                        // right edge passes the image width plus 10.
                                        if (DragRect.Y < 10 || DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10)
                                        {
                                            if (DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10)
                                            {
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                                DragRect.Y = this.SaveY;
                                            }

                                            if (DragRect.Y < 10)
                                            {
                                                DragRect.Y = 10;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                            }
                                        }
                                        else
                                        {
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = 20;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }

                                            if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = 20;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }
                                        }

                                        break;
                                    // Bottom-left corner: the horizontal delta dx moves X and
                                    // shrinks the width, the height is derived from the width by
                                    // the ratio, and Y keeps its saved value so the top edge stays
                                    // fixed. A mode string without a branch keeps the old height.
                                    case 6:
                                        Console.WriteLine("111-->" + m.ToString());
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.X = DragRect.X - (-m.X + this.MousePos.X);
                                        DragRect.Y = this.SaveY;
                                        Console.WriteLine("123-->" + DragRect.ToString());
                                        Console.WriteLine("222-->" + this.MousePos.ToString());
                                        DragRect.Width = DragRect.Width - (m.X - this.MousePos.X);
                                        if (this.mode == "43")
                                        {
                                            DragRect.Height = (DragRect.Width / 4) * 3;
                                        }

                                        if (this.mode == "34")
                                        {
                                            DragRect.Height = (DragRect.Width / 3) * 4;
                                        }

                                        if (this.mode == "31")
                                        {
                                            DragRect.Height = (DragRect.Width / 3) * 1;
                                        }

                                        if (this.mode == "13")
                                        {
                                            DragRect.Height = (DragRect.Width / 1) * 3;
                                        }

                                        if (this.mode == "169")
                                        {
                                            DragRect.Height = (DragRect.Width / 16) * 9;
                                        }

                                        if (this.mode == "11")
                                            DragRect.Height = DragRect.Width;

                                        // The step is rejected if the left edge passes the margin
                                        // or the bottom passes the image height plus 10.
                                        if (DragRect.X < 10 || DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10)
                                        {
                                            Console.WriteLine("XXX-->" + this.MousePos.ToString());
                                            if (DragRect.X < 10)
                                            {
                                                DragRect.X = 10;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Y = this.SaveY;
                                            }

                                            if (DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10)
                                            {
                                                Console.WriteLine("X11XX-->" + this.MousePos.ToString());
                                                DragRect.Y = this.SaveY;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                                Console.WriteLine("X333XX-->" + DragRect.Y.ToString());
                                                Console.WriteLine("X5555XX-->" + DragRect.Height.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = 20;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }

                                            if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = 20;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }
                                        }

                                        break;
                                    // Bottom-right corner: the vertical delta grows the width and
                                    // the height follows by the ratio, so dragging straight down
                                    // enlarges the rectangle. Example "169": width 320 with dy =
                                    // 16 becomes 336 and height 336 / 16 * 9 = 189. X and Y stay
                                    // fixed.
                                    case 4:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.Width = DragRect.Width + (m.Y - this.MousePos.Y);
                                        DragRect.Height = DragRect.Width;
                                        
                                        if (this.mode == "43")
                                        {
                                            DragRect.Height = (DragRect.Width / 4) * 3;
                                        }

                                        if (this.mode == "34")
                                        {
                                            DragRect.Height = (DragRect.Width / 3) * 4;
                                        }

                                        if (this.mode == "13")
                                        {
                                            DragRect.Height = (DragRect.Width / 1) * 3;
                                        }

                                        if (this.mode == "31")
                                        {
                                            DragRect.Height = (DragRect.Width / 3) * 1;
                                        }

                                        if (this.mode == "169")
                                        {
                                            DragRect.Height = (DragRect.Width / 16) * 9;
                                        }

                                        if (this.mode == "11")
                                            DragRect.Height = DragRect.Width;

                                        // Any overflow past the image plus the margin undoes the
                                        // whole step.
                                        if (DragRect.X + DragRect.Width > pictureBox1.Image.Width + 10
                                            || DragRect.Y + DragRect.Height > pictureBox1.Image.Height + 10)
                                        {
                                            DragRect.Y = this.SaveY;
                                            DragRect.Height = this.SaveHeight;
                                            DragRect.Width = this.SaveWidth;
                                            DragRect.X = this.SaveX;
                                        }
                                        else
                                        {
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = 20;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }
                                            
                                            if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = 20;
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Y = this.SaveY;
                                                DragRect.X = this.SaveX;
                                            }
                                        }

                                        break;
                                }
                            }
                            else if (!this._fixsize)
                            {
                                // Free branch: each handle moves only its own edges, pinning
                                // positions at the 10-pixel margin and capping sizes against the
                                // image.
                                switch (this.ActiveAdornment)
                                {
                                    // Top-left: vertical part first, then horizontal. If the new Y
                                    // passes the margin it is pinned at 10 and the horizontal part
                                    // is skipped for this step; a height under 20 restores the
                                    // saved rectangle, after which the horizontal part still runs.
                                    case 0:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.Y = DragRect.Y - (-m.Y + this.MousePos.Y);
                                        if (DragRect.Y < 10)
                                        {
                                            DragRect.Y = 10;
                                        }
                                        else
                                        {
                                            // The top edge moved by dy, so the height shrinks by
                                            // the same dy, keeping the bottom edge where it was.
                                            DragRect.Height = DragRect.Height - (m.Y - this.MousePos.Y);
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                                DragRect.Y = this.SaveY;
                                            }
                                            else
                                            {
                                                if (DragRect.Y < 10)
                                                {
                                                    DragRect.Y = 10;
                                                }
                                            }

                                            DragRect.X = DragRect.X - (-m.X + this.MousePos.X);
                                            if (DragRect.X < 10)
                                            {
                                                DragRect.X = 10;
                                            }
                                            else
                                            {
                                                DragRect.Width = DragRect.Width - (m.X - this.MousePos.X);
                                                if (DragRect.Width < 20)
                                                {
                                                    DragRect.Height = this.SaveHeight;
                                                    DragRect.Width = this.SaveWidth;
                                                    DragRect.X = this.SaveX;
                                                    DragRect.Y = this.SaveY;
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
                                    // Top-centre: the same vertical logic as handle 0 with no
                                    // horizontal change.
                                    case 1:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.Y = DragRect.Y - (-m.Y + this.MousePos.Y);
                                        if (DragRect.Y < 10)
                                        {
                                            DragRect.Y = 10;
                                        }
                                        else
                                        {
                                            DragRect.Height = DragRect.Height - (m.Y - this.MousePos.Y);
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                                DragRect.Y = this.SaveY;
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
                                    // Top-right: the top edge as for handle 1, then the right edge
                                    // follows dx. The width is capped so the right edge ends at
                                    // the image width plus 10, and otherwise kept at 30 or more.
                                    case 2:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.Y = DragRect.Y - (-m.Y + this.MousePos.Y);
                                        if (DragRect.Y < 10)
                                        {
                                            DragRect.Y = 10;
                                        }
                                        else
                                        {
                                            DragRect.Height = DragRect.Height - (m.Y - this.MousePos.Y);
                                            if (DragRect.Height < 20)
                                            {
                                                DragRect.Height = this.SaveHeight;
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                                DragRect.Y = this.SaveY;
                                            }
                                            else
                                            {
                                                if (DragRect.Y < 10)
                                                {
                                                    DragRect.Y = 10;
                                                }
                                            }

                                            DragRect.Width = DragRect.Width + (m.X - this.MousePos.X);
                                            if (DragRect.Width + DragRect.X > pictureBox1.Image.Width + 10)
                                            {
                                                // Example: image 400 wide and X = 110 cap the width
                                                // at 400 - 100 = 300, ending the rectangle at 410.
                                                DragRect.Width = pictureBox1.Image.Width - (DragRect.X - 10);
                                            }
                                            else
                                            {
                                                DragRect.Width = Math.Max(30, DragRect.Width);
                                            }
                                        }

                                        break;
                                    // Right-centre: only the width changes, capped like handle 2
                                    // but with a minimum of 40. Example: image 400, X 110, width
                                    // 250 moved 60 right gives 310; 420 passes 410, so the width
                                    // becomes 300.
                                    case 3:
                                        DragRect.Width = DragRect.Width + (m.X - this.MousePos.X);
                                        if (DragRect.Width + DragRect.X > pictureBox1.Image.Width + 10)
                                        {
                                            DragRect.Width = pictureBox1.Image.Width - (DragRect.X - 10);
                                        }
                                        else
                                        {
                                            DragRect.Width = Math.Max(40, DragRect.Width);
                                        }

                                        break;
                                    // Bottom-right: the width as for handle 3 with a minimum of
                                    // 20; only when the width did not hit the cap does the height
                                    // follow dy. The height limit compares against
                                    // pictureBox1.Height - 10, then caps to the image height minus
                                    // (Y - 10).
                                    case 4:
                                        DragRect.Width = DragRect.Width + (m.X - this.MousePos.X);
                                        if (DragRect.Width + DragRect.X > pictureBox1.Image.Width + 10)
                                        {
                                            DragRect.Width = pictureBox1.Image.Width - (DragRect.X - 10);
                                        }
                                        else
                                        {
                                            DragRect.Width = Math.Max(20, DragRect.Width);
                                            DragRect.Height = DragRect.Height + (m.Y - this.MousePos.Y);
                                            if (DragRect.Height + DragRect.Y > pictureBox1.Height - 10)
                                            {
                                                DragRect.Height = pictureBox1.Image.Height - (DragRect.Y - 10);
                                            }
                                            else
                                            {
                                                DragRect.Height = Math.Max(20, DragRect.Height);
                                            }
                                        }

                                        break;
                                    // Bottom-centre: the height only, with the same limit as
                                    // handle 4 and a minimum of 20.
                                    case 5:
                                        DragRect.Height = DragRect.Height + (m.Y - this.MousePos.Y);
                                        if (DragRect.Height + DragRect.Y > pictureBox1.Height - 10)
                                        {
                                            DragRect.Height = pictureBox1.Image.Height - (DragRect.Y - 10);
                                        }
                                        else
                                        {
                                            DragRect.Height = Math.Max(20, DragRect.Height);
                                        }

                                        break;
                                    // Bottom-left: the height first; if it hit the cap the
                                    // horizontal part is skipped. Otherwise the left edge follows
                                    // dx with X pinned at 10, and a width under 20 restores the
                                    // saved X, Y and width while keeping the new height.
                                    case 6:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.Height = DragRect.Height + (m.Y - this.MousePos.Y);
                                        if (DragRect.Height + DragRect.Y > pictureBox1.Height - 10)
                                        {
                                            DragRect.Height = pictureBox1.Image.Height - (DragRect.Y - 10);
                                        }
                                        else
                                        {
                                            DragRect.Height = Math.Max(20, DragRect.Height);
                                            DragRect.X = DragRect.X - (-m.X + this.MousePos.X);
                                            if (DragRect.X < 10)
                                            {
                                                DragRect.X = 10;
                                            }
                                            else
                                            {
                                                DragRect.Width = DragRect.Width - (m.X - this.MousePos.X);
                                                if (DragRect.Width < 20)
                                                {
                                                    DragRect.Width = this.SaveWidth;
                                                    DragRect.X = this.SaveX;
                                                    DragRect.Y = this.SaveY;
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
                                    // Left-centre: the left edge moves by dx and the width shrinks
                                    // by dx so the right edge stays put; X is pinned at the
                                    // margin, and a width under 20 restores the saved values.
                                    case 7:
                                        this.SaveX = DragRect.X;
                                        this.SaveY = DragRect.Y;
                                        this.SaveWidth = DragRect.Width;
                                        this.SaveHeight = DragRect.Height;
                                        DragRect.X = DragRect.X - (-m.X + this.MousePos.X);
                                        if (DragRect.X < 10)
                                        {
                                            DragRect.X = 10;
                                        }
                                        else
                                        {
                                            DragRect.Width = DragRect.Width - (m.X - this.MousePos.X);
                                            if (DragRect.Width < 20)
                                            {
                                                DragRect.Width = this.SaveWidth;
                                                DragRect.X = this.SaveX;
                                                DragRect.Y = this.SaveY;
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

                            // Even a step that was undone above advances MousePos, so the next
                            // delta is measured from this position.
                            this.MousePos = new Point(e.X, e.Y);
                            this.MousePos = this.PointToScreen(this.MousePos);
                            this.CalcAdornments();
                            pictureBox1.Invalidate();
                            // ValueChange fires once per step that passed the dead zone, including
                            // steps that were undone.
                            this.RefreshValues();
                        }
                    }
                }
            }
            else
            {
                // else if not leftbutton=>move around
                this.MouseInRect = false;
                // Hover pass with no left button: reset, then the first handle whose rectangle
                // contains the point wins, in index order; zero-width handles never match.
                this.ActiveAdornment = -1;
                RectangleF r = default(RectangleF);
                int i = 0;
                foreach (RectangleF c in this.Adornments)
                {
                    r = c;
                    if (r.Contains(e.X, e.Y))
                    {
                        this.MouseInRect = true;
                        this.ActiveAdornment = i;
                        this.SetAdornmentCursor();
                        pictureBox1.Invalidate(true);
                        // Returning here keeps a handle hit from being overridden by the rectangle
                        // test below; MouseInRect stays true, and MouseDown gives the handle
                        // priority because ActiveAdornment is not -1.
                        return;
                    }

                    i++;
                }

                // The rectangle test shifts DragRect by wAdjust and hAdjust, the same offset used
                // for the handles, before comparing with the PictureBox coordinates in e.
                RectangleF mDrag = DragRect;
                mDrag.X = mDrag.X + this.wAdjust;
                mDrag.Y = mDrag.Y + this.hAdjust;
                if (mDrag.Contains(e.X, e.Y))
                {
                    this.MouseInRect = true;
                    if (this.Cursor != Cursors.SizeAll)
                        this.Cursor = Cursors.SizeAll;
                    pictureBox1.Invalidate(true);
                }
                else
                    this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ends any drag or resize. ActiveAdornment and MouseInRect keep their values; the next
        /// move with no left button held recomputes them.
        /// </summary>
        private void MainFormMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.Cursor == Cursors.Hand)
                    this.Cursor = Cursors.SizeAll;
                this.RectDragging = false;
                this.RectResizing = false;
            }

            // Repaints for any button, not only the left one.
            pictureBox1.Invalidate();
        }
        
        /// <summary>
        /// Darkens everything outside the selection with RectBrush in four strips, left, above,
        /// right and below, then outlines the selection. Drawing is offset by wAdjust + 10 and
        /// hAdjust + 10, which by the Img setter's formula is the top-left of the centred image:
        /// (495 - 300) / 2 = 97 for a 300-wide image in a 495-wide box.
        /// </summary>
        private void MainFormPaint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            // Nothing is drawn until an image is present; the rest of the method reads its size.
            if (pictureBox1.Image == null)
                return;
            
            // The left strip spans the full image height, and its width is DragRect.X.
            g.FillRectangle(
                this.RectBrush, this.wAdjust + 10, this.hAdjust + 10, DragRect.X, pictureBox1.Image.Height);
            // The top strip spans only the selection's width, and its height is DragRect.Y.
            g.FillRectangle(this.RectBrush, DragRect.X + this.wAdjust + 10, this.hAdjust + 10, DragRect.Width, DragRect.Y);
            g.FillRectangle(
                this.RectBrush, DragRect.Width + DragRect.X + this.wAdjust + 10, this.hAdjust + 10, 
                pictureBox1.Image.Width - (DragRect.Width + DragRect.X), pictureBox1.Image.Height);
            g.FillRectangle(
                this.RectBrush, DragRect.X + this.wAdjust + 10, DragRect.Height + DragRect.Y + this.hAdjust + 10, 
                DragRect.Width, pictureBox1.Image.Height - (DragRect.Y + DragRect.Height));
            // The outline is drawn with both pens at the same position.
            g.DrawRectangle(
                this.LinePen[0], DragRect.X + this.wAdjust + 10, DragRect.Y + this.hAdjust + 10, DragRect.Width, 
                DragRect.Height);
            g.DrawRectangle(
                this.LinePen[1], DragRect.X + this.wAdjust + 10, DragRect.Y + this.hAdjust + 10, DragRect.Width, 
                DragRect.Height);
             
        }

        /// <summary>
        /// Converts DragRect back into the property backing fields, removing the 10-pixel margin
        /// from X and Y, then raises ValueChange with a copy of DragRect; RectangleF is a struct,
        /// so handlers cannot move the selection through it. Convert.ToInt16 rounds half to even
        /// (100.5 becomes 100, 101.5 becomes 102) and throws OverflowException outside -32768 to
        /// 32767.
        /// </summary>
        public void RefreshValues()
        {
            this._rectheight = Convert.ToInt16(DragRect.Height);
            this._rectwidth = Convert.ToInt16(DragRect.Width);
            this._rectX = Convert.ToInt16(DragRect.X) - 10;
            this._rectY = Convert.ToInt16(DragRect.Y) - 10;
            if (this.ValueChange != null)
            {
                var CropData = new CropDataArgs();
                CropData.DrawRectangle = DragRect;
                this.ValueChange(this, CropData);
            }
        }

        /// <summary>
        /// Scales by a whole percentage with integer arithmetic: a 333 by 250 image at 50 gives 166
        /// by 125, because 16650 / 100 truncates. Returns a new Bitmap the caller owns, or null for
        /// a null input. A percentage that yields 0 in either dimension makes the Bitmap
        /// constructor throw ArgumentException.
        /// </summary>
        public Image ResizeImg(Image img, int percentage)
        {
            if (img != null)
            {
                int originalW = img.Width;
                int originalH = img.Height;
                int resizedW = ((originalW * percentage) / 100);
                int resizedH = ((originalH * percentage) / 100);
                var bmp = new Bitmap(resizedW, resizedH);
                // The Graphics is disposed before returning; the source image is only read.
                Graphics g = Graphics.FromImage(bmp);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, 0, 0, resizedW, resizedH);
                g.Dispose();
                return bmp;
            }
            else
            {
                return null;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Subscribed in InitializeComponent but empty, so clicks are handled only through
        /// MainFormMouseDown and MainFormMouseUp.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }
    }
}
