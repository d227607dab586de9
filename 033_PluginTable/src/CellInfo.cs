/*
 * Holds one cell's image file path, which starts as an empty string.
 */
using System.Windows.Forms;
using Plugin.Table;

namespace Plugin.Table
{
	public class CellInfo
	{
		public string ImageFile
		{
			// Stores any value as given, including null, without checking it.
			set{_imagefile = value;}
			get{return _imagefile;}
		}
		private string _imagefile = "";

		public CellInfo()
		{
			
		}
	}
}
