/*
 * Dialog that previews a saturation change on a reduced copy of an image element and, on OK,
 * applies it to the element's full image. Load localizes the texts, creates the action queue and
 * builds the preview copy. Slider moves, the back icon, a preset value and window resizes each
 * queue a run, whose handler recomputes the preview from that copy. OK stops the queue, applies
 * the saturation to the full image while a background worker shows a wait window, and closes; a
 * saturation of 0 closes with Cancel and leaves the element unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Imaging.SDK.Dialogs
{
    /// <summary>
    /// Sättigung Dialog
    /// </summary>
    public partial class AdjustSaturation : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AdjustSaturation()
        {
            InitializeComponent();

            // Stored so that Gamma_Resize reacts only when the window state changes, not to every
            // size step.
            mLastState = WindowState;
        }

        private Elements.ImageElement _Element = null;

        private string _langfile = "";
        private int _saturation = 0;
        /// <summary>
        /// Value the dialog opened with; pictureBox1_Click returns to it.
        /// </summary>
        private int inSaturation = 0;

        private string MsgProcessing = "Processing";

        // Background-Worker f blinkende Cursor
        BackgroundWorker wait = new BackgroundWorker();
        // blinkender Cursor
        Wait w = null;

        /// <summary>
        /// Element
        /// </summary>
        public Elements.ImageElement Element
        {
            get { return _Element; }
            set { _Element = value; }
        }

        /// <summary>
        /// LangFile
        /// </summary>
        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        /// <summary>
        /// Saturation
        /// </summary>
        public int Saturation
        {
            get { return _saturation; }
            set { _saturation = value; }
        }


        private Bitmap workImage;
        /// <summary>
        /// Image für Arbeit
        /// </summary>
        private void AdjustImage()
        {
            if (_Element != null)
            {
                // The preview works on a clone, so the element's image is changed only by OK.
                workImage = (Bitmap)_Element.Image.Clone();
                if (_Element.IsLandscape)
                {
                    if (_Element.Width > fixedCanvas1.Width || _Element.Height > fixedCanvas1.Height)
                    {
                        var resize = new Actions.Resize();
                        // Landscape images larger than the canvas are fit into it less a 20-pixel
                        // margin; with the designer size 829 x 378 that is 809 x 358. Portrait
                        // images are scaled by height alone.
                        resize.Width = fixedCanvas1.Width - 20;
                        resize.Height = fixedCanvas1.Height - 20;
                        resize.AspectRatio = AspectRatio.Fit;
                        workImage = resize.DoAction(workImage);
                    }
                }
                else
                {
                    if (_Element.Height > fixedCanvas1.Height || _Element.Width > fixedCanvas1.Width)
                    {
                        var resize = new Actions.Resize();
                        resize.Height = fixedCanvas1.Height - 20;
                        resize.AspectRatio = AspectRatio.HeightBased;
                        workImage = resize.DoAction(workImage);
                    }
                }
            }
        }

        private void Gamma_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl lc = new LangCtrl.LangCtrl(_langfile);
            this.Text = lc.GetMessages("_saturation_adjust");
            button1.Text = lc.GetMessages("_ok");
            button2.Text = lc.GetMessages("_cancel");
            label2.Text = lc.GetMessages("_saturation");
            MsgProcessing = lc.GetMessages("_processing");

            myQueue = new Tools.ActionQueue();
            myQueue.ActionFunction += new Tools.ActionQueue.ActionQueueRun(myQueue_ActionFunction);

            // A preset value is shown on the slider and label, and timer2 queues its first preview
            // once, 250 ms later.
            if (_saturation != 0)
            {
                inSaturation = _saturation;
                integerSlider1.Value = _saturation;
                label1.Text = _saturation.ToString();
                timer2.Enabled = true;
            }

            ResizeEnd += new EventHandler(Gamma_ResizeEnd);
            Resize += new EventHandler(Gamma_Resize);

            // Subscribed after the preset value is written to the slider, so that assignment does
            // not reach integerSlider1_ValueChanged.
            integerSlider1.ValueChanged += new Imaging.SDK.Controls.IntegerSlider.ValueChangedHandler(integerSlider1_ValueChanged);
            AdjustImage();
            fixedCanvas1.Image = workImage;
        }

        private void timer2_Tick_1(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            myQueue.Add();
        }

        FormWindowState mLastState;
        /// <summary>
        /// Resize fires for every size step; only a change of window state, such as maximize or
        /// restore, starts timer1, whose tick runs the same work as ResizeEnd.
        /// </summary>
        private void Gamma_Resize(object sender, EventArgs e)
        {
            if (mLastState != this.WindowState)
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


        private void Gamma_ResizeEnd(object sender, EventArgs e)
        {
            // The preview copy is rebuilt for the new canvas size before a run is queued, so the
            // run uses it.
            AdjustImage();
            myQueue.Add();
        }

        Tools.ActionQueue myQueue = null;
        private void myQueue_ActionFunction(object sender, EventArgs e)
        {
            // Each run starts from the unchanged workImage, so saturation values replace each
            // other instead of adding up; a locked element gets no preview.
            if (_Element.Locked) return;
            var action = new Actions.AdjustSaturation();
            action.Saturation = _saturation;
            fixedCanvas1.Image = action.DoAction(workImage);
            SdkIntern.FreeImageMemory();
        }


        private void integerSlider1_ValueChanged(object sender, int e)
        {
            _saturation = e;
            myQueue.Add();
            double dvalue;
            double va = _saturation;
            dvalue = va;
            label1.Text = dvalue.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            myQueue.Stop();

            if (_saturation != 0)
            {
                // The worker only shows the wait window; the saturation itself runs on this
                // thread, and CancelAsync afterwards ends the worker's loop.
                wait.DoWork += new DoWorkEventHandler(wait_DoWork);
                wait.WorkerSupportsCancellation = true;
                wait.RunWorkerAsync();

                _Element.Image = Actions.LL._AdjustSaturation.AdjustSaturation(_Element.Image, _saturation);

                wait.CancelAsync();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            Close();
        }

        private void wait_DoWork(object sender, DoWorkEventArgs e)
        {
            // Polls about every 5 ms. The first pass only sleeps 100 ms, so the wait window
            // appears only if processing lasts past that; afterwards each pass triggers the open
            // window, and on cancellation it is closed and the loop ends.
            bool isWait = false;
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
                if (w == null)
                {
                    if (isWait)
                    {
                        w = new Wait();
                        w.label1.Text = MsgProcessing;
                        w.Show();
                        w.Trigger();
                    }
                    Thread.Sleep(100);
                    isWait = true;
                }
                else
                {
                    w.Trigger();
                }
                Thread.Sleep(5);
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Restores the value the dialog opened with and queues a preview for it.
            _saturation = inSaturation;
            myQueue.Add();
            integerSlider1.Value = _saturation;
            label1.Text = _saturation.ToString();
        }


    }
}
