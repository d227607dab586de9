/*
 * Holds the settings for one image item: crop state and rectangle, zoom, visibility, size, image
 * file paths, link and alt text, each with a default value. The properties only read and write
 * their fields, and Clone copies the whole item.
 */
namespace LightBox {
	public class Itemdata {
		private bool _cropactive = false;
		public bool CropActive {
			get{ return _cropactive; }
			set{ _cropactive = value; }
		}
		
		/// <summary>
		/// The crop rectangle starts at origin 0,0 with width and height 100, and no setter checks
		/// these values against Width, Height or each other.
		/// </summary>
		private int _cropx = 0;
		public int CropX {
			get{ return _cropx; }
			set{ _cropx = value; }
		}
		
		private string _crformat = "free";
		public string CrFormat {
			get{ return _crformat; }
			set{ _crformat = value; }
		}
		
		private int _cropy = 0;
		public int CropY {
			get{ return _cropy; }
			set{ _cropy = value; }
		}
		
		private int _cropw = 100;
		public int CropW {
			get{ return _cropw; }
			set{ _cropw = value; }
		}
		
		private int _croph = 100;
		public int CropH {
			get{ return _croph; }
			set{ _croph = value; }
		}
		
		private int _zoom = 100;
		public int Zoom {
			get{ return _zoom; }
			set{ _zoom = value; }
		}
		
		private bool _visible = true;
		public bool Visible {
			get{ return _visible; }
			set{ _visible = value; }
		}
		
		/// <summary>
		/// Width and Height start at 1 rather than 0, but callers may still assign zero or negative
		/// values.
		/// </summary>
		private int _width = 1;
		public int Width {
			get{ return _width; }
			set{ _width = value; }
		}
		
		private int _height = 1;
		public int Height {
			get{ return _height; }
			set{ _height = value; }
		}
		
		private string _tmpimagefile = "";
		public string TmpImageFile {
			get{ return _tmpimagefile; }
			set{ _tmpimagefile = value; }
		}
		
		private string _imagefile = "";
		public string ImageFile {
			get{ return _imagefile; }
			set{ _imagefile = value; }
		}
		
		private string _link = "";
		public string Link {
			get{ return _link; }
			set{ _link = value; }
		}
		
		private string _altText = "Image";
		public string AltText {
			get{ return _altText; }
			set{ _altText = value; }
		}
		
		public Itemdata() {
		}
		
		/// <summary>
		/// MemberwiseClone makes a shallow copy. Every field is a bool, int or string, so changing
		/// a property on the copy leaves the original unchanged.
		/// </summary>
		public Itemdata Clone() {
			return (Itemdata)this.MemberwiseClone();
		}		
	}
}
