/*
 * Holds an item's X and Y position, text, HTML text, plugin identifier and parameter, plus image,
 * link, mode, alignment and decoration settings, all as unchecked get/set properties that Clone
 * copies.
 */
namespace Plugin.Table
{
	public class TableObject
	{
		private string _imagefile = "";
		private string _imagelink = "";
		private int _linkmode = 0;
		/// <summary>
		/// Mode alone defaults to 1; each other int field starts at zero.
		/// </summary>
		private int _mode = 1;
		private int _verticalalign = 0;
		private int _horizonalalign = 0;
		private string _decoMode = "none";

		private int _x = 0;
		private int _y = 0;
		private string _text = "";
		private string _pluginid = "";
		private string _pluginparameter = "";
		private string _htmltext = "";

		public string ImageFile{get{return _imagefile;}set{_imagefile=value;}}
		public string ImageLink{get{return _imagelink;}set{_imagelink=value;}}
		public int LinkMode{get{return _linkmode;}set{_linkmode=value;}}
		public int Mode{get{return _mode;}set{_mode=value;}}
		public int VerticalAlign{get{return _verticalalign;}set{_verticalalign=value;}}
		public int HorizonalAlign{get{return _horizonalalign;}set{_horizonalalign=value;}}
		public string DecoMode{get{return _decoMode;}set{_decoMode=value;}}
		
		public int X{get{return _x;}set{_x=value;}}
		public int Y{get{return _y;}set{_y=value;}}
		public string Text{get{return _text;}set{_text=value;}}
		public string PluginID{get{return _pluginid;}set{_pluginid=value;}}
		public string PluginParameter{get{return _pluginparameter;}set{_pluginparameter=value;}}
		public string HtmlText{get{return _htmltext;}set{_htmltext=value;}}

		public TableObject()
		{
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, and since every field is an int or an immutable
		/// string, setting the copy's properties leaves the original untouched.
		/// </summary>
		public TableObject Clone()
		{
			return (TableObject)this.MemberwiseClone();
		}
	}
}
