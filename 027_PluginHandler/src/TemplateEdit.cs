/*
 * Opens the plugin editor for one template and stores the values it returns in a per-project save
 * file. The caller fills ProjectPath, Template, SubTemplate, the language files, the four paths,
 * PageStructure and DesignStructure, which must hold an entry for Template, then calls DesignEdit.
 * DesignEdit picks the template folder, or a substyle folder that has its own editor.ini, and
 * loads any values saved earlier. It then runs PluginEditor modally with the working directory set
 * to that folder, and on "ok" rewrites the save file from the editor's Result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PluginEditorI;
using Structures;

namespace PluginHandler
{
	public class TemplateEdit
	{
		private string _projectpath = string.Empty;
		public string ProjectPath
		{
			get
			{
				return _projectpath;
			}
			set
			{
				_projectpath = value;
			}
		}


        /// <summary>
        /// Static, so a structure set through any instance is the one every instance uses; the same
        /// holds for DesignStructure.
        /// </summary>
        private static Dictionary<string, Pages.Page> _pagestructure = new Dictionary<string, Pages.Page>();
        public Dictionary<string, Pages.Page> PageStructure
        {
            set
            {
                _pagestructure = value;
            }
        }

		private string _template = "Basic";
		public string Template
		{
			get
			{
				return _template;
			}
			set
			{
				_template = value;
			}
		}
		
		private string _subtemplate = string.Empty;
		public string SubTemplate
		{
			get
			{
				return _subtemplate;
			}
			set
			{
				_subtemplate = value;
			}
		}
		
		private string _langeditorfile = string.Empty;
		public string LangEditorFile
		{
			get
			{
				return _langeditorfile;
			}
			set
			{
				_langeditorfile = value;
			}
		}
		
		private string _langfile = string.Empty;
		public string LangFile
		{
			get
			{
				return _langfile;
			}
			set
			{
				_langfile = value;
			}
		}
		
		private static Dictionary<string, Pages.Designs> _designstructure = new Dictionary<string, Pages.Designs>();
		public Dictionary<string, Pages.Designs> DesignStructure
		{
			get
			{
				return _designstructure;
			}
			set
			{
				_designstructure = value;
			}
		}

        private string _path2Images = "";
        public string Path2Images
        {
            get
            {
                return _path2Images;
            }
            set
            {
                _path2Images = value;
            }
        }

        private string _path2paragraphs = "";
        public string Path2Paragraphs
        {
            get
            {
                return _path2paragraphs;
            }
            set
            {
                _path2paragraphs = value;
            }
        }

        private string _path2temp = "";
        public string Path2Temp
        {
            get
            {
                return _path2temp;
            }
            set
            {
                _path2temp = value;
            }
        }

        private string _path2downloads = "";
        public string Path2Downloads
        {
            get
            {
                return _path2downloads;
            }
            set
            {
                _path2downloads = value;
            }
        }

		public bool DesignEdit()
		{
			Hashtable _ht = new Hashtable();
			bool _ret=false;
			
			// For Template "Basic", SubTemplate "Blue" and Version "2" this gives
			// ProjectPath\template_save\BasicBlue2.ini and
			// ProjectPath\..\..\plugin-presets\Basic2.pre; a Template missing from DesignStructure
			// throws KeyNotFoundException.
			string _prjini = _projectpath + "\\template_save\\" +_template +_subtemplate+ _designstructure[_template].Version + ".ini";
			string _presets=_projectpath + "\\..\\..\\plugin-presets\\"+_template+ _designstructure[_template].Version+".pre";
			
			if (!Directory.Exists(_projectpath + "\\template_save"))
				Directory.CreateDirectory(_projectpath + "\\template_save");
			
			string _path= _designstructure[_template].Path2Template;
			if (File.Exists(_designstructure[_template].Path2Template+ "\\substyles\\"+ _subtemplate +"\\editor.ini"))
			{
				_path= _designstructure[_template].Path2Template+ "\\substyles\\"+ _subtemplate;
			}
			string _settingfile=_path +"\\editor.ini";
			// Without an editor.ini nothing is shown and false is returned.
			if (File.Exists(_settingfile))
			{
				_ht.Clear();
				string _dir="";
				string _temp="";
				string _content="";
				
				_dir=Directory.GetCurrentDirectory();
				
				if (File.Exists(_prjini))
				{
					FileStream fs=new FileStream(_prjini,FileMode.Open,FileAccess.Read);
					StreamReader sr=new StreamReader(fs);
					while (!sr.EndOfStream)
					{
						_temp=sr.ReadLine();
						// Lines without '=' are skipped; pieces after the first '=' are joined
						// again, so "a=b=c" gives key "a" and value "b=c". Keys are not trimmed,
						// and a key that repeats makes Hashtable.Add throw.
						if (_temp.Contains("="))
						{
							string[] _items=_temp.Split('=');
						    _content=_items[1];
							if (_items.Length>2)
							{
							    _content="";
								for(int i=1;i<_items.Length;++i)
								{
									_content+=_items[i] +"=";
								}
								_content=_content.Remove(_content.Length-1);
							}
							
							_ht.Add(_items[0],_content);
						}
					}
					sr.Close();
					sr.Dispose();
				}
				
				// The editor runs with the chosen template folder as working directory; the
				// previous one is restored once the dialog closes.
				Directory.SetCurrentDirectory(_path);
				PluginEditor _editor=new PluginEditor();
				_editor.LangFile=_langeditorfile;
				_editor.ToolLang=_langfile;
				_editor.PresetFile=_presets;
				_editor.SubStyle =_subtemplate;
                _editor.PlugLang = _designstructure[_template].Language;
                // The language sub-path is set only when the chosen folder is a substyle folder.
                if (_path.Contains("substyle")) _editor.LangSubPath = "\\..\\..\\..\\languages\\";
                else _editor.LangSubPath = "";
                _editor.Path2Downloads = _path2downloads;
                _editor.Path2Images = _path2Images;
                _editor.Path2Temp = _path2temp;
                _editor.Path2Paragraphs = _path2paragraphs;
				_editor.PlugPath=_path + "\\languages\\";
				// PlugId is the presets file name only, for example "Basic2.pre".
				FileInfo __info=new FileInfo(_presets);
				_editor.PlugId=__info.Name;
				_editor.PageStructure=_pagestructure;
				_editor.SetFile=_settingfile;
				_editor.Result=_ht;
				_editor.ShowDialog();
				
				Directory.SetCurrentDirectory(_dir);
				// On "ok" the save file is deleted and written again as key=value lines in the
				// Hashtable's own order; any other result leaves it as it was and false is
				// returned.
				if (_editor.Ret=="ok")
				{
					if (File.Exists(_prjini))  File.Delete(_prjini);
					_ht=_editor.Result;
					ICollection _keys=_ht.Keys;
					StreamWriter _outfile=new StreamWriter(_prjini);
					foreach(string _key in _keys)
					{
						_outfile.WriteLine(_key+"="+_ht[_key]);
					}
					_outfile.Close();
					_outfile.Dispose();
					_ret=true;
				}
				_ht.Clear();
				_editor.Dispose();
			}
			return _ret;
		}
	}
}
