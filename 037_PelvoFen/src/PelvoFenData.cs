/*
 * Holds the settings of one poll: the question and its answer texts, switches for voting rules and
 * result display, and the captions for buttons, messages and result columns. Every field starts
 * with a default, so a new instance is usable without further setup. Each property only reads or
 * writes its field, with no checks, conversion or change events.
 */
using System;

namespace PelvoFen
{
	/// <summary>
	/// Datenklasse für PelvoFen
	/// </summary>
	public class PelvoFenData
	{
		string _question = "Frage";
		/// <summary>
		/// The default is one string holding two answer texts joined by a vertical bar, not a list,
		/// and the Answers property hands this single string back unchanged.
		/// </summary>
		string _answers	 = "Antwort 1|Antwort 2";

		/// <summary>
		/// Of the voting and display switches in this group, only this one and Anchor start out
		/// true; all others start false.
		/// </summary>
		bool _allowalways = true;
		bool _allowuntil = false;
		bool _hideresultuntil = false;
		bool _anchor = true;
		bool _showresultonly = false;
		bool _allowmultiple = false;
		bool _checkip = false;
		bool _checkcookie = false;
		/// <summary>
		/// Both numbers start at zero and accept any Int32, negative values included, because the
		/// setters do not check a range.
		/// </summary>
		Int32 _showresulttime = 0;
		Int32 _offset = 0;

		bool _showresultlink = false;
		/// <summary>
		/// With these defaults a result shows vote counts, the total and a graph, but no
		/// percentages, no sorting and no separate result link.
		/// </summary>
		bool _showvalues = true;
		bool _showtotal = true;
		bool _showpercent = false;
		bool _sortresult = false;
		bool _showgraph = true;
		bool _UseRelativeSize = false;
		string _graphicstyle = "aquaLightBlue";

		bool _compactmode = false;

		/// <summary>
		/// The default captions are German; every setter accepts any string, null included, and
		/// stores it exactly as given.
		/// </summary>
		string _txt_showresult = "Ergebnis anzeigen";
		string _txt_backlink = "Zurück";
		string _txt_vote = "Abstimmen";
		string _txt_thanks = "Vielen Dank, für die Abstimmung.";
		string _txt_total = "Abgegebene Stimmen:";
		string _txt_voteerror = "Sie haben bereits abgestimmt.";
		/// <summary>
		/// These four defaults read as headings for answer, graphical result, vote count and
		/// percentage share, and they are stored apart from the message texts above.
		/// </summary>
		string _TXT_1stCol = "Antwort";
		string _TXT_2ndCol = "Grafisches Ergebnis";
		string _TXT_3rdCol = "Abgegebene Stimmen";
		string _TXT_4thCol = "%ualer Anteil";

		string _pluginlanguage = "";
		
		#region properties
		public string Question
		{
			get{return this._question;}
			set{this._question = value;}
		}
		public string Answers
		{
			get{return this._answers;}
			set{this._answers = value;}
		}
		public bool AllowAlways
		{
			get{return this._allowalways;}
			set{this._allowalways = value;}
		}
		public bool AllowUntil
		{
			get{return this._allowuntil;}
			set{this._allowuntil = value;}
		}
		public bool HideResultUntil
		{
			get{return this._hideresultuntil;}
			set{this._hideresultuntil = value;}
		}
		public bool Anchor
		{
			get{return this._anchor;}
			set{this._anchor = value;}
		}
		public bool ShowResultOnly
		{
			get{return this._showresultonly;}
			set{this._showresultonly = value;}
		}
		public bool AllowMultiple
		{
			get{return this._allowmultiple;}
			set{this._allowmultiple = value;}
		}
		public bool CheckIp
		{
			get{return this._checkip;}
			set{this._checkip = value;}
		}
		public bool CheckCookie
		{
			get{return this._checkcookie;}
			set{this._checkcookie = value;}
		}
		public Int32 ShowResultTime
		{
			get{return this._showresulttime;}
			set{this._showresulttime = value;}
		}
		public Int32 Offset
		{
			get{return this._offset;}
			set{this._offset = value;}
		}
		public bool ShowResultLink
		{
			get{return this._showresultlink;}
			set{this._showresultlink = value;}
		}
		public bool ShowValues
		{
			get{return this._showvalues;}
			set{this._showvalues = value;}
		}
		public bool ShowTotal
		{
			get{return this._showtotal;}
			set{this._showtotal = value;}
		}
		public bool ShowPercent
		{
			get{return this._showpercent;}
			set{this._showpercent = value;}
		}
		public bool SortResult
		{
			get{return this._sortresult;}
			set{this._sortresult = value;}
		}
		public bool ShowGraph
		{
			get{return this._showgraph;}
			set{this._showgraph = value;}
		}
		public bool UseRelativeSize
		{
			get{return this._UseRelativeSize;}
			set{this._UseRelativeSize = value;}
		}
		public string GraphicStyle
		{
			get{return this._graphicstyle;}
			set{this._graphicstyle = value;}
		}

		public string TXT_ShowResult
		{
			get{return this._txt_showresult;}
			set{this._txt_showresult = value;}
		}
		public string TXT_Backlink
		{
			get{return this._txt_backlink;}
			set{this._txt_backlink = value;}
		}
		public string TXT_Vote
		{
			get{return this._txt_vote;}
			set{this._txt_vote = value;}
		}
		public string TXT_Thanks
		{
			get{return this._txt_thanks;}
			set{this._txt_thanks = value;}
		}
		public string TXT_Total
		{
			get{return this._txt_total;}
			set{this._txt_total = value;}
		}
		public string TXT_VoteError
		{
			get{return this._txt_voteerror;}
			set{this._txt_voteerror = value;}
		}

		public string TXT_1stCol
		{
			get{return this._TXT_1stCol;}
			set{this._TXT_1stCol = value;}
		}
		public string TXT_2ndCol
		{
			get{return this._TXT_2ndCol;}
			set{this._TXT_2ndCol = value;}
		}
		public string TXT_3rdCol
		{
			get{return this._TXT_3rdCol;}
			set{this._TXT_3rdCol = value;}
		}
		public string TXT_4thCol
		{
			get{return this._TXT_4thCol;}
			set{this._TXT_4thCol = value;}
		}

		public string PluginLanguage
		{
			get{return this._pluginlanguage;}
			set{this._pluginlanguage = value;}
		}
		
		/// <summary>
		/// Declared with the other fields as a plain flag that starts false, and exposed here after
		/// the language setting without any link to it.
		/// </summary>
		public bool CompactMode
		{
			get{return this._compactmode;}
			set{this._compactmode = value;}
		}

		#endregion
	}
}
