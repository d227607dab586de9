/*
 * Modal dialog that previews a manual rotation of an ImageElement and applies it on OK. On load it
 * localizes its texts, builds a preview-sized copy of the element image and wires an ActionQueue
 * to myQueue_ActionFunction. That handler renders the copy rotated at the current angle with
 * low-quality interpolation. The knob, the minus, plus and reset picture boxes, a window state
 * change and the end of a resize each update state and call myQueue.Add. OK stops the queue and,
 * only when the angle differs from the starting one, rotates the full-size element image with
 * high-quality bicubic interpolation while a background worker shows a wait window.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Imaging.SDK.Actions;
using Imaging.SDK.Elements;
using Imaging.SDK.Tools;
using LangCtrl;


#endregion

namespace Imaging.SDK.Dialogs
{
    /// <summary>
    /// This Dialog will open with the image rotate transform
    /// </summary>
    public partial class Rotate : Form
    {
        private Imaging.SDK.Elements.ImageElement _Element = null;
        private string _langfile = "";
        /// <summary>
        /// Current angle in degrees, changed by the knob and picture boxes and read by each preview
        /// render and by OK.
        /// </summary>
        private int _angle = 0;
        /// <summary>
        /// Starting angle, captured at load only when Angle is non-zero and otherwise left at 0; OK
        /// compares against it and the reset button returns to it.
        /// </summary>
        private int inAngle = 0;
        private Imaging.SDK.Controls.KnobControl knobControl2;
        private FixedCanvas fixedCanvas1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer2;
        private String MsgProcessing = "Processing";
        private Wait w = null;
        private System.ComponentModel.BackgroundWorker wait
            = new System.ComponentModel.BackgroundWorker();
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        /// <summary>
        /// Last seen window state, so Gamma_Resize reacts only to a state change such as maximize
        /// or restore, not to every resize step.
        /// </summary>
        private FormWindowState mLastState;

        /// <summary>
        /// Initializes the rotate dialog.
        /// </summary>
        public Rotate()
        {
            this.InitializeComponent();
            this.mLastState = this.WindowState;
        }

        /// <summary>
        /// Get/Sets the ImageElement
        /// </summary>
        public ImageElement Element
        {
            get { return _Element; }
            set { _Element = value; }
        }

        /// <summary>
        /// Get Sets the Filename of the LangaugeFile
        /// </summary>
        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        /// <summary>
        /// Set before showing to start at that angle; after OK it holds the applied angle.
        /// </summary>
        public int Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        private ActionQueue myQueue;
        /// <summary>
        /// Preview copy of the element image, shrunk by AdjustImage to fit the canvas; renders use
        /// a clone of it, so it is never rotated in place.
        /// </summary>
        private Bitmap workImage;

        /// <summary>
        /// Landscape images exceeding the canvas in either direction are fitted into it less a
        /// 20-pixel margin; other images are scaled by height alone to canvas height minus 20.
        /// Images that already fit stay full size, and with no element workImage keeps its previous
        /// value.
        /// </summary>
        private void AdjustImage()
        {
            if (_Element != null)
            {
                workImage = (Bitmap)_Element.Image.Clone();
                if (_Element.IsLandscape)
                {
                    if (_Element.Width > fixedCanvas1.Width || _Element.Height > fixedCanvas1.Height)
                    {
                        Imaging.SDK.Actions.Resize mResize = new Imaging.SDK.Actions.Resize();
                        mResize.Width = fixedCanvas1.Width - 20;
                        mResize.Height = fixedCanvas1.Height - 20;
                        mResize.AspectRatio = AspectRatio.Fit;
                        workImage = mResize.DoAction(workImage);
                    }
                }
                else
                {
                    if (_Element.Height > fixedCanvas1.Height || _Element.Width > fixedCanvas1.Width)
                    {
                        Imaging.SDK.Actions.Resize mResize = new Imaging.SDK.Actions.Resize();
                        mResize.Height = fixedCanvas1.Height - 20;
                        mResize.AspectRatio = AspectRatio.HeightBased;
                        workImage = mResize.DoAction(workImage);
                    }
                }
            }
        }

        private void Gamma_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl(this._langfile);
            this.Text = lc.GetMessages("_rotate");
            this.button1.Text = lc.GetMessages("_ok");
            this.button2.Text = lc.GetMessages("_cancel");
            this.label2.Text = lc.GetMessages("_angle");
            MsgProcessing = lc.GetMessages("_processing");

            myQueue = new ActionQueue();
            // The handler is attached before any Add, so each queued request renders through
            // myQueue_ActionFunction.
            myQueue.ActionFunction += new ActionQueue.ActionQueueRun(myQueue_ActionFunction);
            // A non-zero starting angle needs a first rotated preview, which timer2 (250 ms)
            // requests after load; at angle 0 the unrotated copy is shown as is.
            if (_angle != 0)
            {
                inAngle = _angle;
                timer2.Enabled = true;
            }
            AdjustImage();
            this.ResizeEnd += new EventHandler(this.Gamma_ResizeEnd);
            this.Resize += new EventHandler(Gamma_Resize);
            // The knob is set before its ValueChanged handler is attached, so this initial value
            // does not queue a render.
            knobControl2.Value = _angle;
            fixedCanvas1.Image = workImage;
            knobControl2.ValueChanged += new Imaging.SDK.Controls.ValueChangedEventHandler(knobControl2_ValueChanged);
            label1.Text = _angle.ToString();
        }

        void knobControl2_ValueChanged(object Sender)
        {
            _angle = knobControl2.Value;
            myQueue.Add();
            label1.Text = _angle.ToString();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            myQueue.Add();
        }

        /// <summary>
        /// Window state changes do not end with ResizeEnd, so timer1 runs the same refresh on its
        /// tick instead.
        /// </summary>
        private void Gamma_Resize(object sender, EventArgs e)
        {
            if (mLastState != this.WindowState)
            {
                mLastState = this.WindowState;
                timer1.Enabled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.Gamma_ResizeEnd(null, null);
        }

        private void Gamma_ResizeEnd(object sender, EventArgs e)
        {
            AdjustImage();
            myQueue.Add();
        }


        private void myQueue_ActionFunction(object sender, EventArgs e)
        {
            Imaging.SDK.Actions.Rotate _rotate = new Imaging.SDK.Actions.Rotate();
            _rotate.RotateType = RotateTypes.Manual;
            _rotate.Angle = _angle;
            _rotate.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
            // Renders from a clone so workImage stays the unrotated source for the next render.
            fixedCanvas1.Image = _rotate.DoAction((Bitmap) workImage.Clone());
            SdkIntern.FreeImageMemory();
        }

        /// <summary>
        /// Polls for cancellation about every 105 ms and closes the wait window on cancel if one
        /// was shown, so a rotation that ends during the first pass shows none.
        /// </summary>
        private void wait_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bool DisplayIsVisible = false;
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
                else
                {
                    // The wait window is shown once, from the second pass, about 105 ms after
                    // start.
                    if (DisplayIsVisible && w == null)
                    {
                        this.w = new Wait();
                        w.label1.Text = MsgProcessing;
                        w.Show();
                        w.Trigger();
                    }
                    System.Threading.Thread.Sleep(100);
                    DisplayIsVisible = true;
                    System.Threading.Thread.Sleep(5);
                }
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Stops the queue first so no preview render runs while the full-size image is
            // replaced.
            myQueue.Stop();
            // An unchanged angle leaves the element image untouched and reports Cancel.
            if (_angle != inAngle)
            {

                // The rotation itself runs on the UI thread between RunWorkerAsync and
                // CancelAsync; the worker only shows and closes the wait window.
                wait.DoWork += new System.ComponentModel.DoWorkEventHandler(wait_DoWork);
                wait.WorkerSupportsCancellation = true;
                wait.RunWorkerAsync();
                _Element.Image = Imaging.SDK.Actions.LL._Rotate.Rotate(_Element.Image, _angle, System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic);
                wait.CancelAsync();
                DialogResult = DialogResult.OK;

            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Resets to the starting angle captured at load.
            _angle = inAngle;
            myQueue.Add();
            knobControl2.Value = _angle;
            label1.Text = _angle.ToString();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Steps one degree, with no range check on _angle itself.
            _angle--;
            myQueue.Add();
            knobControl2.Value = _angle;
            label1.Text = _angle.ToString();
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            _angle++;
            myQueue.Add();
            knobControl2.Value = _angle;
            label1.Text = _angle.ToString();
        }


    }
}
