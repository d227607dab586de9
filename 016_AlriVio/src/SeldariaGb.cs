/*
 * Connects one plugin to a host through the SentraPlugin contract and holds a plain settings
 * object for it. SeldariaGb answers the host's calls: it reports fixed metadata and an identifier,
 * reports no used images or downloads, and opens an Editor dialog on the PluginData it receives.
 * SeldariaGbData is a separate bag of settings with preset defaults, covering form fields, paging,
 * posting, moderation, editor features, mail and buttons. Nothing in this file links
 * SeldariaGbData to PluginData or to the editor.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PluginIF;

namespace AlriVio
{
	public class SeldariaGb : SentraPlugin
	{
		/// <summary>
		/// Creates a fresh Editor for each call, hands it the incoming PluginData and blocks until
		/// the dialog closes. It returns the same reference it was given, not a new object, so
		/// edits can reach the caller only through changes made to that instance.
		/// </summary>
		public PluginData PlugEditor(PluginData inputString) 
		{

			Editor main = new Editor();
			
			main.Data = inputString;			
			
			main.ShowDialog();	

			// A form shown with ShowDialog is not disposed when it closes, so this explicit
			// Dispose releases the dialog before returning.
			main.Dispose();	
			
			return inputString;
			
		}

		/// <summary>
		/// Returns the same fixed string on every call.
		/// </summary>
		public string GetID() 
		{
			return "91C65419-3FDE-4752-8E51-07E545239DEA";
		}
		/// <summary>
		/// Does no setup and always reports success.
		/// </summary>
		public bool Init() 
		{
			
			return true;
		}

		/// <summary>
		/// Ignores its argument and returns a new empty list, never null, so callers can enumerate
		/// the result without a null check.
		/// </summary>
		public List<string> GetUsedImages(PluginData inputString)
		{
			List<string> myData = new List<string>();
			
			return myData;
		}
		/// <summary>
		/// Same shape as GetUsedImages: the input is ignored and a new empty list is returned on
		/// each call.
		/// </summary>
		public List<string> GetUsedDownloads(PluginData inputString)
		{
			List<string> myData = new List<string>();
			
			return myData;
		}
		
		/// <summary>
		/// Builds a new PluginData on each call and fills only the metadata below, so callers get
		/// an independent copy each time.
		/// </summary>
		public PluginData  GetAllInfos()
		{
			PluginData myData = new PluginData();
			
			#region HEADLINE and COMMON VARIABLES
			
			myData.PluginVersion = "1.0.0.0";
			myData.RVersion = "0001";
            myData.Name = "_guestbook";
            myData.Description = "_gbdescription";
            // Two language codes in one string, separated by a pipe character.
            myData.Languages = "de|en";
            myData.Author = "Seldaria Core Team";
            myData.AuthorWWW = "http://www.plugin-author.example";
            myData.AuthorWWW1 = "http://www.cms-vendor.example";

			// Must stay true only while PlugEditor opens a real editor, since this flag advertises
			// that editing is supported.
			myData.Editable = true; // PlugEditor implemented
			myData.CsvTrash = false;
			myData.Category = "community";
            myData.General = false;
            myData.Previewable = true;
            myData.Footer = false;
            myData.Header = false;

			#endregion
			
			return myData;
		}
		
		public SeldariaGb()
		{	
		}
	}

	/// <summary>
	/// Every property is a plain get/set over a field with no checks, so any value is accepted,
	/// including null strings and zero or negative numbers. The field initializers are the only
	/// defaults a new instance has.
	/// </summary>
	public class SeldariaGbData
	{
		/// <summary>
		/// Texts and Errors start empty. Their language fields, TextsLang and ErrorsLang, start as
		/// "de" separately, so each can differ from the other and from language.
		/// </summary>
		private string _texts = "";
		private string _textslang = "de";

		private string _errors = "";

		/// <summary>
		/// Stored as plain strings and never parsed or checked in this class.
		/// </summary>
		private string _dateformat = "d.m.Y";
        private string _timeformat = "H:i";

        private string _skin = "default";

		private string _errorslang = "de";

		/// <summary>
		/// Each optional field has a visibility flag that defaults to true and a required flag that
		/// defaults to false. Nothing here stops a field from being required while hidden.
		/// </summary>
		private bool _email = true;
		private bool _email_required = false;

		private bool _www = true;
		private bool _www_required = false;

		private bool _place = true;
		private bool _place_required = false;

		private bool _captcha = true;

		/// <summary>
		/// These three limits are plain ints. A value of zero or less is stored unchanged.
		/// </summary>
		private int _perpage = 10;
		private int _maxwidth = 800;
		private int _maxchar = 800;

		private bool _allowpost = true;
		private bool _gbcenter = false;

		private bool _moderated = false;

		private bool _showip = false;
		private bool _showemail = false;

		private bool _urlnofollow =  true;
		
		/// <summary>
		/// Editor feature switches. Only editVariant, editSmileys and editHr start enabled.
		/// </summary>
		private bool _editvariant = true;
		private bool _editScripts = false;
		private bool _editAligns = false;
		private bool _editFontColor = false;
		private bool _editFontSize = false;
		private bool _editUrl = false;
		private bool _editImage = false;
		private bool _editSmileys = true;
		private bool _editHr = true;

        private bool _previewOpen = true;

        private bool _anchormode = true;
        /// <summary>
        /// The only setting that starts false as an on/off switch for the whole feature, so a new
        /// instance is disabled until it is set.
        /// </summary>
        private bool _enabled = false;

        /// <summary>
        /// The mail addresses and sender name start empty. Only subject has a text default.
        /// </summary>
        private string _to = "";
        private string _cc = "";
        private string _sender = "";
        private string _sendername = "";
        private string _subject = "Gästebuch - Eintrag";
        /// <summary>
        /// Kept as a bare number with no range check.
        /// </summary>
        private int _format = 1;
		
		// Buttonerstellung...
		private bool _usebtn = false;
		private string _btnstyle = "default";
		private string _btnsize = "";

		/// <summary>
		/// template starts as "Standard", while template_data and gb_name start empty.
		/// </summary>
		private string _language     = "de";
        private string _template     = "Standard";
        private string _template_data= "";
        private string _gb_name = "";

		public string Texts
		{
			get { return _texts;  }
			set { _texts = value; }
		}
		public string TextsLang
		{
			get { return _textslang;  }
			set { _textslang = value; }
		}
		public string Errors
		{
			get { return _errors;  }
			set { _errors = value; }
		}
		public string ErrorsLang
		{
			get { return _errorslang;  }
			set { _errorslang = value; }
		}
		
		public string dateFormat {
			get { return _dateformat; }
			set { _dateformat = value; }
		}
		public string timeFormat {
			get { return _timeformat; }
			set { _timeformat = value; }
		}
		public string skin {
			get { return _skin; }
			set { _skin = value; }
		}
			

		public bool email
		{
			get { return _email;  }
			set { _email = value; }
		}
		public bool email_required
		{
			get { return _email_required;  }
			set { _email_required = value; }
		}
		public bool www
		{
			get { return _www;  }
			set { _www = value; }
		}
		public bool www_required
		{
			get { return _www_required;  }
			set { _www_required = value; }
		}
		public bool place
		{
			get { return _place;  }
			set { _place = value; }
		}
		public bool place_required
		{
			get { return _place_required;  }
			set { _place_required = value; }
		}

		public bool captcha
		{
			get { return _captcha;  }
			set { _captcha = value; }
		}

		public int perPage
		{
			get { return _perpage;  }
			set { _perpage = value; }
		}
		public int maxwidth
		{
			get { return _maxwidth;  }
			set { _maxwidth = value; }
		}
		public int maxChar
		{
			get { return _maxchar;  }
			set { _maxchar = value; }
		}
		

		public bool allowPost
		{
			get { return _allowpost;  }
			set { _allowpost = value; }
		}
		public bool gbcenter
		{
			get { return _gbcenter;  }
			set { _gbcenter = value; }
		}

		public bool moderated
		{
			get { return _moderated;  }
			set { _moderated = value; }
		}

		public bool showIp
		{
			get { return _showip;  }
			set { _showip = value; }
		}
		public bool showEmail
		{
			get { return _showemail;  }
			set { _showemail = value; }
		}

		public bool urlNoFollow
		{
			get { return _urlnofollow;  }
			set { _urlnofollow = value; }
		}

		public bool editVariant
		{
			get { return _editvariant;  }
			set { _editvariant = value; }
		}
		
		public bool editScripts
		{
			get { return _editScripts;  }
			set { _editScripts = value; }
		}
		public bool editAligns
		{
			get { return _editAligns;  }
			set { _editAligns = value; }
		}
		public bool editFontColor
		{
			get { return _editFontColor;  }
			set { _editFontColor = value; }
		}
		public bool editFontSize
		{
			get { return _editFontSize;  }
			set { _editFontSize = value; }
		}
		public bool editUrl
		{
			get { return _editUrl;  }
			set { _editUrl = value; }
		}
		public bool editImage
		{
			get { return _editImage;  }
			set { _editImage = value; }
		}
		public bool editSmileys
		{
			get { return _editSmileys;  }
			set { _editSmileys = value; }
		}
		public bool editHr
		{
			get { return _editHr;  }
			set { _editHr = value; }
		}

		public bool previewOpen
		{
			get { return _previewOpen;  }
			set { _previewOpen = value; }
		}
        public bool anchormode
        {
            get { return _anchormode; }
            set { _anchormode = value; }
        }
        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public string to
        {
            get { return _to; }
            set { _to = value; }
        }
        public string cc
        {
            get { return _cc; }
            set { _cc = value; }
        }
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        public string sendername
        {
            get { return _sendername; }
            set { _sendername = value; }
        }
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public int format
        {
            get { return _format; }
            set { _format = value; }
        }
		
		
		public bool UseBtn
		{
			get { return _usebtn;  }
			set { _usebtn = value; }
		}
		
		public string BtnStyle {
			get { return _btnstyle; }
			set { _btnstyle = value; }
		}
		public string BtnSize {
			get { return _btnsize; }
			set { _btnsize = value; }
		}
		
		public string language {
			get { return _language; }
			set { _language = value; }
		}
        public string template
        {
            get { return _template; }
            set { _template = value; }
        }
        public string template_data
        {
            get { return _template_data; }
            set { _template_data = value; }
		}
        public string gb_name {
			get { return _gb_name; }
			set { _gb_name = value; }
		}
		
	}
}
