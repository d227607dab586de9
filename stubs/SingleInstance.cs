// Stand-in for the outside library SingleInstance: runs a form as the only instance of the
// program for this user; a second start shows a note and ends.
using System;
using System.Threading;
using System.Windows.Forms;

namespace SingleInstance
{
    public static class SingleApplication
    {
        public static void Run(Form form)
        {
            bool first;
            using (Mutex mutex = new Mutex(true, "SingleApplication-" + Environment.UserName + "-" + Application.ProductName, out first))
            {
                if (!first)
                {
                    MessageBox.Show(Application.ProductName + ": already running.");
                    return;
                }
                Application.Run(form);
                mutex.ReleaseMutex();
            }
        }
    }
}
