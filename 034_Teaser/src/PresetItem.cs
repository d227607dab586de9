/*
 * Pairs a BoxItem of display settings with an id, a hash string, a caption and a description in
 * one serializable record.
 */
namespace Teaser
{
	using System;
	
	[Serializable]
	public class PresetItem
	{
		/// <summary>
		/// Starts as a fresh BoxItem with its defaults, so BoxData is never null unless a caller
		/// sets it to null.
		/// </summary>
		private BoxItem _boxdata = new BoxItem();
		/// <summary>
		/// The text fields start as String.Empty, not null.
		/// </summary>
		private string _id = String.Empty;
		private string _presethash= String.Empty;
		private string _caption = String.Empty;
		private string _description = String.Empty;
		#region Properties and Setter and Getter
		public BoxItem BoxData
		{
			get { return _boxdata; }
			set { _boxdata = value; }
		}
		public string ID
		{
			get{ return _id;  }
			set{ _id = value;  }
		}
		public string PresetHash
		{
			get{ return _presethash;  }
			set{ _presethash = value;  }
		}
		public string Caption
		{
			get{ return _caption;  }
			set{ _caption = value;  }
		}
		public string Description
		{
			get{ return _description;  }
			set{ _description = value;  }
		}
		#endregion Properties and Setter and Getter
	}
}
