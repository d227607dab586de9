/*
 * A dialog for placing a crop box of fixed pixel size over an image element, with a zoom slider
 * that rescales the image before cropping. On load it works out the zoom limits and scales the
 * element's image. If the crop box is larger than the image, it offers to enlarge the image.
 * AdjustImage then fits a display copy into the crop control and maps the crop box between image
 * and display coordinates. Slider changes are debounced, and each one rescales from the untouched
 * original. OK crops the element's image in place at the chosen position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LangCtrl;
using Imaging.SDK;
using Imaging.SDK.Actions.LL;
using Imaging.SDK.Tools;
using Imaging.SDK.Controls;
using Imaging.SDK.Elements;
using Imaging.SDK.Actions;

namespace Imaging.SDK.Dialogs
{
    public class CropFixDialog : Form
    {
        /// <summary>
        /// Its ActionFunction event frees image memory through SdkIntern. Items are added after
        /// load and after each resize.
        /// </summary>
        private ActionQueue myQueue;
        /// <summary>
        /// A display-sized copy of the element's image, rebuilt by AdjustImage and shown in the
        /// crop control.
        /// </summary>
        private Bitmap workImage;
        /// <summary>
        /// An unscaled clone taken at load. Every later zoom change scales from this copy instead
        /// of the current image.
        /// </summary>
        private Bitmap orgImage;

        public CropFixDialog()
        {
            InitializeComponent();
            // Seeds the last known window state so that Gamma_Resize only reacts to real maximize
            // or restore changes.
            mLastState = WindowState;
        }

        private ImageElement _Element = null;
        public ImageElement Element
        {
            get { return _Element; }
            set { _Element = value; }
        }


        private string _langfile = "";
        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        /// <summary>
        /// The crop position in pixels of the element's current (zoomed) image. It is kept up to
        /// date by cropFixedControl1_ValueChange.
        /// </summary>
        private int _x = 0;
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }


        private int _y = 0;
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }


        /// <summary>
        /// The fixed crop size in pixels, 100 by 100 unless set. These properties hide the form's
        /// own Width and Height, so through a CropFixDialog reference they mean the crop size and
        /// not the window size.
        /// </summary>
        private int _width = 100;
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private int _height = 100;
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private int _zoom = 100;
        public int Zoom
        {
            get { return _zoom; }
            // Values are clamped to 20..1000 percent. On load the zoom is further capped at the
            // computed maxZoom.
            set { _zoom = value; if (_zoom > 1000) _zoom = 1000; if (_zoom < 20) _zoom = 20; }
        }

        /// <summary>
        /// On load, all four edges give the initial crop box. After OK, only X and Y are updated to
        /// the chosen position.
        /// </summary>
        private Rectangle _CropElement = new Rectangle();
        public Rectangle CropElement
        {
            get { return _CropElement; }
            set { _CropElement = value; }
        }


        string MsgProcessing = "Processing";
        /// <summary>
        /// The percentage of the element's image shown in the crop control. It is 100 when the
        /// image fits without shrinking.
        /// </summary>
        float zoomFactor = 100;
        /// <summary>
        /// The zoomFactor in effect when currentArea was recorded, used to rescale the box when the
        /// display size changes.
        /// </summary>
        float OldZoom = 100;
        bool firstAction = true;
        bool firstSkipAction = false;
        bool Loading = true;
        string[] paraMeter = new string[5];
        /// <summary>
        /// Rebuilds workImage to fit cropFixedControl1 and places the drag rectangle in display
        /// coordinates. It must run before cropFixedControl1.Init on load, because Init receives
        /// workImage.
        /// </summary>
        void AdjustImage()
        {
            if (_Element != null)
            {
                zoomFactor = 100;
                workImage = (Bitmap)_Element.Image.Clone();
                Resize r;
                // Landscape images are fitted into the control minus a 20 px border in both
                // directions. Other images are fitted by height only, and their width follows the
                // aspect ratio.
                if (_Element.IsLandscape)
                {

                    if (_Element.Width > cropFixedControl1.Width || _Element.Height > cropFixedControl1.Height)
                    {
                        r = new Resize();
                        r.Width = cropFixedControl1.Width-20;
                        r.Height = cropFixedControl1.Height-20;
                        r.AspectRatio = AspectRatio.Fit;
                        workImage = r.DoAction(workImage);
                        // For example, a 3000 px wide element shown 1500 px wide gives a
                        // zoomFactor of 50.
                        zoomFactor = workImage.Width * 100F / _Element.Width;
                    }
                }
                else
                {
                    if (_Element.Height > cropFixedControl1.Height || _Element.Width > cropFixedControl1.Width)
                    {
                        r = new Resize();
                        r.Height = cropFixedControl1.Height-20;
                        r.AspectRatio = AspectRatio.HeightBased;
                        workImage = r.DoAction(workImage);
                        zoomFactor = workImage.Width * 100F / _Element.Width;
                    }
                }
            }
            Console.WriteLine("TTT" + zoomFactor.ToString());

            if (!firstAction)
            {
                // Each edge of the last box is scaled by zoomFactor over OldZoom. For example, X =
                // 100 at OldZoom 50 becomes 50 at a new zoomFactor of 25.
                float f = currentArea.X;
                f /= OldZoom;
                f *= zoomFactor;
                cropFixedControl1.DragRect.X = f;
                f = currentArea.Y;
                f /= OldZoom;
                f *= zoomFactor;
                cropFixedControl1.DragRect.Y = f;
                f = currentArea.Width;
                f /= OldZoom;
                f *= zoomFactor;
                cropFixedControl1.DragRect.Width = f;
                f = currentArea.Height;
                f /= OldZoom;
                f *= zoomFactor;
                cropFixedControl1.DragRect.Height = f;

            }
            else 
            {
                // On the first call the box comes from the pixel properties. For example, _width
                // 400 at zoomFactor 50 gives a 200 px wide box.
                cropFixedControl1.DragRect.Width = _width / 100f * zoomFactor;
                cropFixedControl1.DragRect.Height = _height / 100f * zoomFactor;
                cropFixedControl1.DragRect.X = (int)(_x / 100f * zoomFactor);
                cropFixedControl1.DragRect.Y = (int)(_y / 100f * zoomFactor);
            }

            OldZoom = zoomFactor;

            cropFixedControl1.Img = workImage;
            firstAction = false;
            cropFixedControl1.RefreshValues();
        }

        private void Gamma_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl L = new LangCtrl.LangCtrl(_langfile);
            Text = L.GetMessages("_fix_size_crop");
            button1.Text = L.GetMessages("_ok");
            button2.Text = L.GetMessages("_cancel");
            MsgProcessing = L.GetMessages("_processing");
            toolStripButton7.Text = L.GetMessages("_copy_cropped_image");
            label2.Text = L.GetMessages("_zoomfactor");
            int maxZoom = 1000;
            // The division limits the longest side to about 5000 px. For example, a 2000
            // px side gives 500000/2000 = 250 percent. At least 1 percent is always allowed.
            if (_Element.IsLandscape || _Element.IsSquare)
                maxZoom = 500000 / _Element.Width;
            else
                maxZoom = 500000 / _Element.Height;
            if (maxZoom < 1) maxZoom = 1;
            if (maxZoom > 1000) maxZoom = 1000;
            integerSlider1.Value = 100;
            if (_zoom > maxZoom) _zoom = maxZoom;

            orgImage = (Bitmap)_Element.Image.Clone();
            double w1;
            double h1;
            // Both branches give 100 × crop size ÷ image size. Plus 1 keeps the scaled image at
            // least as large as the box. For example, a 2000 px image with _width 500 gives 25, so
            // minZoom is 26 and the image scales to 520 px. If the sizes match exactly, minZoom
            // stays 20.
            if (_width != orgImage.Width || _height != orgImage.Height)
            {
                w1 = 100;
                h1 = 100;
                if (_width > orgImage.Width)
                {
                    w1 = 100d / orgImage.Width * _width;
                }
                else
                {
                    w1 = 100d / (orgImage.Width / (double)_width);
                }

                if (_height > orgImage.Height)
                {
                    h1 = 100d / orgImage.Height * _height;
                }
                else
                {
                    h1 = 100d / (orgImage.Height / (double)_height);
                }

                minZoom = (int)w1 + 1;
                if (h1 > w1) minZoom = (int)h1 + 1;
            }
            myQueue = new ActionQueue();
            
            myQueue.ActionFunction += myQueue_ActionFunction;
            // The requested zoom is applied to the element's image before the size check below, so
            // that check sees the zoomed size.
            if (_zoom != 100)
            {
                _Element.Image = _Scale.Scale(_Element.Image, _zoom, _zoom, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            }

            // For example, a 300 px wide image with _width 400 gives 133.3, so the user is offered
            // a scale of 134 percent. Answering No closes the dialog without scaling.
            if (_width > _Element.Image.Width || _height > _Element.Image.Height)
            {
                w1 = 100;
                h1 = 100;
                if (_width > _Element.Image.Width)
                {
                    w1 = 100d / _Element.Image.Width * _width;
                }
               
                if (_height > _Element.Image.Height)
                {
                    h1 = 100d / _Element.Image.Height * _height;
                }                

                int preZoom = (int)w1 + 1;
                if (h1 > w1) preZoom = (int)h1 + 1;
                Imaging.SDK.StandardDialogs.ConfirmForm cf = new Imaging.SDK.StandardDialogs.ConfirmForm();

                cf.ButtonSet = Imaging.SDK.StandardDialogs.ButtonSets.YesNo;
                cf.ConfirmIcon = Imaging.SDK.StandardDialogs.ConfirmIcons.Info;
                cf.LangFile = _langfile;
                cf.Message = L.GetMessages("_scale_info").Replace("{{br}}", Environment.NewLine).Replace("{{scale}}", preZoom.ToString());
                cf.ShowDialog();
                if (cf.DialogResult == System.Windows.Forms.DialogResult.No)
                {
                    this.Close();
                    return;
                }
                _Element.Image = _Scale.Scale(_Element.Image, preZoom, preZoom, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                _zoom = preZoom;
            }
            AdjustImage();
            timer2.Enabled = true;
            ResizeEnd += Gamma_ResizeEnd;
            Resize += Gamma_Resize;
            ResizeBegin += CropDialog_ResizeBegin;

            cropFixedControl1.ValueChange += cropFixedControl1_ValueChange;
            cropFixedControl1.Init(workImage);
            cropFixedControl1.CropMode = CropModes.Fixed;
            // The initial box is converted from image pixels to display pixels. X and Y are then
            // shifted by −10, the same offset UpdateZoomedImage uses when it resets the box.
            cropFixedControl1.RectX = (int)(_CropElement.Left * zoomFactor / 100F);
            cropFixedControl1.RectY = (int)(_CropElement.Top * zoomFactor / 100F);
            cropFixedControl1.RectWidth = (int)(_CropElement.Width * zoomFactor / 100F);
            cropFixedControl1.RectHeight = (int)(_CropElement.Height * zoomFactor / 100F);
            cropFixedControl1.RectX -= 10;
            cropFixedControl1.RectY -= 10;
            // Records the box so that the next AdjustImage call rescales it from these display
            // coordinates.
            currentArea.X = cropFixedControl1.RectX;
            currentArea.Y = cropFixedControl1.RectY;
            currentArea.Width = cropFixedControl1.RectWidth;
            currentArea.Height = cropFixedControl1.RectHeight;

            // The slider range and value are set before its ValueChanged handler is attached, so
            // these assignments do not start a rescale.
            integerSlider1.Max = maxZoom;
            integerSlider1.Value = _zoom;
            integerSlider1.Min = minZoom;
            integerSlider1.Value = _zoom;
            label3.Text = _zoom.ToString();
            integerSlider1.ValueChanged += integerSlider1_ValueChanged;
            Loading = false;

        }

        private void integerSlider1_ValueChanged(object sender, int e)
        {
            // Debounces the slider. Each change restarts a 200 ms timer, so a drag triggers only
            // one rescale, 200 ms after the last movement.
            if (changeDelayTimer == null)
            {
                changeDelayTimer = new System.Windows.Forms.Timer();
                changeDelayTimer.Tick += changeDelayTimer_Tick;
                changeDelayTimer.Interval = 200;
            }
            changeDelayTimer.Enabled = false;
            changeDelayTimer.Enabled = true;
        }

        private Timer changeDelayTimer;
        private void changeDelayTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disposed and cleared after one tick, and the next slider change creates
            // a new one.
            changeDelayTimer.Enabled = false;
            changeDelayTimer.Dispose();
            changeDelayTimer = null;
            // Keeps the zoom from dropping below the size at which the crop box still fits in the
            // image.
            if (integerSlider1.Value < minZoom) integerSlider1.Value = minZoom;
            label3.Text = integerSlider1.Value.ToString();
            _zoom = integerSlider1.Value;
            UpdateZoomedImage();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            // Jumps straight to the smallest zoom that still fits the crop box.
            integerSlider1.Value = minZoom;
            label3.Text = integerSlider1.Value.ToString();
            _zoom = minZoom;
            UpdateZoomedImage();
        }
        private void UpdateZoomedImage()
        {
            // Sets a wait cursor and pumps messages so the cursor shows before the slow bicubic
            // scaling.
            Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
            // Scaling from orgImage at each change keeps repeated zooms from compounding quality
            // loss.
            _Element.Image = (Bitmap)orgImage.Clone();
            if (integerSlider1.Value != 100)
            {
                _Element.Image = _Scale.Scale(orgImage, integerSlider1.Value, integerSlider1.Value, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
            }
            AdjustImage();
            // Puts the box back at the top-left start position after the image size changes.
            cropFixedControl1.RectX = -10;
            cropFixedControl1.RectY = -10;
            cropFixedControl1.RefreshValues();
            Cursor = Cursors.Default;
            System.Windows.Forms.Application.DoEvents();
        }

        private int minZoom=20;
        private RectangleF currentArea=new RectangleF();
        private void cropFixedControl1_ValueChange(object sender, CropDataArgs e)
        {
           
            // Converts display coordinates back to image pixels. For example, X = 150 at
            // zoomFactor 50 gives _x = 300.
            _x = (int)(e.DrawRectangle.X / zoomFactor * 100F);
            _y = (int)(e.DrawRectangle.Y / zoomFactor * 100F);
            
            
            label1.Text = e.DrawRectangle.ToString();
            // Kept in display coordinates so AdjustImage can rescale it when the window is
            // resized.
            currentArea = e.DrawRectangle;
        }

        private void CropDialog_ResizeBegin(object sender, EventArgs e)
        {

        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // A one-shot: it fires once, 250 ms after load.
            timer2.Enabled = false;
            myQueue.Add();
        }
        /// <summary>
        /// Refits the image on every resize step. Maximize and restore do not raise ResizeEnd, so a
        /// window state change arms timer1 to run the ResizeEnd work.
        /// </summary>
        void Gamma_Resize(object sender, EventArgs e)
        {
            AdjustImage();
            if (mLastState != WindowState)
            {
                mLastState = WindowState;
                timer1.Enabled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Gamma_ResizeEnd(null, null);


        }
        private FormWindowState mLastState;
        /// <summary>
        /// After a resize ends, the image is refitted and the queue gets a request to free image
        /// memory.
        /// </summary>
        void Gamma_ResizeEnd(object sender, EventArgs e)
        {
            AdjustImage();
            myQueue.Add();
        }

        void myQueue_ActionFunction(object sender, EventArgs e)
        {
            SdkIntern.FreeImageMemory();
        }


        Wait w = null;

        readonly BackgroundWorker wait = new BackgroundWorker();

        /// <summary>
        /// A polling loop for a wait window. The first pass only sleeps 100 ms, the second creates
        /// and shows the window, and later passes call Trigger about every 5 ms. Cancellation
        /// closes the window.
        /// </summary>
        void wait_DoWork(object sender, DoWorkEventArgs e)
        {
            bool first = false;
            while (true)
            {
                if (wait.CancellationPending)
                {
                    e.Cancel = true;
                    if (w != null)
                    {
                        w.Close();
                        w = null;
                    }
                    return;
                }

                
                if (w != null)
                {
                    w.Trigger();
                }
                else
                {
                    if (first)
                    {
                        w = new Wait();
                        w.label1.Text = MsgProcessing;
                        w.Show();
                        w.Trigger();
                    }
                    System.Threading.Thread.Sleep(100);
                    first = true;

                }
                System.Threading.Thread.Sleep(5);
            }
        }






        /// <summary>
        /// Stops the memory queue, then crops the element's image at the chosen position with the
        /// fixed pixel size.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
           
            myQueue.Stop();
            Crop c = new Crop();
            // Display coordinates are converted to image pixels using midpoint-to-even rounding.
            c.Left = (int)Math.Round(((float)cropFixedControl1.DragRect.X / zoomFactor * 100),MidpointRounding.ToEven);
            c.Top = (int)Math.Round(((float)cropFixedControl1.DragRect.Y / zoomFactor * 100),MidpointRounding.ToEven);
            c.Width = _width;
            c.Height = _height;
            // Moves the box back inside the image. For example, a 1000 px wide image with _width
            // 400 and Left 700 gives Left 600.
            if (c.Left + _width > _Element.Image.Width) c.Left = _Element.Image.Width - _width;
            if (c.Top + _height > _Element.Image.Height) c.Top = _Element.Image.Height - _height;
            // Only the position is written back. The crop size stays _width by _height.
            _CropElement.X = c.Left;
            _CropElement.Y = c.Top;
            _Element.Image = c.DoAction(_Element.Image);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        

        /// <summary>
        /// The button also has DialogResult Cancel, and it is the form's CancelButton, so Escape
        /// leads here as well.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }


        private void cropControl2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the area under the control's box to the clipboard, converting with truncation
        /// rather than rounding. The stopped queue is replaced with a new one afterward.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            myQueue.Stop();
            Crop c = new Crop();
            c.Left = (int)(cropFixedControl1.RectX / zoomFactor * 100F);
            c.Top = (int)(cropFixedControl1.RectY / zoomFactor * 100F);
            c.Width = (int)(cropFixedControl1.RectWidth / zoomFactor * 100F);
            c.Height = (int)(cropFixedControl1.RectHeight / zoomFactor * 100F);
            Clipboard.SetImage(c.DoAction(_Element.Image));
            myQueue = new ActionQueue();
        }

        private IContainer components = null;
        private Button button1;
        private Timer timer1;
        private Button button2;
        private Timer timer2;
        private Label label1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator1;
        private CropFixedControl cropFixedControl1;
        private Panel panel1;
        private Label label2;
        private PictureBox pictureBox3;
        private Label label3;
        private IntegerSlider integerSlider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. button1 and button2 are the Accept and Cancel buttons, and Load is
        /// wired to Gamma_Load. The slider's range defaults to 20..1000, and Gamma_Load narrows it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            button1 = new Button();
            timer1 = new Timer(components);
            button2 = new Button();
            timer2 = new Timer(components);
            label1 = new Label();
            toolStrip1 = new ToolStrip();
            toolStripButton7 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            panel1 = new Panel();
            label2 = new Label();
            pictureBox3 = new PictureBox();
            label3 = new Label();
            integerSlider1 = new IntegerSlider();
            cropFixedControl1 = new CropFixedControl();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)pictureBox3).BeginInit();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.AutoSize = true;
            button1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            button1.FlatStyle = FlatStyle.System;
            button1.Location = new Point(683, 580);
            button1.Name = "button1";
            button1.Size = new Size(34, 23);
            button1.TabIndex = 2;
            button1.Text = "Ok";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button2.FlatStyle = FlatStyle.System;
            button2.Location = new Point(723, 580);
            button2.Name = "button2";
            button2.Size = new Size(143, 23);
            button2.TabIndex = 5;
            button2.Text = "Abbrechen";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // timer2
            // 
            timer2.Interval = 250;
            timer2.Tick += timer2_Tick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 589);
            label1.Name = "label1";
            label1.Size = new Size(35, 14);
            label1.TabIndex = 11;
            label1.Text = "label1";
            label1.Visible = false;
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButton7,
                toolStripSeparator1});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(892, 25);
            toolStrip1.TabIndex = 21;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton7
            // 
            toolStripButton7.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton7.Image = Imaging.SDK.Properties.Resources.CopyHS;
            toolStripButton7.ImageTransparentColor = Color.Magenta;
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Size = new Size(23, 22);
            toolStripButton7.Text = "toolStripButton7";
            toolStripButton7.Visible = false;
            toolStripButton7.Click += toolStripButton7_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            toolStripSeparator1.Visible = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(label2);
            panel1.Controls.Add(pictureBox3);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(integerSlider1);
            panel1.Location = new Point(40, 28);
            panel1.Name = "panel1";
            panel1.Size = new Size(779, 32);
            panel1.TabIndex = 29;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = Color.Gray;
            label2.Location = new Point(105, 6);
            label2.Name = "label2";
            label2.Size = new Size(62, 14);
            label2.TabIndex = 25;
            label2.Text = "Brightness:";
            // 
            // pictureBox3
            // 
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Image = Imaging.SDK.Properties.Resources.Back;
            pictureBox3.Location = new Point(527, 3);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(16, 17);
            pictureBox3.TabIndex = 27;
            pictureBox3.TabStop = false;
            pictureBox3.Click += pictureBox3_Click;
            // 
            // label3
            // 
            label3.ForeColor = Color.Gray;
            label3.Location = new Point(453, 6);
            label3.Name = "label3";
            label3.Size = new Size(55, 14);
            label3.TabIndex = 26;
            label3.Text = "0";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // integerSlider1
            // 
            integerSlider1.ColorGradientLeft = Color.Silver;
            integerSlider1.ColorGradientRight = Color.Black;
            integerSlider1.Location = new Point(212, 6);
            integerSlider1.Max = 1000;
            integerSlider1.Min = 20;
            integerSlider1.MinimumSize = new Size(0, 26);
            integerSlider1.Name = "integerSlider1";
            integerSlider1.Size = new Size(235, 26);
            integerSlider1.TabIndex = 24;
            integerSlider1.TickFrequency = 10;
            integerSlider1.Value = 100;
            integerSlider1.Zoomer = true;
            // 
            // cropFixedControl1
            // 
            cropFixedControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cropFixedControl1.FixMode = "1";
            cropFixedControl1.Img = null;
            cropFixedControl1.Location = new Point(15, 66);
            cropFixedControl1.Name = "cropFixedControl1";
            cropFixedControl1.RectHeight = 200;
            cropFixedControl1.RectWidth = 200;
            cropFixedControl1.RectX = 20;
            cropFixedControl1.RectY = 20;
            cropFixedControl1.Size = new Size(865, 453);
            cropFixedControl1.TabIndex = 22;
            cropFixedControl1.Zoom = 100;
            // 
            // CropFixDialog
            // 
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = button2;
            ClientSize = new Size(892, 615);
            Controls.Add(panel1);
            Controls.Add(cropFixedControl1);
            Controls.Add(toolStrip1);
            Controls.Add(label1);
            Controls.Add(button2);
            Controls.Add(button1);
            DoubleBuffered = true;
            Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.Black;
            MinimizeBox = false;
            MinimumSize = new Size(895, 525);
            Name = "CropFixDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Gamma";
            Load += Gamma_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)pictureBox3).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
