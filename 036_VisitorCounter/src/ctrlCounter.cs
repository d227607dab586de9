/*
 * Two plain settings holders whose properties each wrap a private field with a default value and
 * add no logic or checks. Templates pairs a caption with template text. CounterData stores a
 * counter's display settings: mode, digit count, style strings, bracketed text templates, a cookie
 * flag and a hidden id.
 */
using System.Windows.Forms;

namespace VisitorCounter
{
	public class Templates
	{
		string _caption="";

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
		string _template="";

        public string Template
        {
            get { return _template; }
            set { _template = value; }
        }
		public Templates()
		{
		}


	}

	public class CounterData
	{
        /// <summary>
        /// Defaults to "hidden"; the setter takes any string, so nothing checks it against a fixed
        /// set of modes.
        /// </summary>
        string _countermode="hidden";
        public string CounterMode
        {
            get { return _countermode; }
            set { _countermode = value; }
        }

        /// <summary>
        /// Starts at 5 with no range check, so zero or negative values are stored as given.
        /// </summary>
        int _digitcnt = 5;
        public int DigitCnt
        {
            get { return _digitcnt; }
            set { _digitcnt = value; }
        }

        string _stylepreview="";
        public string StylePreview
        {
            get { return _stylepreview; }
            set { _stylepreview = value; }
        }
        string _style="";
        public string Style
        {
            get { return _style; }
            set { _style = value; }
        }

        /// <summary>
        /// The default holds bracketed tokens; this class only stores the string and replaces none
        /// of them.
        /// </summary>
        string _texttemplate="Heute: [d] Gesamt: [t]";
        public string TextTemplate
        {
            get { return _texttemplate; }
            set { _texttemplate = value; }
        }

        string _addtext="[c]";
        public string AddText
        {
            get { return _addtext; }
            set { _addtext = value; }
        }

        bool _cookielock = true;
        public bool CookieLock
        {
            get { return _cookielock; }
            set { _cookielock = value; }
        }

        string _uniqueid = "";
        /// <summary>
        /// Browsable(false) hides UniqueId from property grids such as the Windows Forms
        /// PropertyGrid, while code can still read and set it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string UniqueId
        {
            get { return _uniqueid; }
            set { _uniqueid = value; }
        }

        public CounterData()
        {
        }

    }
}
