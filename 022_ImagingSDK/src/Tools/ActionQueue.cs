using System;

namespace Imaging.SDK.Tools
{
    /// <summary>
    /// Runs a preview on the UI thread after requests stop coming in: each Add asks for one run,
    /// and requests that arrive before it starts are joined into that run. Create it on the UI
    /// thread (it runs on a WinForms timer). After Stop it runs nothing more.
    /// </summary>
    public class ActionQueue
    {
        public delegate void ActionQueueRun(object sender, EventArgs e);

        public event ActionQueueRun ActionFunction;

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool stopped = false;

        public ActionQueue()
        {
            timer.Interval = 50;
            timer.Tick += timer_Tick;
        }

        public void Add()
        {
            if (stopped) return;
            timer.Stop();
            timer.Start();
        }

        public void Stop()
        {
            stopped = true;
            timer.Stop();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            if (!stopped && ActionFunction != null)
                ActionFunction(this, EventArgs.Empty);
        }
    }
}
