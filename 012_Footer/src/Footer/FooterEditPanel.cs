/*
 * Runs a column-based layout editor: each column is a DimGray Panel kept in ColSelector, and each
 * module in it is a bordered label tied to one cell of the 6×200 myMods grid. Every label is named
 * "column|row", and nearly every handler parses that name to find its grid cell. PanelInit loads
 * the grid from the PHP-serialized CellData, builds the panels from the '|'-separated percentage
 * widths and adds one label per active module; GetCellData serializes the active cells back. Drops
 * move a module by marking the source Deleted, inserting at the target, compacting with
 * ReIndexColumn and rebuilding through PanelUpdate. Edit, delete and visibility requests go to the
 * host through ActionRequest, while alignment changes are written straight into the grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PluginIF;

namespace Footer
{
    public partial class FooterEditPanel : UserControl
    {
        #region privat properties
        /// <summary>
        /// Starting column count; PanelInit replaces it with the number of entries in
        /// _columnwidthes. ColSelector and myMods have 6 column slots, so no more than 6 columns
        /// can be laid out.
        /// </summary>
        private int _columns = 4;
        /// <summary>
        /// Percentage width for each column, separated by '|'. Each entry is parsed with
        /// Convert.ToInt16 and applied to the control width minus 24. With Width 934 that leaves
        /// 910, so an entry of 25 gives 910*25/100 = 227 pixels.
        /// </summary>
        private string _columnwidthes = "25|25|25|25";
        /// <summary>
        /// PHP-serialized grid contents. PanelInit reads it, and GetCellData overwrites it with the
        /// current grid.
        /// </summary>
        private string _celldata = "";
        private LangCtrl.LangCtrl _lg;
        private PluginData _data = null;
        /// <summary>
        /// Column that Add and Insert write into and that SelectPanel shows highlighted. A value of
        /// -1 means no column is highlighted, so SelectPanel has nothing to reset.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// Column panels indexed by column number. Each panel's Name is that number as text, so
        /// Controls.Find and pan_Click can map between panel and index.
        /// </summary>
        private Panel[] ColSelector = new Panel[6];
        /// <summary>
        /// Module grid indexed [column, row]. A cell counts as occupied when Active is true. Rows
        /// are expected to be filled from 0 upward, because getNewIndex and the label-building
        /// loops stop at the first inactive row.
        /// </summary>
        private ModulProperties[,] myMods = new ModulProperties[6, 200];
        /// <summary>
        /// Module label highlighted LightBlue, or null when only a column is selected. Its
        /// "column|row" Name is what the menu, alignment, drag and action handlers use to find the
        /// grid cell they act on.
        /// </summary>
        private Label currentSelected = null;
        /// <summary>
        /// Column and y offset where the last drag insertion marker was drawn, so later drag events
        /// can paint over it in the panel's BackColor before drawing a new one.
        /// </summary>
        private int HandleLastPanel = 0;
        private int HandleLastoffset = 0;
        /// <summary>
        /// Row index that the next label drop inserts at, set by the drag-over handlers.
        /// </summary>
        private int HandleLastIndex = 0;
        /// <summary>
        /// Colour of the insertion line and its two arrow triangles while dragging.
        /// </summary>
        private Color DragLine = Color.White;
        /// <summary>
        /// Height given to every column panel. It is reset to the control height and grows to a
        /// label's Top + 50 when that exceeds the control height, so AutoScroll can reach the
        /// lowest rows.
        /// </summary>
        private int PanelHeight = 0;
        private string PictureName = "";
        /// <summary>
        /// When true, the next label built by Add becomes the selected one. PanelInit sets it back
        /// to true before loading the labels.
        /// </summary>
        private bool FirstLabel = true ;
        /// <summary>
        /// ColumnWidthes split on '|'; refreshed on each PanelInit and PanelUpdate.
        /// </summary>
        private string[] Widthes;
        #endregion

        #region components
        #endregion

        #region public properties
        /// <summary>
        /// Language controller whose GetMessages translates captions, description words and menu
        /// texts. It must be set before PanelInit or any call that builds label text.
        /// </summary>
        public LangCtrl.LangCtrl Lg
        {
            set
            {
                _lg = value;
            }
            get
            {
                return _lg;
            }
        }

        /// <summary>
        /// Setting this does not rebuild anything. The next PanelInit replaces the value with the
        /// number of ColumnWidthes entries.
        /// </summary>
        public int Columns
        {
            set
            {
                _columns = value;
            }
            get
            {
                return _columns;
            }
        }

        /// <summary>
        /// Only read when PanelInit or PanelUpdate next builds the panels.
        /// </summary>
        public string ColumnWidthes
        {
            set
            {
                _columnwidthes = value;
            }
            get
            {
                return _columnwidthes;
            }
        }

        public PluginData Data
        {
            set
            {
                _data = value;
            }
            get
            {
                return _data;
            }
        }

        /// <summary>
        /// Set before PanelInit to load a saved layout. The getter returns the last value set or
        /// serialized, not the live grid; call GetCellData to get the current state.
        /// </summary>
        public string CellData
        {
            set
            {
                _celldata = value;
            }
            get
            {
                return _celldata;
            }
        }
        #endregion

        #region Events
        //-----------------------------------
        public delegate void ColumnChangedHandler(object sender, int e);
        /// <summary>
        /// Raised with the column index when the selection moves to a column: panel click, label
        /// mouse-down, align icon click, and after a drop.
        /// </summary>
        public event ColumnChangedHandler ColumnChanged;
        //-----------------------------------
        public delegate void ModulChangedHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Raised after a label becomes selected by mouse-down, and after a drop when the moved
        /// label is found again.
        /// </summary>
        public event ModulChangedHandler ModulChanged;
        //-----------------------------------
        public delegate void ActionRequestHandler(object sender, ActionEventArgs e);
        /// <summary>
        /// Carries edit, delete and visibility requests with the selected cell's coordinates and a
        /// clone of its data. The grid itself is not changed when it is raised.
        /// </summary>
        public event ActionRequestHandler ActionRequest;
        //-----------------------------------
        #endregion

        #region methodes
        public FooterEditPanel()
        {
            // Only the context menus and image lists exist after this call; column panels and
            // labels are created by PanelInit.
            InitializeComponent();
        }

        /// <summary>
        /// Flattens every active cell into a Hashtable keyed "0", "1", … in column-then-row order.
        /// Each value is a Hashtable of module fields plus X (column) and Y (row), which PanelInit
        /// uses to put each entry back in place. For example, active cells at [0,0] and [1,0] give
        /// key "0" with X=0,Y=0 and key "1" with X=1,Y=0. Image and ImgIndex are not stored; Add
        /// rebuilds them from Type when loading.
        /// </summary>
        private Hashtable ObjectToHashTable()
        {
            Hashtable ht = new Hashtable();
            int cnt = 0;
            for (int x = 0; x < 6; x++)
            {
                // Only rows 0 to 189 of each of the 6 columns are visited.
                for (int y = 0; y < 190; y++)
                {
                    // Inactive cells are skipped and cnt only advances for written entries, so the
                    // keys stay consecutive.
                    if (!myMods[x, y].Active) continue;
                    Hashtable h = new Hashtable();
                    h.Add("Active", myMods[x, y].Active);
                    h.Add("Caption", myMods[x, y].Caption);
                    h.Add("Description", myMods[x, y].Description);
                    h.Add("Index", myMods[x, y].Index);
                    h.Add("Instance", myMods[x, y].Instance);
                    h.Add("Data", myMods[x, y].Data);
                    h.Add("Type", myMods[x, y].Type);
                    h.Add("PluginID", myMods[x, y].PluginID);
                    h.Add("PluginPath", myMods[x, y].PluginPath);
                    h.Add("Align", myMods[x, y].Align);
                    h.Add("Enabled", myMods[x, y].Enabled);
                    h.Add("Visible", myMods[x, y].Visible);
                    h.Add("DataFile", myMods[x, y].DataFile);
                    h.Add("X", x);
                    h.Add("Y", y);
                    ht.Add(cnt.ToString(), h);
                    cnt++;
                }// for y
            }// for x
            return ht;
        }

        /// <summary>
        /// Serializes the live grid, caches the result in _celldata so the CellData getter matches,
        /// and returns it.
        /// </summary>
        public string GetCellData()
        {
            SentraComponents.PHPserializer s = new SentraComponents.PHPserializer();
            Hashtable languages = ObjectToHashTable();
            _celldata = s.Serialize(languages);
            return _celldata;
        }

        /// <summary>
        /// Searches each column's rows for a cell whose DataFile equals datafile. The break only
        /// leaves the row loop, so a match in a later column replaces one found earlier. The
        /// matching label is found by the name built from the cell's Column and Index and painted
        /// Tomato. When nothing matches, nothing changes.
        /// </summary>
        public void SetError(string datafile)
        {
            string currentlabel = "";
            for (int cols = 0; cols < _columns; cols++)
            {
                for (int n = 0; n < 190; n++)
                {
                    if (myMods[cols,n].DataFile == datafile)
                    {
                         currentlabel = myMods[cols, n].Column.ToString() + "|" + myMods[cols, n].Index.ToString();
                         break;
                    }
                }// for n

            }// for columns

            if (currentlabel!="")
            {
                // The search covers nested controls because labels sit inside the column panels,
                // not directly in this control.
                Control[] con = this.Controls.Find(currentlabel, true);
                if (con.Length > 0)
                {
                    con[0].BackColor = Color.Tomato;
                }
            }
        }// func

        /// <summary>
        /// Returns the grid cell itself, not a clone, so changes the caller makes to it go straight
        /// into the grid. Returns null when no module is selected. The first part of the label name
        /// is the column index and the second part is the row.
        /// </summary>
        public ModulProperties GetSelectedModul()
        {
            if (currentSelected == null) return null;

            string[] label;
            label = currentSelected.Name.Split('|');
            int ycord = Convert.ToInt16(label[0]);
            int xcord = Convert.ToInt16(label[1]);

            return myMods[ycord, xcord];
        }

        /// <summary>
        /// Resets the previous column to DimGray, paints column index Gray and clears the module
        /// selection. Only direct children are searched, which is where the column panels live.
        /// Index must name an existing panel, since c[0] is read without checking the result
        /// length.
        /// </summary>
        public void SelectPanel(int index)
        {
            if (selectedIndex > -1)
            {
                Control[] con = this.Controls.Find(selectedIndex.ToString(), false);
                con[0].BackColor = Color.DimGray;
            }
            Control[] c = this.Controls.Find(index.ToString(), false);
            c[0].BackColor = Color.Gray;
            selectedIndex = index;
            if (currentSelected != null) currentSelected.BackColor = Color.White;
            currentSelected = null;
        }

        /// <summary>
        /// Removes the direct children named "0" to "5", which are the column panels along with the
        /// labels inside them.
        /// </summary>
        public void RemoveAllPanels()
        {
            for (int x = 0; x < 6 ; x++)
            {
                try
                {
                    this.Controls.RemoveByKey(x.ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Counts consecutive active rows from row 0 in column Index, which gives the first free
        /// row when rows are contiguous. Example: rows 0–2 active and row 3 inactive gives 3. A
        /// column with all 200 rows active gives 200.
        /// </summary>
        private int getNewIndex(int Index)
        {
            int cnt = 0;
            for (int x = 0; x < 200; x++)
            {
                if (myMods[Index, x].Active == false) break;
                cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// Works on selectedIndex, so a real column (not -1) must be selected before Insert calls
        /// it.
        /// </summary>
        private int getNewIndex()
        {
            return this.getNewIndex(selectedIndex);
        }

        /// <summary>
        /// Converts the image to its encoded bytes with ImageConverter and then to Base64. With
        /// iniSave, the '=' padding is replaced by the {{EQUAL}} token, which GetImageFromString
        /// turns back. A null image gives null.
        /// </summary>
        private static string GetStringFromImage(Image image, bool iniSave)
        {
            if (image != null)
            {
                ImageConverter c = new ImageConverter();
                byte[] bitmapData = (byte[])c.ConvertTo(image, typeof(byte[]));
                string unusualCharacters = Convert.ToBase64String(bitmapData, Base64FormattingOptions.None);
                if (iniSave) unusualCharacters = unusualCharacters.Replace("=", "{{EQUAL}}");
                return unusualCharacters;
            }
            else return null;
        }

        /// <summary>
        /// Restores any {{EQUAL}} tokens to '=' and decodes the Base64. Data of 5 bytes or fewer
        /// gives null instead of an image. The input must not be null, since Contains is called on
        /// it first.
        /// </summary>
        private Image GetImageFromString(string base64String)
        {
            if (base64String.Contains("{{EQUAL}}")) base64String = base64String.Replace("{{EQUAL}}", "=");
            byte[] bitmapData = Convert.FromBase64String(base64String);
            if (bitmapData != null && bitmapData.Length > 5)
            {
                ImageConverter ic = new ImageConverter();
                return ic.ConvertFrom(bitmapData) as Image;
            }
            else return null;
        }

        /// <summary>
        /// Splits the trimmed description on single spaces, translates each word and wraps it in
        /// parentheses. The token {{space}} in a translation becomes a space, empty "()" pairs are
        /// removed, and a leading space is added. Example: words translating to "X" and "" build
        /// "(X) () ", which becomes " (X)". d must not be null.
        /// </summary>
        private string FormatDescription(string d)
        {
            string a = d.Trim();
            string[] b = a.Split(' ');
            string s = "";
            for (int n = 0; n < b.Length; n++)
            {
                s  += "(" + _lg.GetMessages(b[n]) + ") ";
            }
            s = s.Replace("{{space}}", " ");
            return " " + s.Replace("()","").Trim();
        }

        /// <summary>
        /// Builds the label for mp at row Index of column selectedIndex and stores a clone of mp
        /// there with Active set; PanelInit uses it while loading. Rows are 28 pixels apart and
        /// labels are 25 high, so row 3 gets Top 88. mp itself also receives Index, Column,
        /// ImgIndex and Image, and the label's Tag refers to mp rather than to the stored clone.
        /// </summary>
        private void Add(ModulProperties mp, int Index)
        {
            // Plugin modules always load with alignment "off".
            if (mp.Type == "Plugin") mp.Align = "off";
            AutoEllipsis.LabelEllipsis l = new AutoEllipsis.LabelEllipsis();
            l.Left = 2;
            l.Width = ColSelector[selectedIndex].Width - 4;
            l.Top = Index * 28 + 4;
            l.AutoSize = false;
            l.BorderStyle = BorderStyle.FixedSingle;
            // The six leading spaces leave room for the icon drawn at the left of the label.
            l.Text = "      " + this.GetName(mp) + FormatDescription(mp.Description);
            l.Tag = mp;
            l.AllowDrop = true;
            l.ContextMenuStrip = contextMenuStrip1;
            l.AutoEllipsis = AutoEllipsis.EllipsisFormat.End;
            // "column|row" name that the other handlers split to find the grid cell.
            l.Name = selectedIndex.ToString() + "|" + Index.ToString();
            l.MouseDown += new MouseEventHandler(l_MouseDown);
            l.DragOver += new DragEventHandler(l_DragOver);
            l.DragDrop += new DragEventHandler(l_DragDrop);

            l.Height = 25;
            l.BackColor = Color.White;
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.ImageAlign = ContentAlignment.MiddleLeft;
            // Highlights the first label built after FirstLabel was set. PanelInit's closing
            // SelectPanel(0) then paints it white again and clears currentSelected.
            if (FirstLabel)
            {
                currentSelected = l;
                l.BackColor = Color.LightBlue;
                FirstLabel = false ;
            }
            // The icon is worked out from Type each time, because serialized data does not include
            // it.
            mp.ImgIndex = this.TypeToIndex(mp.Type);
            mp.Image = GetIcon(mp);
            // Disabled modules get a greyscale icon and grey text; toGrayScale changes the freshly
            // decoded bitmap directly.
            if (!mp.Enabled)
            {
                l.Image = toGrayScale((Bitmap)this.GetImageFromString(mp.Image));
                l.ForeColor = Color.Gray;
            }
            else
            {
                l.Image = GetImageFromString(mp.Image);
                l.ForeColor = Color.Black;
            }
            mp.Index = Index;
            mp.Column = selectedIndex;
            // The grid keeps a clone, so later changes to mp do not reach the stored cell.
            myMods[selectedIndex, Index] = mp.Clone();
            myMods[selectedIndex, Index].Active = true ;
            // Empty, HR and Text modules get no alignment icon.
            if (myMods[selectedIndex, Index].Type != "Empty" && myMods[selectedIndex, Index].Type != "HR" && myMods[selectedIndex, Index].Type != "Text") l.Controls.Add(MakeAlignIcon(myMods[selectedIndex, Index], l) );
            ColSelector[selectedIndex].Controls.Add(l);
            // Example: row 20 has Top 564, so pHeight is 614. With a control height of 363,
            // PanelHeight rises to 614 and AdustAllPanels stretches every column to it.
            int pHeight = l.Top + 50;
            if (pHeight > this.Height)
            {
                if (PanelHeight < pHeight)
                {
                    PanelHeight = pHeight;
                }
            } 

        }

        /// <summary>
        /// Maps a module type to its imageList1 index, matching the key order set in the designer.
        /// Any type not listed falls back to 0.
        /// </summary>
        private int TypeToIndex(string t)
        {
            if (t == "Header") return 1;
            if (t == "HTML") return 2;
            if (t == "Plugin") return 3;
            if (t == "Empty") return 5;
            if (t == "UserLinks") return 6;
            if (t == "Text") return 9;
            if (t == "HR") return 10;
            return 0;
        }

        /// <summary>
        /// Builds a 16×16 icon at the label's right edge. A label 223 wide puts it at Left 205. Its
        /// Name "align" lets the alignment handlers find it with Controls.Find. The image comes
        /// from imageList2 using the same order as the alignment menu; any other Align value leaves
        /// it blank.
        /// </summary>
        private PictureBox MakeAlignIcon(ModulProperties prop, Label l)
        {
            PictureBox p = new PictureBox();
            p.Top = 4;
            p.Width = 16;
            p.Height = 16;
            p.MouseDown += new MouseEventHandler(p_MouseDown);
            p.Left = l.Width - p.Width-2;
            p.Name = "align" ;

            if (prop.Align == "left") p.Image = imageList2.Images[0];
            if (prop.Align == "right") p.Image = imageList2.Images[1];
            if (prop.Align == "center") p.Image = imageList2.Images[2];
            if (prop.Align == "off") p.Image = imageList2.Images[3];

            return p;
        }

        /// <summary>
        /// Clicking an alignment icon first makes its parent label the selection: it selects the
        /// column, raises ColumnChanged and highlights the label. A left click then opens the
        /// alignment menu 15 pixels below the icon. The menu handlers act on currentSelected, so
        /// this selection has to happen first.
        /// </summary>
        private void p_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            
            // With no selection, the parent label becomes selected here. The name check below then
            // finds them equal and is skipped.
            if (currentSelected == null)
            {
                Label l = (Label)p.Parent;
                string s = l.Name;
                string[] label = s.Split('|');
                if (ColumnChanged != null) ColumnChanged(this, Convert.ToInt16(label[0]));
                this.SelectPanel(Convert.ToInt16(label[0]));
                currentSelected = l;
                l.BackColor = Color.LightBlue;
            }
            // Labels are compared by name, which is unique per grid cell.
            if (currentSelected.Name != p.Parent.Name)
            {
                Label l = (Label)p.Parent;
                string s = l.Name;
                string[] label = s.Split('|');
                int ycord = Convert.ToInt16(label[0]);
                int xcord = Convert.ToInt16(label[1]);
                currentSelected.BackColor = Color.White;
                if (ColumnChanged != null) ColumnChanged(this, Convert.ToInt16(label[0]));
                // SelectPanel clears currentSelected, so the label is assigned after it.
                this.SelectPanel(Convert.ToInt16(label[0]));
                currentSelected = l;
                l.BackColor = Color.LightBlue;
            }
            PictureName = p.Name;
            if (e.Button == MouseButtons.Left) contextMenuStrip2.Show(p, new Point(0, 15));
        }

        /// <summary>
        /// Rebuilds mp's icon, sets its Caption from GetName, stores a clone in the selected cell,
        /// and refreshes the label's image and text. A selection must exist. For non-plugin modules
        /// GetIcon uses mp.ImgIndex as given, so that field must already hold the right index.
        /// </summary>
        public void UpdateSelectedModulImage(ModulProperties mp)
        {
            string[] label;
            label = currentSelected.Name.Split('|');
            int y = Convert.ToInt16(label[0]);
            int x = Convert.ToInt16(label[1]);
            mp.Image = this.GetIcon(mp);
            currentSelected.Image = GetImageFromString(mp.Image);
            mp.Caption = GetName(mp) ;
            myMods[y, x] = mp.Clone();
            currentSelected.Text = "      " + _lg.GetMessages(myMods[y, x].Caption) + FormatDescription(myMods[y,x].Description);
        }

        /// <summary>
        /// Replaces the selected cell with a clone of mp and updates only the label text. The icon,
        /// text colour and alignment icon are left as they were. A selection must exist.
        /// </summary>
        public void UpdateSelectedModul(ModulProperties mp)
        {
            string[] label;
            label = currentSelected.Name.Split('|');
            int y = Convert.ToInt16(label[0]);
            int x = Convert.ToInt16(label[1]);
            myMods[y, x] = mp.Clone();
            currentSelected.Text = "      " + _lg.GetMessages(mp.Caption) + FormatDescription(mp.Description);
        }

        /// <summary>
        /// For non-plugin modules, returns the translated caption. For a plugin found in the plugin
        /// registry, translates the registered name using the plugin's own language file under the
        /// "advanced" or "simple" plugin folder, chosen from its Advanced flag. For an unregistered
        /// plugin, returns the stored PluginPath as is.
        /// </summary>
        private string GetName(ModulProperties mp)
        {
            if (mp.Type != "Plugin")
            {
                return _lg.GetMessages(mp.Caption);
            
            }
            else
            {
                if (Pathes.SystemProperties.xPlugins.ContainsKey(mp.PluginID))
                {
                    string Mode = "";
                    if (Pathes.SystemProperties.xPlugins[mp.PluginID].Advanced == "adv")
                    {
                        Mode = "advanced";

                    }
                    else
                    {
                        Mode = "simple";

                    }
                    string ret = Pathes.SystemProperties.xPlugins[mp.PluginID].Name;
               
                    PluginHandler.TranslateLangKeys pl = new PluginHandler.TranslateLangKeys();
                    pl.LangFile = Pathes.SystemPathes.StartPath + "/plugins/" + Mode + "/" + Pathes.SystemProperties.xPlugins[mp.PluginID].Path + "//languages/" + Pathes.SystemProperties.xPlugins[mp.PluginID].PlugLang + ".ini";
                    ret = pl.GetTranslated(ret);
                    return ret;
                }
                else
                {
                    return mp.PluginPath;
                
                }

            }
        }

        /// <summary>
        /// Returns a Base64 icon string, using the {{EQUAL}} form. Non-plugin modules use
        /// imageList1 at ImgIndex. Registered plugins use the shared plugin image list at their
        /// registry ImgIndex. Unregistered plugins get imageList1 entry 4, whose designer key is
        /// pluginerror.png.
        /// </summary>
        private string GetIcon(ModulProperties mp)
        {
            int i;
            if (mp.Type != "Plugin") 
            {
                return GetStringFromImage(imageList1.Images[mp.ImgIndex], true);
            }
            else
            {
                if (Pathes.SystemProperties.xPlugins.ContainsKey(mp.PluginID))
                {
                    i = Pathes.SystemProperties.xPlugins[mp.PluginID].ImgIndex;
                    return GetStringFromImage(Pathes.SystemProperties.xPluginImages.Images[i],true );
                }
                else return GetStringFromImage(imageList1.Images[4], true );
            }
        }

        /// <summary>
        /// Appends mp as the new last row of column selectedIndex, selects the new label and
        /// stretches the panels. Unlike Add, the label is 24 high, is not greyed when disabled, and
        /// its text uses the raw caption. The column must have fewer than 200 active rows, since
        /// the first free row is used as the grid index.
        /// </summary>
        public void Insert(ModulProperties mp)
        {
            if (mp.Type == "Plugin") mp.Align = "off";
            AutoEllipsis.LabelEllipsis l = new AutoEllipsis.LabelEllipsis();
            l.Left = 2;
            // First free row of the selected column, which becomes both the row index and the
            // label position.
            int cnt = this.getNewIndex();
            l.Width = ColSelector[selectedIndex].Width - 4;
            l.Top = cnt * 28 + 4;
            l.AutoSize = false;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.Text = "      " + _lg.GetMessages(mp.Caption) + FormatDescription(mp.Description);
            l.Tag = mp;
            l.AllowDrop = true;
            l.ContextMenuStrip = contextMenuStrip1;
            l.AutoEllipsis = AutoEllipsis.EllipsisFormat.End;
            l.Name = selectedIndex.ToString() + "|" + cnt.ToString();
            l.MouseDown += new MouseEventHandler(l_MouseDown);
            l.DragOver += new DragEventHandler(l_DragOver);
            l.DragDrop += new DragEventHandler(l_DragDrop);

            l.Height = 24;
            l.BackColor = Color.LightBlue;
            l.TextAlign = ContentAlignment.MiddleLeft;
            l.ImageAlign = ContentAlignment.MiddleLeft;
            mp.ImgIndex = this.TypeToIndex(mp.Type);
            mp.Image = GetIcon(mp);
            l.Image = GetImageFromString(mp.Image);
            mp.Index = cnt;
            mp.Column = selectedIndex;
            myMods[selectedIndex, cnt] = mp.Clone();
            myMods[selectedIndex, cnt].Active = true ;
            if (mp.Type != "Empty" && mp.Type != "Text" && mp.Type != "HR") l.Controls.Add(MakeAlignIcon(myMods[selectedIndex, cnt],l ));
            ColSelector[selectedIndex].Controls.Add(l);
            int pHeight = l.Top + 50;
            if (pHeight > this.Height)
            {
                if (PanelHeight < pHeight)
                {
                    PanelHeight = pHeight;
                }
            } 

            // The previous selection goes back to white before the new label takes its place.
            if (currentSelected != null) currentSelected.BackColor = Color.White;
            currentSelected = l;
            this.AdustAllPanels();
        }

        /// <summary>
        /// Stores Columns before initializing. The count actually used is still the number of
        /// ColumnWidthes entries, because PanelInit replaces _columns with it.
        /// </summary>
        public void PanelInit(int Columns)
        {
            _columns = Columns;
            this.PanelInit();
        }

        /// <summary>
        /// Fully rebuilds the editor: translates menu texts, resets every grid cell, loads
        /// CellData, recreates the panels and labels, and selects column 0. Lg, CellData and
        /// ColumnWidthes must be set first, and the control should already have its final size,
        /// since column widths and panel heights come from Width and Height.
        /// </summary>
        public void PanelInit()
        {
            // texte für die kontextmenus
            toolStripMenuItem1.Text = _lg.GetMessages("_align_left");
            toolStripMenuItem2.Text = _lg.GetMessages("_align_right");
            toolStripMenuItem3.Text = _lg.GetMessages("_align_center");
            editToolStripMenuItem.Text = _lg.GetMessages("_edit");
            deleteToolStripMenuItem.Text = _lg.GetMessages("_delete");
            activeToolStripMenuItem.Text = _lg.GetMessages("_visible");
            noalignToolStripMenuItem.Text = _lg.GetMessages("_align_off");
            editToolStripMenuItem.Text = _lg.GetMessages("_edit");
            // Panel height starts at the control height and only grows as labels are added.
            PanelHeight = this.Height;
            // Init
            for (int y = 0; y < 6; y++)
            {
                // Every cell gets a fresh object, so scanning code can read Active on any cell
                // without null checks.
                for (int x = 0; x < 200; x++)
                {
                    myMods[y, x] = new ModulProperties();
                }
            }
            // deserialize database data
            if (_celldata.Length > 6)
            {
                SentraComponents.PHPserializer s = new SentraComponents.PHPserializer();
                Hashtable ht = (Hashtable)s.Deserialize(_celldata);
                int X = 0;
                int Y = 0;
                // Each entry is placed by its own X (column) and Y (row), not by key order. If an
                // entry fails, its error message is shown and loading continues with the next
                // entry.
                foreach (DictionaryEntry d in ht)
                {
                    try
                    {
                        Hashtable ht2 = (Hashtable)ht[d.Key];
                        X = Convert.ToInt16(ht2["X"]);
                        Y = Convert.ToInt16(ht2["Y"]);
                        myMods[X, Y].Caption = (string)ht2["Caption"];
                        myMods[X, Y].Column = X;
                        myMods[X, Y].Index = Convert.ToInt16(ht2["Index"]);
                        myMods[X, Y].PluginID = ((string)ht2["PluginID"]);
                        myMods[X, Y].Align = ((string)ht2["Align"]);
                        myMods[X, Y].Active = Convert.ToBoolean(ht2["Active"]);
                        myMods[X, Y].Visible = Convert.ToInt16(ht2["Visible"]);
                        myMods[X, Y].Enabled = Convert.ToBoolean(ht2["Enabled"]);
                        myMods[X, Y].Instance = Convert.ToInt16(ht2["Instance"]);
                        myMods[X, Y].Data = ((string)ht2["Data"]);
                        myMods[X, Y].DataFile = ((string)ht2["DataFile"]);
                        myMods[X, Y].Type = ((string)ht2["Type"]);
                        // A plugin missing from the registry is flagged Error but is still loaded.
                        if (myMods[X, Y].Type == "Plugin")
                        {
                            if (!Pathes.SystemProperties.xPlugins.ContainsKey(myMods[X, Y].PluginID))
                            {
                                myMods[X, Y].Error = true ;
                            }                        
                        }
                        // A failed cast for Description or PluginPath only leaves that field
                        // unset; the rest of the entry is kept.
                        try
                        {
                            myMods[X, Y].Description = ((string)ht2["Description"]);
                        }
                        catch { }
                        try
                        {
                            myMods[X, Y].PluginPath = ((string)ht2["PluginPath"]);
                        }
                        catch { }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                } // foreach
            }//f length data
            // Old panels and their labels are removed before the new ones are built.
            this.RemoveAllPanels();
            // Panels start 3 pixels from the left, and 24 pixels of the width are kept out of the
            // percentage share.
            int front = 3;
            int left =0;
            int back = this.Width - 24;
            Widthes = _columnwidthes.Split('|');
            // The number of width entries decides the column count. More than 6 entries would go
            // past ColSelector's 6 slots.
            if (_columns != Widthes.Length) _columns = Widthes.Length;
            for (int cols = 0; cols < _columns; cols++)
            {
                // Example: Width 934 gives back 910, and an entry of 40 gives a panel 364 pixels
                // wide.
                left = back * Convert.ToInt16(Widthes[cols]) / 100;
                Panel p = new Panel();
                p.BackColor = Color.DimGray;
                p.Name = cols.ToString();
                p.Width = left;
                p.Height = this.Height;
                p.Left = front;
                p.DragOver += new DragEventHandler(pan_DragOver);
                p.DragLeave += new EventHandler(pan_DragLeave);
                p.DragEnter += new DragEventHandler(pan_DragEnter);
                p.DragDrop += new DragEventHandler(pan_DragDrop);
                p.AllowDrop = true;
                p.Cursor = Cursors.Hand;
                p.Click += new EventHandler(pan_Click);
                this.Controls.Add(p);
                ColSelector[cols] = p;
                // Panels are placed side by side from left to right.
                front += p.Width;
            } // for columns
            FirstLabel = true;
            for (int cols = 0 ; cols < _columns ; cols++)
            {
                // Add places labels in selectedIndex, so it is set to each column before that
                // column's rows are added.
                selectedIndex = cols;
                // Rows 0 to 189 are loaded, stopping at the first inactive row, so rows after a
                // gap are not shown.
                for (int n = 0; n < 190; n++)
                {
                    if (myMods[cols, n].Active == false) break;
                    this.Add(myMods[cols, n], n);
                }
            } // for columns
            
            this.AdustAllPanels();
            // Resetting to -1 stops SelectPanel from looking for a previous panel; it then
            // highlights column 0 and clears the module selection.
            selectedIndex = -1;
            this.SelectPanel(0);
        }

        /// <summary>
        /// Selecting a column by clicking its empty area clears the module selection and raises
        /// ColumnChanged with the column index.
        /// </summary>
        private void pan_Click(object sender, EventArgs e)
        {
            Panel p = (Panel)sender;
            int index = Convert.ToInt16(p.Name);
            this.SelectPanel(index);
            if (currentSelected != null) currentSelected.BackColor = Color.White;
            currentSelected = null;
            if (ColumnChanged != null) ColumnChanged(this, index);
        }
 
        /// <summary>
        /// Scrolls the selected label into view through the control's AutoScroll; does nothing when
        /// no module is selected.
        /// </summary>
        private void EnsureVisible()
        {
            if (currentSelected == null) return;
            int sY = currentSelected.Top;
            this.ScrollControlIntoView(currentSelected);
        }

        /// <summary>
        /// Sets Enabled on the selected cell and repaints its label as coloured or greyed. Does
        /// nothing when no module is selected.
        /// </summary>
        public void ChangeStatus(bool state)
        {
            if (currentSelected == null) return;

            string[] label;
            label = currentSelected.Name.Split('|');
            int X = Convert.ToInt16(label[0]);
            int Y = Convert.ToInt16(label[1]);
            myMods[X, Y].Enabled = state;
            RefreshModul(X, Y);
        }

        /// <summary>
        /// Moves rows Y to 198 of column X down by one, dropping row 199, then stores a clone of mp
        /// at row Y with its Index and Column set. The copy runs from the bottom up so each row is
        /// copied before it is overwritten. Example: Y=2 copies 198→199 down to 2→3, then fills row
        /// 2. Labels are not touched, so PanelUpdate must follow.
        /// </summary>
        public void InsertModul(ModulProperties mp, int X, int Y)
        {
            int newIndex = this.getNewIndex(X);
            for (int n = 198; n >= Y; n--)
            {
                myMods[X, n + 1] = myMods[X, n].Clone();
                myMods[X, n + 1].Index = n + 1;
            }
            myMods[X, Y] = mp.Clone();
            myMods[X, Y].Index = Y;
            myMods[X, Y].Column = X;
        }

        /// <summary>
        /// Marks the selected cell Deleted, closes the gap in its column, rebuilds all labels and
        /// highlights the same column again. Nothing is selected afterwards, and no event is
        /// raised.
        /// </summary>
        public void DeleteModul()
        {
            if (currentSelected == null) return;
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            myMods[Y, X].Deleted = true ;
            this.ReIndexColumn(Y);
            int lastIndex = selectedIndex;
            this.PanelUpdate();
            this.SelectPanel(lastIndex);
            currentSelected = null;
        }

        /// <summary>
        /// From the first row marked Deleted onward, each row up to 198 is replaced by a clone of
        /// the row below it with Index reduced by one, which pulls the rest of the column up over
        /// the gap. Example: A, B (Deleted), C, empty becomes A, C (Index 1), empty. Row 199 keeps
        /// its content. Rows before the first Deleted row are left alone.
        /// </summary>
        public void ReIndexColumn(int C)
        {
            bool f = false;
            for (int x = 0; x < 199; x++)
            {
                if (!myMods[C,x].Deleted) 
                {
                    if (!f) continue;
                    myMods[C, x] = myMods[C, x + 1].Clone();
                    myMods[C, x].Index  -= 1;
                }
                else 
                {
                    f = true;
                    myMods[C, x] = myMods[C, x + 1].Clone();
                    myMods[C, x].Index -= 1;
                }
            }
        }

        /// <summary>
        /// Repaints currentSelected, not the label found from x and y, using cell [x,y]'s Enabled
        /// and Image. The caller must make sure the selected label belongs to that cell, as
        /// ChangeStatus does.
        /// </summary>
        public void RefreshModul(int x, int y)
        {
            Label l = currentSelected;
            if (!myMods[x, y].Enabled)
            {
                l.Image    = toGrayScale((Bitmap)this.GetImageFromString(myMods[x,y].Image));
                l.ForeColor = Color.Gray;
            }
            else
            {
                l.Image = GetImageFromString(myMods[x, y].Image);
                l.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Applies PanelHeight to every column so they all share the height of the tallest content.
        /// </summary>
        private void AdustAllPanels()
        {
            for (int x = 0; x < _columns; x++)
            {
                ColSelector[x].Height = PanelHeight;
            }
        }

        /// <summary>
        /// Rebuilds panels and labels from the grid as it stands, without reading CellData. It is
        /// used after deletes and moves. _columns is used as is. Each label's Top and Name come
        /// from the cell's Index and Column, so those fields must match the cell's position, which
        /// ReIndexColumn and InsertModul keep in step. All labels start white, and the closing
        /// SelectPanel(0) leaves no module selected.
        /// </summary>
        public void PanelUpdate()
        {
            PanelHeight = this.Height;
            RemoveAllPanels();
            int front = 3;
            int left = 0;
            int back = this.Width - 24;
            Widthes = _columnwidthes.Split('|');
            for (int x = 0; x < _columns; x++)
            {
                left = back * Convert.ToInt16(Widthes[x]) / 100;
                Panel p = new Panel();
                p.BackColor = Color.DimGray;
                p.Name = x.ToString();
                p.Width = left;
                p.Height = this.Height;
                p.Left = front;
                p.Cursor = Cursors.Hand;
                p.AllowDrop = true;
                p.DragOver += new DragEventHandler(pan_DragOver);
                p.DragLeave += new EventHandler(pan_DragLeave);
                p.DragEnter += new DragEventHandler(pan_DragEnter);
                p.DragDrop += new DragEventHandler(pan_DragDrop);
                p.Click += new EventHandler(pan_Click);
                this.Controls.Add(p);
                ColSelector[x] = p;
                front += p.Width;
            }
            // show
            selectedIndex = -1;
            // Highlights the newly built column 0 before the labels are added.
            SelectPanel(0);

            for (int cols = 0; cols < _columns; cols++)
            {
                for (int n = 0; n < 200; n++)
                {
                    if (myMods[cols, n].Active == false) break;
                    // new label
                    AutoEllipsis.LabelEllipsis l = new AutoEllipsis.LabelEllipsis();
                    l.Left = 2;
                    int Index = myMods[cols, n].Index;
                    l.Width = ColSelector[cols].Width - 4;
                    l.Top = Index * 28 + 4;
                    l.AutoSize = false;
                    l.BorderStyle = BorderStyle.FixedSingle;
                    l.Text = "      " + _lg.GetMessages(myMods[cols, n].Caption) + FormatDescription(myMods[cols,n].Description);
                    l.AutoEllipsis = AutoEllipsis.EllipsisFormat.End;
                    l.ContextMenuStrip = contextMenuStrip1;
                    l.Tag = myMods.Clone();
                    l.Name = myMods[cols, n].Column.ToString() + "|" + myMods[cols, n].Index.ToString();
                    l.MouseDown += new MouseEventHandler(l_MouseDown);
                    l.DragOver += new DragEventHandler(l_DragOver);
                    l.DragDrop += new DragEventHandler(l_DragDrop);
                    l.AllowDrop = true;
                    l.Height = 25;
                    l.BackColor = Color.White;
                    // Replaced below by black or grey depending on Enabled.
                    l.ForeColor = Color.Gray;
                    l.TextAlign = ContentAlignment.MiddleLeft;
                    l.ImageAlign = ContentAlignment.MiddleLeft;
                    if (!myMods[cols, n].Enabled)
                    {
                        l.Image    = toGrayScale((Bitmap)this.GetImageFromString(myMods[cols, n].Image));
                        l.ForeColor = Color.Gray;
                    }
                    else
                    {
                        l.Image = GetImageFromString(myMods[cols, n].Image);
                        l.ForeColor = Color.Black;
                    }
                    // Same growth rule as Add: PanelHeight grows when a label's bottom area passes
                    // the control height.
                    int pHeight = l.Top + 50;
                    if (pHeight > this.Height)
                    {
                        if (PanelHeight < pHeight)
                        {
                            PanelHeight = pHeight;
                        }
                    } 
                    if (myMods[cols, n].Type != "Empty" && myMods[cols, n].Type != "Text" && myMods[cols, n].Type != "HR") l.Controls.Add(MakeAlignIcon(myMods[cols, n], l));
                    ColSelector[cols].Controls.Add(l);
                }
            }
            // show
            AdustAllPanels();
            selectedIndex = -1;
            SelectPanel(0);
        }

        //-------------------------------------------------
        private Bitmap toGrayScale(Bitmap bt)
        {
            for (int y = 0; y < bt.Height; ++y)
            {
                for (int x = 0; x < bt.Width; ++x)
                {
                    Color c = bt.GetPixel(x, y);
                    int nPixelR = c.R;
                    int nPixelG = c.G;
                    int nPixelB = c.B;
                    int nPixelColor = (nPixelR + nPixelG + nPixelB) / 3;
                    bt.SetPixel(x, y, Color.FromArgb(nPixelColor, nPixelColor, nPixelColor));
                }
            }
            return bt;
        }

        /// <summary>
        /// Handles a drop on a column's empty area. It erases the marker, marks the dragged module
        /// Deleted, appends a clone to the end of the target column with Insert, compacts the
        /// source column and rebuilds. It relies on currentSelected being the dragged label, which
        /// l_MouseDown sets before DoDragDrop starts.
        /// </summary>
        private void pan_DragDrop(object sender, DragEventArgs e)
        {
            // The marker is erased by drawing the same line and two triangles again in the panel's
            // background colour.
            Graphics g = Graphics.FromHwnd(ColSelector[HandleLastPanel].Handle);
            g.DrawLine(new Pen(new SolidBrush(ColSelector[HandleLastPanel].BackColor), 1), 0, HandleLastoffset, ColSelector[HandleLastPanel].Width, HandleLastoffset);
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(0, HandleLastoffset - 4), new Point(4, HandleLastoffset), new Point(0, HandleLastoffset + 4) });
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(ColSelector[HandleLastPanel].Width - 4, HandleLastoffset), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset + 4), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset - 4) });
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            ModulProperties mp = myMods[Y, X].Clone();
            // Insert adds to selectedIndex, so the target column is chosen here.
            selectedIndex = HandleLastPanel;
            myMods[Y, X].Deleted = true;
            // Inserting before compacting means a move within the same column appends the item
            // first; removing the source afterwards still leaves it as the last row.
            this.Insert(mp);
            this.ReIndexColumn(Y);
            this.PanelUpdate();
            this.SelectPanel(HandleLastPanel);
            if (ColumnChanged != null) ColumnChanged(this, HandleLastPanel);
            // After compaction, the moved label is the last active row of the target column.
            Control[] con = this.Controls.Find(HandleLastPanel.ToString() + "|" + (this.getNewIndex(HandleLastPanel) - 1).ToString(), true);
            if (con.Length > 0)
            {
                con[0].BackColor = Color.LightBlue;
                currentSelected = (Label)con[0];
                EnsureVisible();
                if (ModulChanged != null) ModulChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Works out the slot just below a column's last module, at i*28+2 pixels; three modules
        /// put it at 86. The marker is drawn only while the pointer, converted from screen to panel
        /// coordinates, is below that slot. HandleLastIndex is set either way.
        /// </summary>
        private void pan_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
            Panel p = (Panel)sender;
            int index = Convert.ToInt16(p.Name);
            int i = this.getNewIndex(index);
            int pos = i * 28 + 2;
            HandleLastIndex = i;
            if (p.PointToClient(new Point(e.X, e.Y)).Y > pos)
            {
                HandleLastPanel = index;
                HandleLastoffset = pos ;
                Graphics g = Graphics.FromHwnd(ColSelector[index].Handle);
                g.DrawLine(new Pen(new SolidBrush(DragLine), 1), 0, pos, ColSelector[index].Width, pos);
                g.FillPolygon(new SolidBrush(DragLine), new Point[] { new Point(0, pos - 4), new Point(4, pos), new Point(0, pos + 4) });
                g.FillPolygon(new SolidBrush(DragLine), new Point[] { new Point(ColSelector[index].Width - 4, pos), new Point(ColSelector[index].Width, pos + 4), new Point(ColSelector[index].Width, pos - 4) });
            }
        }

        /// <summary>
        /// Erases the last marker drawn when the drag enters a panel.
        /// </summary>
        private void pan_DragEnter(object sender, DragEventArgs e)
        {
            Graphics g = Graphics.FromHwnd(ColSelector[HandleLastPanel].Handle);
            g.DrawLine(new Pen(new SolidBrush(ColSelector[HandleLastPanel].BackColor), 1), 0, HandleLastoffset, ColSelector[HandleLastPanel].Width, HandleLastoffset);
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(0, HandleLastoffset - 4), new Point(4, HandleLastoffset), new Point(0, HandleLastoffset + 4) });
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(ColSelector[HandleLastPanel].Width - 4, HandleLastoffset), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset + 4), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset - 4) });
        }

        /// <summary>
        /// Erases the last marker drawn when the drag leaves a panel.
        /// </summary>
        private void pan_DragLeave(object sender, EventArgs e)
        {
            Graphics g = Graphics.FromHwnd(ColSelector[HandleLastPanel].Handle);
            g.DrawLine(new Pen(new SolidBrush(ColSelector[HandleLastPanel].BackColor), 1), 0, HandleLastoffset, ColSelector[HandleLastPanel].Width, HandleLastoffset);
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(0, HandleLastoffset - 4), new Point(4, HandleLastoffset), new Point(0, HandleLastoffset + 4) });
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(ColSelector[HandleLastPanel].Width - 4, HandleLastoffset), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset + 4), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset - 4) });
        }

        /// <summary>
        /// While dragging over a label, the top 10 pixels place the insertion point above that row
        /// and the rest places it below. Example: row 2 has pos 60, so the upper part gives a
        /// marker at 58 with index 2 and the lower part gives 86 with index 3. The previous marker
        /// is erased before the new position is recorded and drawn.
        /// </summary>
        private void l_DragOver(object sender, DragEventArgs e)
        {
            Label l = (Label)sender;
            string[] label;
            label = l.Name.Split('|');
            int ycord = Convert.ToInt16(label[0]);
            int xcord = Convert.ToInt16(label[1]);
            e.Effect = e.AllowedEffect;
            Point p = l.PointToClient(new Point(e.X, e.Y));
            // Same row formula as the label Top used in Add and PanelUpdate.
            int pos = 28 * xcord + 4; // Top position of current control
            int tP = pos - 2;
            HandleLastIndex = xcord;
            if (p.Y > 10)
            {
                tP = pos + 26;
                HandleLastIndex++;
            }
            Graphics g = Graphics.FromHwnd(ColSelector[HandleLastPanel].Handle);
            g.DrawLine(new Pen(new SolidBrush(ColSelector[HandleLastPanel].BackColor), 1), 0, HandleLastoffset, ColSelector[HandleLastPanel].Width, HandleLastoffset);
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(0, HandleLastoffset - 4), new Point(4, HandleLastoffset), new Point(0, HandleLastoffset + 4) });
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(ColSelector[HandleLastPanel].Width - 4, HandleLastoffset), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset + 4), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset - 4) });
            HandleLastPanel = ycord;
            HandleLastoffset = tP;
            g = Graphics.FromHwnd(ColSelector[ycord].Handle);
            g.DrawLine(new Pen(new SolidBrush(DragLine), 1), 0, tP, ColSelector[ycord].Width, tP);
            g.FillPolygon(new SolidBrush(DragLine), new Point[] { new Point(0, tP - 4), new Point(4, tP), new Point(0, tP + 4) });
            g.FillPolygon(new SolidBrush(DragLine), new Point[] { new Point(ColSelector[ycord].Width - 4, tP), new Point(ColSelector[ycord].Width, tP + 4), new Point(ColSelector[ycord].Width, tP - 4) });
        }

        /// <summary>
        /// Moves the dragged module, which is currentSelected, to HandleLastIndex in column
        /// HandleLastPanel. It marks the source Deleted, shifts the target rows down with
        /// InsertModul, removes the source row with ReIndexColumn, rebuilds, then selects the moved
        /// label and raises ColumnChanged and ModulChanged.
        /// </summary>
        private void l_DragDrop(object sender, DragEventArgs e)
        {
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);

            ModulProperties mp = myMods[Y, X].Clone();
            Graphics g = Graphics.FromHwnd(ColSelector[HandleLastPanel].Handle);
            g.DrawLine(new Pen(new SolidBrush(ColSelector[HandleLastPanel].BackColor), 1), 0, HandleLastoffset, ColSelector[HandleLastPanel].Width, HandleLastoffset);
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(0, HandleLastoffset - 4), new Point(4, HandleLastoffset), new Point(0, HandleLastoffset + 4) });
            g.FillPolygon(new SolidBrush(ColSelector[HandleLastPanel].BackColor), new Point[] { new Point(ColSelector[HandleLastPanel].Width - 4, HandleLastoffset), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset + 4), new Point(ColSelector[HandleLastPanel].Width, HandleLastoffset - 4) });
            Label l = (Label)sender;
            // A drop on the dragged label itself only erases the marker.
            if (l.Name == currentSelected.Name) return;
            myMods[Y, X].Deleted = true;
            int newIndex = HandleLastIndex ;
            // In the same column, removing a source row above the target pulls the inserted item
            // up by one. Example: moving row 1 to index 4 places it at 4, then it ends at 3, which
            // is the name searched for below.
            if (Y == HandleLastPanel)
            {
                if (X < newIndex) newIndex--;
            }
            InsertModul(mp, HandleLastPanel, HandleLastIndex);
            this.ReIndexColumn(Y);
            this.PanelUpdate();
            this.SelectPanel(HandleLastPanel);
            if (ColumnChanged != null) ColumnChanged(this, HandleLastPanel);
            Control[] con = this.Controls.Find(HandleLastPanel.ToString() + "|" + newIndex.ToString(), true);
            if (con.Length > 0)
            {
                con[0].BackColor = Color.LightBlue;
                currentSelected = (Label)con[0];
                EnsureVisible();
                if (ModulChanged != null) ModulChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Asks the host to change visibility, passing the selected cell's column as X, its row as
        /// Y and a clone of its data. Does nothing when there is no subscriber or no selection.
        /// </summary>
        private void ActionState()
        {
            if (ActionRequest == null || currentSelected == null) return;
            ActionEventArgs aea = new ActionEventArgs();
            aea.Action = Actions.State;
            string[] label;
            label = currentSelected.Name.Split('|');
            int X = Convert.ToInt16(label[0]);
            int Y = Convert.ToInt16(label[1]);
            aea.X = X;
            aea.Y = Y;
            aea.ModulData = this.myMods[X, Y].Clone();
            ActionRequest(this, aea);

        }

        /// <summary>
        /// Asks the host to delete the selected module, with the same X, Y and cloned data as
        /// ActionState; the grid is not changed here.
        /// </summary>
        private void ActionDelete()
        {
            if (ActionRequest == null || currentSelected == null) return;
            ActionEventArgs aea = new ActionEventArgs();
            aea.Action = Actions.Delete;
            string[] label;
            label = currentSelected.Name.Split('|');
            int X = Convert.ToInt16(label[0]);
            int Y = Convert.ToInt16(label[1]);
            aea.X = X;
            aea.Y = Y;
            aea.ModulData = this.myMods[X, Y].Clone();
            ActionRequest(this, aea);

        }

        /// <summary>
        /// Asks the host to edit the selected module; used by a double-click and by the Edit menu
        /// item.
        /// </summary>
        private void ActionEdit()
        {
            if (ActionRequest == null || currentSelected == null) return;
            ActionEventArgs aea = new ActionEventArgs();
            aea.Action = Actions.Edit;
            string[] label;
            label = currentSelected.Name.Split('|');
            int X = Convert.ToInt16(label[0]);
            int Y = Convert.ToInt16(label[1]);
            aea.X = X;
            aea.Y = Y;
            aea.ModulData = this.myMods[X, Y].Clone();
            ActionRequest(this, aea);

        }

        /// <summary>
        /// A double-click raises an edit request and leaves the selection alone. Any other
        /// mouse-down selects the label: it clears the old highlight, selects and reports the
        /// column, stores the label and raises ModulChanged. A left button then starts a drag. The
        /// drop handlers read currentSelected, not the drag data, to know which module is moving.
        /// </summary>
        private void l_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Clicks > 1)
            {
                ActionEdit();
            }
            else
            {
                Label l = (Label)sender;
                string[] label;
                label = l.Name.Split('|');
                if (currentSelected != null)
                {
                    int ycord = Convert.ToInt16(label[0]);
                    int xcord = Convert.ToInt16(label[1]);
                    currentSelected.BackColor = Color.White;
                }
                if (ColumnChanged != null) ColumnChanged(this, Convert.ToInt16(label[0]));
                // SelectPanel clears currentSelected, so the label is stored after this call.
                this.SelectPanel(Convert.ToInt16(label[0]));
                currentSelected = l;
                if (ModulChanged != null) ModulChanged(this, new EventArgs());
                l.BackColor = Color.LightBlue;
                if (e.Button == MouseButtons.Left)
                {
                    this.DoDragDrop(l, DragDropEffects.All);
                }
            }
        }
#endregion

        /// <summary>
        /// Sets the selected cell's alignment to "right" and switches its alignment icon to the
        /// matching image. The menu is opened from p_MouseDown, which has already selected the
        /// icon's label.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // rechtsbündig
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            myMods[Y, X].Align = "right";
            Control[] c = currentSelected.Controls.Find("align", true);
            if (c.Length > 0)
            {
                PictureBox pic = (PictureBox)c[0];
                pic.Image = imageList2.Images[1];
            }
        }

        /// <summary>
        /// Sets the selected cell's alignment to "left" and shows the first imageList2 image on its
        /// alignment icon.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // linksbündig
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            myMods[Y, X].Align = "left";
            Control[] c = currentSelected.Controls.Find("align", true);
            if (c.Length > 0)
            {
                PictureBox pic = (PictureBox)c[0];
                pic.Image = imageList2.Images[0];
            }

        }

        /// <summary>
        /// Sets the selected cell's alignment to "center" and shows the third imageList2 image on
        /// its alignment icon.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // zentriert
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            myMods[Y, X].Align = "center";
            Control[] c = currentSelected.Controls.Find("align", true);
            if (c.Length > 0)
            {
                PictureBox pic = (PictureBox)c[0];
                pic.Image = imageList2.Images[2];
            }
        }

        /// <summary>
        /// Ticks the visibility item when the selected module is enabled. A right mouse-down on a
        /// label has already run l_MouseDown and selected it, so currentSelected is the label the
        /// menu was opened on.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            if (myMods[Y, X].Enabled) activeToolStripMenuItem.Checked = true;
            else activeToolStripMenuItem.Checked = false;
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionEdit();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionDelete();
        }

        /// <summary>
        /// Gives the alignment menu items the same imageList2 images that MakeAlignIcon shows for
        /// each Align value.
        /// </summary>
        private void FooterEditPanel_Load(object sender, EventArgs e)
        {
            toolStripMenuItem1.Image = imageList2.Images[0];
            toolStripMenuItem2.Image = imageList2.Images[1];
            toolStripMenuItem3.Image = imageList2.Images[2];
            noalignToolStripMenuItem.Image = imageList2.Images[3];
        }

        private void activeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionState();
        }

        /// <summary>
        /// Enables all four alignment choices, then turns off "no alignment" for Header,
        /// CommonPagesVertical, MainTopic and UserLinks, and turns off left, right and center for
        /// Plugin and Text. Plugins are left with "off" only, the value Add and Insert force for
        /// them.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            noalignToolStripMenuItem.Enabled = true;
            toolStripMenuItem1.Enabled = true;
            toolStripMenuItem2.Enabled = true;
            toolStripMenuItem3.Enabled = true;
            if (myMods[Y, X].Type == "Header" || myMods[Y, X].Type == "CommonPagesVertical" || myMods[Y, X].Type == "MainTopic" || myMods[Y, X].Type == "UserLinks")
            {
                noalignToolStripMenuItem.Enabled = false;
            }
            if (myMods[Y, X].Type == "Plugin" || myMods[Y, X].Type == "Text")
            {
                toolStripMenuItem1.Enabled = false;
                toolStripMenuItem2.Enabled = false;
                toolStripMenuItem3.Enabled = false;

            }

        }

        /// <summary>
        /// Sets the selected cell's alignment to "off" and shows the matching icon.
        /// </summary>
        private void noalignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // off
            string[] label;
            label = currentSelected.Name.Split('|');
            int Y = Convert.ToInt16(label[0]);
            int X = Convert.ToInt16(label[1]);
            myMods[Y, X].Align = "off";
            Control[] c = currentSelected.Controls.Find("align", true);
            if (c.Length > 0)
            {
                PictureBox pic = (PictureBox)c[0];
                pic.Image = imageList2.Images[3];
            }
        }

    }
}
