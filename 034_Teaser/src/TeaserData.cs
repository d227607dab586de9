/*
 * Holds a flat set of display options. Each option is a private field with a default value and a
 * get/set property that reads or writes it unchanged, so whatever a caller assigns is kept as
 * given. Nothing in the class reacts to a change or ties one option to another, and consumers read
 * whatever combination was stored. PresetData separately wraps a list of PresetItem and, unlike
 * TeaserData, carries the Serializable attribute.
 */
using System;
using System.Collections.Generic;

namespace Teaser
{

	/// <summary>
	/// A new instance already holds a complete configuration from the field initializers, so
	/// callers only need to set the options that differ.
	/// </summary>
	public class TeaserData
	{
		/// <summary>
		/// Booleans start false except _truncate, _moreline and _boxmode, which start true.
		/// </summary>
		bool _authorline = false;
		bool _truncate = true;
		bool _timetodescr = false;
		int _timeformat = 0;
		int _TeaserBorderCount = 20;
		/// <summary>
		/// The Truncate flag and this count are stored separately, so turning truncation off leaves
		/// the count of 200 in place for later use.
		/// </summary>
		int _truncatecnt = 200;
		int _rowcount = 4;
		int _rowmode = 0;
		int _imageformat = 1;
		bool _rows = false;
		bool _descriptionline = false;
		bool _moreline = true;
		bool _headerhighlight = false;
		bool _hidecontent = false;
		bool _animatecontent = false;
		bool _boxmode = true;
		int _imagelink = 1;
		int _pagetyp = 0;
		int _teasermode = 0;
		/// <summary>
		/// String options start with non-null defaults, but their setters accept null, so readers
		/// cannot count on a non-null value after assignment.
		/// </summary>
		string _userlang = "de";
		string _texts ="";
		string _ModulData = "";
		int _sortmode = 1;
		int _imageposition = 0;
		int _teasertype = 0;
		int _columns = 2;
		bool _manualmode = false;
		string _selectmode = "current";
		string _manualdata = "";
		int _bordernumber = 1;
		int _teaserborderwidth = 3;
		int _horspacing = 5;
		int _verspacing = 5;
		bool _shownewicon = false;
		int _newiconposition = 0;
		string _newiconname = "new.gif";
		string _bordercolorize = "";
		int _headerhighlightmode = 0;
		string _boxinfo = "";

		public bool AuthorLine {
			get { return _authorline; }
			set {
				_authorline = value;
			}
		}

		public bool Truncate {
			get { return _truncate; }
			set {
				_truncate = value;
			}
		}

		public bool TimeToDescr {
			get { return _timetodescr; }
			set {
				_timetodescr = value;
			}
		}

		public int TimeFormat {
			get { return _timeformat; }
			set {
				_timeformat = value;
			}
		}
		
		public int TeaserBorderCount {
			get { return _TeaserBorderCount; }
			set {
				_TeaserBorderCount = value;
			}
		}
		
		/// <summary>
		/// The value is stored as given, and zero or negative counts are not rejected here.
		/// </summary>
		public int TruncateCnt {
			get { return _truncatecnt; }
			set {
				_truncatecnt = value;
			}
		}
		
		public int RowCount {
			get { return _rowcount; }
			set {
				_rowcount = value;
			}
		}
		
		public int RowMode {
			get { return _rowmode; }
			set {
				_rowmode = value;
			}
		}

		public int ImageFormat {
			get { return _imageformat; }
			set {
				_imageformat = value;
			}
		}
		
		public bool Rows {
			get { return _rows; }
			set {
				_rows = value;
			}
		}

		public bool DescriptionLine {
			get { return _descriptionline; }
			set {
				_descriptionline = value;
			}
		}

		public bool MoreLine {
			get { return _moreline; }
			set {
				_moreline = value;
			}
		}

		public bool HeaderHighlight {
			get { return _headerhighlight; }
			set {
				_headerhighlight = value;
			}
		}
		
		public bool HideContent {
			get { return _hidecontent; }
			set {
				_hidecontent = value;
			}
		}
		
		public bool AnimateContent {
			get { return _animatecontent; }
			set {
				_animatecontent = value;
			}
		}
		
		public bool BoxMode {
			get { return _boxmode; }
			set {
				_boxmode = value;
			}
		}

		public int ImageLink {
			get { return _imagelink; }
			set {
				_imagelink = value;
			}
		}
		
		public int PageTyp {
			get { return _pagetyp; }
			set {
				_pagetyp = value;
			}
		}
		
		public int TeaserMode {
			get { return _teasermode; }
			set {
				_teasermode = value;
			}
		}
		
		public string UserLang {
			get { return _userlang; }
			set {
				_userlang = value;
			}
		}
		
		public string Texts {
			get { return _texts; }
			set {
				_texts = value;
			}
		}
		
		public string ModulData {
			get { return _ModulData; }
			set {
				_ModulData = value;
			}
		}
		
		public int SortMode {
			get { return _sortmode; }
			set {
				_sortmode = value;
			}
		}
		
		public int ImagePosition {
			get { return _imageposition; }
			set {
				_imageposition = value;
			}
		}
		
		public int TeaserType {
			get { return _teasertype; }
			set {
				_teasertype = value;
			}
		}
		
		/// <summary>
		/// Columns starts at 2 and RowCount at 4. Neither setter checks the other or enforces a
		/// minimum.
		/// </summary>
		public int Columns {
			get { return _columns; }
			set {
				_columns = value;
			}
		}
		
		public bool ManualMode {
			get { return _manualmode; }
			set {
				_manualmode = value;
			}
		}
		
		public string SelectMode {
			get { return _selectmode; }
			set {
				_selectmode = value;
			}
		}
		
		public string ManualData {
			get { return _manualdata; }
			set {
				_manualdata = value;
			}
		}
		
		public int BorderNumber {
			get { return _bordernumber; }
			set {
				_bordernumber = value;
			}
		}
		
		public int TeaserBorderWidth {
			get { return _teaserborderwidth; }
			set {
				_teaserborderwidth = value;
			}
		}
		
		public int HorSpacing {
			get { return _horspacing; }
			set {
				_horspacing = value;
			}
		}
		
		public int VerSpacing {
			get { return _verspacing; }
			set {
				_verspacing = value;
			}
		}

		public bool ShowNewIcon {
			get { return _shownewicon; }
			set {
				_shownewicon = value;
			}
		}

		public int NewIconPosition {
			get { return _newiconposition; }
			set {
				_newiconposition = value;
			}
		}
		
		public string NewIconName {
			get { return _newiconname; }
			set {
				_newiconname = value;
			}
		}
		
		public string BorderColorize {
			get { return _bordercolorize; }
			set {
				_bordercolorize = value;
			}
		}
		
		public int HeaderHighlightMode {
			get { return _headerhighlightmode; }
			set {
				_headerhighlightmode = value;
			}
		}
		
		public string BoxInfo {
			get { return _boxinfo; }
			set {
				_boxinfo = value;
			}
		}

	}

	/// <summary>
	/// PresetData is marked for serialization. Whether a serializer succeeds also depends on the
	/// PresetItem elements in its list.
	/// </summary>
	[Serializable]
	public class PresetData
	{
		/// <summary>
		/// The list starts empty, so MyData can be added to at once without a null check.
		/// </summary>
		private List<PresetItem> _mydata = new List<PresetItem>();

		/// <summary>
		/// The getter returns the stored list itself, so items a caller adds through it change this
		/// object. The setter replaces the reference and accepts null.
		/// </summary>
		public List<PresetItem> MyData {
			get { return _mydata; }
			set {
				_mydata = value;
			}
		}
	}
}
