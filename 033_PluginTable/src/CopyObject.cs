/*
 * Holds image link, copy, link, decoration and alignment settings as plain get/set properties with
 * no validation.
 */
namespace Plugin.Table
{
	public class CopyObject
	{
		private string _imagelink = "";
		private int _copymode = 0;
		private int _linkmode = 0;
		/// <summary>
		/// Starts as the string none rather than empty, unlike the image link field.
		/// </summary>
		private string _decoMode = "none";
		private int _verticalalign = 0;
		private int _horizonalalign = 0;

		public string ImageLink{get{return _imagelink;}set{_imagelink=value;}}
		public int CopyMode{get{return _copymode;}set{_copymode=value;}}
		public int LinkMode{get{return _linkmode;}set{_linkmode=value;}}
		public string DecoMode{get{return _decoMode;}set{_decoMode=value;}}
		public int VerticalAlign{get{return _verticalalign;}set{_verticalalign=value;}}
		public int HorizonalAlign{get{return _horizonalalign;}set{_horizonalalign=value;}}

		public CopyObject()
		{
		}
	}
}
