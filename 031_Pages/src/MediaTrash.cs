/*
 * Holds ten string values as get/set properties, each passing straight through to its own private
 * field; nothing here checks or converts them, so their meaning and format come from the calling
 * code.
 */
using System;

namespace Pages {
	public class MediaTrash {
		/// <summary>
		/// Every field starts as String.Empty, so a new instance returns empty strings, not null,
		/// until a setter runs; any setter can still store null.
		/// </summary>
		private string _filename = String.Empty;
		private string _orgfilename = String.Empty;
		private string _orgid = String.Empty;
		private string _mediatype = String.Empty;
		private string _importmode = String.Empty;
		private string _source = String.Empty;
		private string _cat = String.Empty;
		private string _deltime = String.Empty;
		private string _imptime = String.Empty;
		private string _project = String.Empty;

		public string FileName {
			get {
				return _filename;
			}
			set {
				_filename = value;
			}
		}
		public string OrgFileName {
			get {
				return _orgfilename;
			}
			set {
				_orgfilename = value;
			}
		}
		public string OrgID {
			get {
				return _orgid;
			}
			set {
				_orgid = value;
			}
		}
		public string MediaType {
			get {
				return _mediatype;
			}
			set {
				_mediatype = value;
			}
		}
		public string ImportMode {
			get {
				return _importmode;
			}
			set {
				_importmode = value;
			}
		}
		public string Source {
			get {
				return _source;
			}
			set {
				_source = value;
			}
		}
		public string Cat {
			get {
				return _cat;
			}
			set {
				_cat = value;
			}
		}
		/// <summary>
		/// DelTime and ImpTime are plain strings, so no date parsing or checking happens here.
		/// </summary>
		public string DelTime {
			get {
				return _deltime;
			}
			set {
				_deltime = value;
			}
		}
		public string ImpTime {
			get {
				return _imptime;
			}
			set {
				_imptime = value;
			}
		}
		public string Project {
			get {
				return _project;
			}
			set {
				_project = value;
			}
		}
	}
}
