/*
 * Holds one box's display settings as a serializable set of properties, each backed by a private
 * field with a default value. Clone makes a new instance and copies every property into it. The
 * copy can then be changed on its own, except for the NotEditable table, which both objects share.
 * GetHash joins an index and most of the styling values into one string. CalculateMD5Hash then
 * turns that string into an MD5 hex digest.
 */
namespace Teaser
{
	using System;
	using System.Collections;
	
	/// <summary>
	/// Runtime serializers store every field of a serializable type, private ones included.
	/// PresetItem, itself serializable, holds a BoxItem in a field, so this type must be
	/// serializable too.
	/// </summary>
	[Serializable]
	public class BoxItem
	{
		private string _name = "Unknown";
		private int _borderwidth = 1; 
		private int _backgroundmode = 0;
		private int _gradwidth = 150;
		private int _gradmode = 0;
		private bool _gradactive = false;
		private int _borderminwidth = 1;
		private int _bordermaxwidth = 1;
		/// <summary>
		/// Font sizes are stored as text with an explicit sign, such as "+1" or "-1", not as
		/// numbers. Clone and GetHash pass them on unchanged.
		/// </summary>
		private string _teasertcaptionsize = "+1"; 
		private string _teasertauthorsize = "-1"; 
		private string _teasertaddsize = "+0"; 
		private string _textfontsize = "+0"; 
		private string _column_bg_color = "#ffffff";
		private string _column_bg_color_black = "#000000";
		private bool _column_bg_color_trans = true;
		/// <summary>
		/// Colour fields accept either "inherit" or hex text such as "#ffffff". Nothing in this
		/// class checks which form a value takes.
		/// </summary>
		private string _textcolor = "inherit";
		private string _linkcolor = "inherit";
		private string _morelinkcolor = "inherit";
		private string _morelinkcolorhover = "inherit";
		private string _linkcolorhover = "inherit";
		private string _bordercolorize = "#ffffff";
		private string _bordercolorizeblack = "#000000";
		private string _highlightcolor = "inherit";
		private string _highlightlinkcolor = "inherit";
		private string _highlightbg = "inherit";
		/// <summary>
		/// Each instance gets its own table here. Clone does not create a new one; it hands this
		/// same table to the copy.
		/// </summary>
		private Hashtable _noteditable = new Hashtable();
		private string _edit_info = "";
		/// <summary>
		/// The scale factor is held as a string and goes into GetHash exactly as written, so "0.33"
		/// and ".33" produce different hashes.
		/// </summary>
		private string _tsrImgSmallxScal = "0.33";

		#region Properties and Setter and Getter
		public string Name
		{
			get{ return _name;  }
			set{ _name = value;  }
		}
		public int border_width
		{
			get{ return _borderwidth;  }
			set{ _borderwidth = value;  }
		}
		public int BackgroundMode
		{
			get { return _backgroundmode; }
			set { _backgroundmode = value; }
		}
		public int GradWidth
		{
			get { return _gradwidth; }
			set { _gradwidth = value; }
		}
		public int GradMode
		{
			get { return _gradmode; }
			set { _gradmode = value; }
		}
		public bool GradActive
		{
			get { return _gradactive; }
			set { _gradactive = value; }
		}
		public int BorderMinWidth
		{
			get{ return _borderminwidth;  }
			set{ _borderminwidth = value;  }
		}
		public int BorderMaxWidth
		{
			get{ return _bordermaxwidth;  }
			set{ _bordermaxwidth = value;  }
		}
		public string teaser_caption_fontsize
		{
			get{ return _teasertcaptionsize; }
			set{ _teasertcaptionsize = value; }
		}
		public string teaser_author_fontsize
		{
			get{ return _teasertauthorsize; }
			set{ _teasertauthorsize = value; }
		}
		public string teaser_addtext_fontsize
		{
			get{ return _teasertaddsize; }
			set{ _teasertaddsize = value; }
		}
		public string text_fontsize
		{
			get{ return _textfontsize; }
			set{ _textfontsize = value; }
		}
		public string column_bg_color
		{
			get{ return _column_bg_color; }
			set{ _column_bg_color = value; }
		}
		public string column_bg_color_black
		{
			get{ return _column_bg_color_black; }
			set{ _column_bg_color_black = value; }
		}
		public bool column_bg_color_trans
		{
			get{ return _column_bg_color_trans; }
			set{ _column_bg_color_trans = value; }
		}
		public string text_color
		{
			get{ return _textcolor; }
			set{ _textcolor = value; }
		}
		public string link_color
		{
			get{ return _linkcolor; }
			set{ _linkcolor = value; }
		}
		public string more_link_color
		{
			get{ return _morelinkcolor; }
			set{ _morelinkcolor = value; }
		}
		public string hover_more_link_color
		{
			get{ return _morelinkcolorhover; }
			set{ _morelinkcolorhover = value; }
		}
		public string hover_link_color
		{
			get{ return _linkcolorhover; }
			set{ _linkcolorhover = value; }
		}
		public string colorize_color
		{
			get{ return _bordercolorize; }
			set{ _bordercolorize = value; }
		}
		public string colorize_color_black
		{
			get{ return _bordercolorizeblack; }
			set{ _bordercolorizeblack = value; }
		}
		public string highlight_color
		{
			get { return _highlightcolor; }
			set { _highlightcolor = value; }
		}
		public string highlight_link_color
		{
			get { return _highlightlinkcolor; }
			set { _highlightlinkcolor = value; }
		}
		public string highlight_bg
		{
			get { return _highlightbg; }
			set { _highlightbg = value; }
		}
		public Hashtable NotEditable
		{
			get{ return _noteditable; }
			set{ _noteditable = value; }
		}
		public string edit_info
		{
			get { return _edit_info; }
			set { _edit_info = value; }
		}
		public string tsrImgSmallxScal
		{
			get { return _tsrImgSmallxScal; }
			set { _tsrImgSmallxScal = value; }
		}
		#endregion Properties and Setter and Getter
		#region ClassMethods
		/// <summary>
		/// Starts from a fresh instance with the field defaults and then overwrites all 28
		/// properties. The result therefore matches the source value for value.
		/// </summary>
		public BoxItem Clone()
		{
			BoxItem retData = new BoxItem();
			
			retData.Name = Name;
			retData.tsrImgSmallxScal = tsrImgSmallxScal;
			// The clone gets the same Hashtable reference, so adding or removing keys through
			// either object changes both.
			retData.NotEditable = NotEditable;
			retData.highlight_bg = highlight_bg;
			retData.highlight_color = highlight_color;
			retData.highlight_link_color = highlight_link_color;
			retData.border_width = border_width;
			retData.BorderMaxWidth = BorderMaxWidth;
			retData.BorderMinWidth = BorderMinWidth; 
			retData.colorize_color = colorize_color;
			retData.colorize_color_black = colorize_color_black;
			retData.link_color = link_color;
			retData.hover_link_color = hover_link_color;
			retData.more_link_color = more_link_color;
			retData.hover_more_link_color = hover_more_link_color;
			retData.text_color = text_color;
			retData.text_fontsize = text_fontsize;
			retData.column_bg_color = column_bg_color;
			retData.column_bg_color_black = column_bg_color_black;
			retData.column_bg_color_trans = column_bg_color_trans;
			retData.teaser_caption_fontsize = teaser_caption_fontsize ;
			retData.teaser_author_fontsize = teaser_author_fontsize;
			retData.teaser_addtext_fontsize = teaser_addtext_fontsize;
			retData.edit_info = edit_info;
			retData.GradActive = GradActive;
			retData.GradMode = GradMode;
			retData.GradWidth = GradWidth;
			retData.BackgroundMode = BackgroundMode;
			
			return retData;
		}
		/// <summary>
		/// Appends the values in a fixed order with no separators, starting with idx. With the
		/// defaults and idx 3, the text begins "30.33inheritinheritinherit1#ffffff#000000". Name,
		/// edit_info, NotEditable, BorderMinWidth, BorderMaxWidth and column_bg_color_trans are not
		/// included, so changing only those leaves the hash the same.
		/// </summary>
		public string GetHash(int idx)
		{
			string hash = "";
			
			hash += idx.ToString();
			hash += tsrImgSmallxScal;
			hash += highlight_bg;
			hash += highlight_color;
			hash += highlight_link_color;
			hash += border_width;
			hash += colorize_color;
			hash += colorize_color_black;
			hash += link_color;
			hash += hover_link_color;
			hash += more_link_color;
			hash += hover_more_link_color;
			hash += text_color;
			hash += teaser_caption_fontsize;
			hash += teaser_author_fontsize ;
			hash += teaser_addtext_fontsize;
			hash += text_fontsize;
			hash += column_bg_color;
			hash += column_bg_color_black;
			// bool.ToString adds either "True" or "False" to the text.
			hash += GradActive.ToString(); ;
			hash += GradMode.ToString();
			hash += GradWidth.ToString();
			hash += BackgroundMode.ToString();

			// Returns a 32-character uppercase hex string, two digits for each of the 16 MD5
			// bytes.
			return CalculateMD5Hash(hash);
		}
		private string CalculateMD5Hash(string input)
		{
			System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
			// Encoding.ASCII replaces every character outside the ASCII range with '?' before the
			// bytes are hashed.
			byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
			byte[] hash = md5.ComputeHash(inputBytes);

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < hash.Length; i++)
			{
				// "X2" writes each byte as two uppercase hex digits and pads with a leading zero,
				// so byte 10 becomes "0A".
				sb.Append(hash[i].ToString("X2"));
			}
			return sb.ToString();
		}
		#endregion ClassMethods
	}
}
