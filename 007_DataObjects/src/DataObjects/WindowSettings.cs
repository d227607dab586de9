/*
 * Stores the positions of five tool windows as MyPoint values and saves them to win.settings.dat
 * in VisualTemplateDesigner.Settings.MyDocsFolder, not ProgramPathes.MyDocsFolder. Write
 * serializes this object. Read builds a new one from the file and publishes it as
 * RunTimeSettings.WinSetup.
 */
using System.Collections;
using System.Linq;
using Utilities;
using VisualTemplateDesigner;
using Utils = Imaging.SDK.Utils;

namespace DataObjects
{
    public class WindowSettings
    {
        #region Properties
        private MyPoint _toolhtml = new MyPoint();
        public MyPoint ToolHtml
        {
            get { return _toolhtml; }
            set { _toolhtml = value; }
        }

        private MyPoint _navigator = new MyPoint();
        public MyPoint Navigator
        {
            get { return _navigator; }
            set { _navigator = value; }
        }

        private MyPoint _toolwindow = new MyPoint();
        public MyPoint ToolWindow
        {
            get { return _toolwindow; }
            set { _toolwindow = value; }
        }

        private MyPoint _textimage = new MyPoint();
        public MyPoint TextImage
        {
            get { return _textimage; }
            set { _textimage = value; }
        }

        private MyPoint _textcal = new MyPoint();
        public MyPoint TextCal
        {
            get { return _textcal; }
            set { _textcal = value; }
        }


        #endregion
        #region Methods

        /// <summary>
        /// Save the data of this object into a file (overwrite!)
        /// </summary>
        public void Write()
        {
            Utils.SavePhpSerialized(this, Settings.MyDocsFolder + "win.settings.dat");
        }
        /// <summary>
        /// Try to fill the proporties of this object from a file.
        /// </summary>
        public void Read()
        {
            // Read does not change this instance. The result always goes to
            // RunTimeSettings.WinSetup, and it holds default points when the file is missing.
            WindowSettings ws = new WindowSettings();
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            if (System.IO.File.Exists(Settings.MyDocsFolder + "win.settings.dat") == true)
            {
                ht = Utils.ReadFile(Settings.MyDocsFolder + "win.settings.dat");
                ws = (WindowSettings)Utils.HashtableToObject(ht, ws);
                // Each point is rebuilt from its own nested hashtable, using the key that matches
                // the property name. If a key is missing, null is passed to HashtableToObject for
                // that point.
                ws.ToolWindow = (MyPoint)Utils.HashtableToObject((Hashtable)ht["ToolWindow"], new MyPoint());
                ws.TextImage = (MyPoint)Utils.HashtableToObject((Hashtable)ht["TextImage"], new MyPoint());
                ws.TextCal = (MyPoint)Utils.HashtableToObject((Hashtable)ht["TextCal"], new MyPoint());
                ws.ToolHtml  = (MyPoint)Utils.HashtableToObject((Hashtable)ht["ToolHtml"], new MyPoint());
                ws.Navigator = (MyPoint)Utils.HashtableToObject((Hashtable)ht["Navigator"], new MyPoint());
            }
            RunTimeSettings.WinSetup = ws;
        }

        #endregion

    }

    /// <summary>
    /// Types to describe a point 
    /// </summary>
    /// 
    #region Points
    public class MyPoint
    {
        /// <summary>
        /// Coordinates
        /// </summary>
        /// 

        private int _x = -1;
        /// <summary>
        /// Both coordinates default to -1, so every point in a WindowSettings created without a
        /// file reads as (-1, -1).
        /// </summary>
        private int _y = -1;

        /// <summary>
        /// Properties
        /// </summary>

        public int X
        {
            get { return _x; }
            set { _x = value; }
        }
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }
    }
    #endregion
}
