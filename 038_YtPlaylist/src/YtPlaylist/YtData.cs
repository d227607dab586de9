/*
 * Holds the playlist's player, layout and colour settings as plain fields behind public get/set
 * properties, with defaults set by the field initializers when an instance is made. Each property
 * reads and writes only its own backing field, so there is no validation, no derived value and no
 * order in which values must be set. A new instance, for example, has AllowFullScreen true,
 * ShowThumbs, AllowRelated and ExtPolicy false, and every int setting at 0 except Pixel.
 */
using PluginIF;

namespace YtPlaylist {
  public class YtData {
    /// <summary>
    /// ModulData and VideoItems start as empty strings rather than null, so a fresh instance can be
    /// read without null checks, though the setters accept null afterwards.
    /// </summary>
    private string _moduldata         = "";
    private string _videoitems        = "";

    private int _playerformat         = 0;
    private bool _showthumbs          = false;
    private bool _allowrelated        = false;
    private bool _allowfullscreen     = true;
    private bool _extpolicy           = false;
    private int _playerstyle          = 0;
    private int _pluginstyle          = 0;
    /// <summary>
    /// Pixel defaults to 500 and, like the other int settings, accepts any value, zero or negative
    /// included, since no setter checks ranges.
    /// </summary>
    private int _pixel                = 500; 
    private int _align                = 0;
    private int _autowidth            = 0;


    /// <summary>
    /// Colour defaults are hex strings with a leading #; the setters store whatever string is
    /// assigned, so that format is not enforced.
    /// </summary>
    private string _userbgcolor       = "#555555";
    private string _useritembg        = "#888888";
    private string _useritemcolor     = "#FFFFFF";
    private string _useritemcbg       = "#FEFFC6";
    private string _useritemccolor    = "#333333";
    private string _trackbar          = "#cccccc";
    private string _trackthumb        = "#999999";
    private string _trackthumbhover   = "#333333";

    private string _shadowlt          = "#999999";
    private string _shadowbr          = "#333333";

    public string ModulData {
      get { return _moduldata; }
      set { _moduldata = value; }
    }

    /// <summary>
    /// Browsable(false) keeps VideoItems out of a PropertyGrid bound to this object, while the
    /// other properties remain listed there.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string VideoItems {
      get { return _videoitems; }
      set { _videoitems = value; }
    }

    public int PlayerFormat {
      get { return _playerformat; }
      set { _playerformat = value; }
    }

    public bool ShowThumbs {
      get { return _showthumbs; }
      set { _showthumbs = value; }
    }


    public bool AllowRelated {
      get { return _allowrelated; }
      set { _allowrelated = value; }
    }

    public bool AllowFullScreen {
      get { return _allowfullscreen; }
      set { _allowfullscreen = value; }
    }

    public bool ExtPolicy {
      get { return _extpolicy; } 
      set { _extpolicy = value; }
    }


    public int PlayerStyle {
      get { return _playerstyle; }
      set { _playerstyle = value; }
    }

    public int PluginStyle {
      get { return _pluginstyle; }
      set { _pluginstyle = value; }
    }

    public int Pixel {
      get { return _pixel; }
      set { _pixel = value; }
    }

    public int Align {
      get { return _align; }
      set { _align = value; }
    }

    public int AutoWidth {
      get { return _autowidth; }
      set { _autowidth = value; }
    }

    public string UserBgColor {
      get { return _userbgcolor; }
      set { _userbgcolor = value; }
    }

    public string UserItemBg {
      get { return _useritembg; }
      set { _useritembg = value; }
    }

    public string UserItemColor {
      get { return _useritemcolor; }
      set { _useritemcolor = value; }
    }

    public string UserItemCBg {
      get { return _useritemcbg; }
      set { _useritemcbg = value; }
    }
    public string UserItemCColor {
      get { return _useritemccolor; }
      set { _useritemccolor = value; }
    }
    public string TrackBar {
      get { return _trackbar; }
      set { _trackbar = value; }
    }

    public string TrackThumb {
      get { return _trackthumb; }
      set { _trackthumb = value; }
    }

    public string TrackThumbHover {
      get { return _trackthumbhover; }
      set { _trackthumbhover = value; }
    }

    public string ShadowLT {
      get { return _shadowlt; }
      set { _shadowlt = value; }
    }

    public string ShadowBR {
      get { return _shadowbr; }
      set { _shadowbr = value; }
    }

  }
}
