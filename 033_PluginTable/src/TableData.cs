/*
 * Holds the settings of one table as a flat set of strings, integers and flags, each with a
 * default from its field initializer and exposed through a plain get/set property. No property
 * checks or adjusts what it is given, so ranges and consistency between related values are left to
 * the callers. Clone gives a copy that can be edited without touching the source.
 */
namespace Plugin.Table
{
	public class TableData
	{
		/// <summary>
		/// String fields start as empty strings rather than null, so a fresh instance can be read
		/// without null checks until a setter assigns null.
		/// </summary>
		private string _tableasimage = "";
		private string _celldata = "";
		private string _styledata = "";
		private string _unsticky = "";
		private int _tableminwidth = 600;
		private bool _horscroll = false;
		/// <summary>
		/// Columns defaults to 4, matching the 4 in _coldata and the four entries of _columnsizes;
		/// setting any one of them leaves the others unchanged.
		/// </summary>
		private int _columns = 4;
		/// <summary>
		/// The integer mode fields hold plain codes, and their setters accept any int, including
		/// negative values.
		/// </summary>
		private int _cssmode = 1;
		private int _lasttab = 0;
		private bool _SuppressEmptyCells = false;
		private bool _columnheader = false;
		private bool _rowheader = false;
		private bool _usehoralign4allrows = false;
		private int _rows = 3;
		private int _columnmode = 0;
		private int _tablealign = 1;
		private int _tablewidthmode = 0;
		private string _caption = "";
		private int _captionmode = 0;
		private bool _alternatingbackground = true;
		private string _decoMode = "none";
		private string _stylemode = "tbl.ini";
		private int _tablewidthpercent = 100;
		private int _imgmaxwidth = 200;
		private int _tablewidthpixel = 400;
		private int _coldata = 4;
		/// <summary>
		/// Four pipe-separated entries of 25 sum to 100. The string is stored as given and is never
		/// split or counted here.
		/// </summary>
		private string _columnsizes = "25|25|25|25";

		public string TableAsImage
		{
			get{
				return _tableasimage;
			}
			set{
				_tableasimage = value;
			}
		}
		public string CellData
		{
			get{
				return _celldata;
			}
			set{
				_celldata = value;
			}
		}

		public string StyleData
		{
			get{
				return _styledata;
			}
			set{
				_styledata = value;
			}
		}

		public string UnSticky
		{
			get{
				return _unsticky;
			}
			set{
				_unsticky = value;
			}
		}

		public int TableMinWidth
		{
			get{
				return _tableminwidth;
			}
			set{
				_tableminwidth = value;
			}
		}

		public bool HorScroll
		{
			get{
				return _horscroll;
			}
			set{
				_horscroll = value;
			}
		}

		public int Columns
		{
			get{
				return _columns;
			}
			set{
				_columns = value;
			}
		}

		public int CssMode
		{
			get{
				return _cssmode;
			}
			set{
				_cssmode = value;
			}
		}

		public int LastTab
		{
			get{
				return _lasttab;
			}
			set{
				_lasttab = value;
			}
		}

		public bool SuppressEmptyCells
		{
			get{
				return _SuppressEmptyCells;
			}
			set{
				_SuppressEmptyCells = value;
			}
		}

		public bool ColumnHeader
		{
			get{
				return _columnheader;
			}
			set{
				_columnheader = value;
			}
		}

		public bool RowHeader
		{
			get{
				return _rowheader;
			}
			set{
				_rowheader = value;
			}
		}

		public bool UseHorAlign4allRows
		{
			get{
				return _usehoralign4allrows;
			}
			set{
				_usehoralign4allrows = value;
			}
		}

		public int Rows
		{
			get{
				return _rows;
			}
			set{
				_rows = value;
			}
		}

		public int ColumnMode
		{
			get{
				return _columnmode;
			}
			set{
				_columnmode = value;
			}
		}

		public int TableAlign
		{
			get{
				return _tablealign;
			}
			set{
				_tablealign = value;
			}
		}

		public int TableWidthMode
		{
			get{
				return _tablewidthmode;
			}
			set{
				_tablewidthmode = value;
			}
		}

		public string Caption
		{
			get{
				return _caption;
			}
			set{
				_caption = value;
			}
		}

		public int CaptionMode
		{
			get{
				return _captionmode;
			}
			set{
				_captionmode = value;
			}
		}

		public bool AlternatingBackground
		{
			get{
				return _alternatingbackground;
			}
			set{
				_alternatingbackground = value;
			}
		}

		public string DecoMode
		{
			get{
				return _decoMode;
			}
			set{
				_decoMode = value;
			}
		}

		public string StyleMode
		{
			get{
				return _stylemode;
			}
			set{
				_stylemode = value;
			}
		}

		public int TableWidthPercent
		{
			get{
				return _tablewidthpercent;
			}
			set{
				_tablewidthpercent = value;
			}
		}

		public int ImgMaxWidth
		{
			get{
				return _imgmaxwidth;
			}
			set{
				_imgmaxwidth = value;
			}
		}

		public int TableWidthPixel
		{
			get{
				return _tablewidthpixel;
			}
			set{
				_tablewidthpixel = value;
			}
		}

		public int ColData
		{
			get{
				return _coldata;
			}
			set{
				_coldata = value;
			}
		}
		public string ColumnSizes
		{
			get{
				return _columnsizes;
			}
			set{
				_columnsizes = value;
			}
		}

		/// <summary>
		/// The body is empty because every default comes from the field initializers, which run
		/// before it.
		/// </summary>
		public TableData()
		{
		}
		/// <summary>
		/// MemberwiseClone copies every field. Each field is an int, bool or immutable string, so
		/// setting a property on either copy never changes the other.
		/// </summary>
		public TableData Clone()
		{
			return (TableData)MemberwiseClone();
		}
	}
}
