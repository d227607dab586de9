/*
 * Lets the user edit the sitemap settings of each page in a page tree, and of the whole project.
 * Each setting is an active flag, a priority and a change frequency. On load the form localizes
 * its captions and copies each page's GoogleMap string into MainCompare. It then rebuilds the
 * columns and fills the tree: a project row first, then page "n0" and up to four levels of its
 * children, chosen and ordered by GetPageID. Check boxes and combo boxes in page rows change only
 * the MainCompare copies, and OK writes those copies back into PageStructure. The project row
 * writes straight into the project string, so Cancel discards page edits but not project edits.
 * PageStructure and LangFile must be set before Load runs, and ProjInfo must hold all five fields
 * by then; Ret and ProjInfo carry the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Security.Policy;
using Pages;

namespace SeoTools
{
    public class XmlSitemap : Form
    {
        private LidorSystems.IntegralUI.Lists.TreeListView treeListView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both dictionaries are static, so every instance of this form shares them. MainCompare
        /// holds a working Page per page id, of which only GoogleMap is used, and the row controls
        /// edit these copies.
        /// </summary>
        private static Dictionary<string, Page> MainCompare = new Dictionary<string, Page>();
        /// <summary>
        /// Page tree keyed by page id; Parent, State, Sort, Mode, Caption and GoogleMap are read
        /// from each Page.
        /// </summary>
        private static Dictionary<string, Page> _pagestructure = new Dictionary<string, Page>();
        private string _langfile = "";

        /// <summary>
        /// Load replaces index 0 with the localized project-setting caption; a page's stored
        /// priority field is the index into this array, so 0 selects that entry and 1 to 9 select
        /// "0.1" to "0.9".
        /// </summary>
        private string[] Priority = { "Projekteinstellung", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9" };
        /// <summary>
        /// Project lists lack the project-setting entry, so project fields are stored as position
        /// plus one.
        /// </summary>
        private string[] PPriority = { "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9" };
        private string[] ChFrequ = { "Projekteinstellung", "always", "hourly", "daily", "weekly", "montly", "yearly", "never" };
        private string[] PChFrequ = { "always", "hourly", "daily", "weekly", "montly", "yearly", "never" };
        private string MsgPages = "";

        private string MsgPriority = "Prioriy";
        private string MsgFrequency = "ChangeFrequ";
        private string MsgProjectSettings = "Projekteinstellung";
        private string MsgActive = "";
        /// <summary>
        /// Project-wide map string in the same layout as a page's GoogleMap; the project row edits
        /// it directly.
        /// </summary>
        private string _projinfo = "0|5|4|0|0|";
        /// <summary>
        /// Stays "cancel" unless the OK button sets it to "ok".
        /// </summary>
        private string _ret = "cancel";
        private string Seleceted = string.Empty;
        /// <summary>
        /// Filled on load with the current time as text and used as Name and Tag of the project
        /// row, in place of a page id.
        /// </summary>
        private string ProjectNodeID = "";

        private string[] GoogleMapSettings;
        
        public XmlSitemap()
        {
            LidorSystems.IntegralUI.Containers.TabControl.License(@"LICENSE-KEY-PLACEHOLDER");

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The five columns built here are cleared by InsertColumns on load, and
        /// the image order fixes the indexes that UpdateImageIdx and InsertProjectNode use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn1 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlSitemap));
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn2 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn3 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn4 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn5 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            this.treeListView1 = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeListView1
            // 
            this.treeListView1.AllowSubItemFocus = true;
            treeListViewColumn1.FooterRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn1.FooterRect")));
            treeListViewColumn1.FooterText = "Footer 1";
            treeListViewColumn1.HeaderRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn1.HeaderRect")));
            treeListViewColumn1.HeaderText = "_page";
            treeListViewColumn1.Width = 223;
            treeListViewColumn2.FooterRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn2.FooterRect")));
            treeListViewColumn2.FooterText = "Footer 2";
            treeListViewColumn2.HeaderRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn2.HeaderRect")));
            treeListViewColumn2.HeaderText = "_priority";
            treeListViewColumn2.Width = 94;
            treeListViewColumn3.FooterRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn3.FooterRect")));
            treeListViewColumn3.FooterText = "Footer 3";
            treeListViewColumn3.HeaderRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn3.HeaderRect")));
            treeListViewColumn3.HeaderText = "_changefrequ";
            treeListViewColumn3.Width = 91;
            treeListViewColumn4.FooterRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn4.FooterRect")));
            treeListViewColumn4.FooterText = "Footer 4";
            treeListViewColumn4.HeaderRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn4.HeaderRect")));
            treeListViewColumn4.HeaderText = "Column 4";
            treeListViewColumn4.Width = 102;
            treeListViewColumn5.FooterRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn5.FooterRect")));
            treeListViewColumn5.FooterText = "Footer 5";
            treeListViewColumn5.HeaderRect = ((System.Drawing.RectangleF)(resources.GetObject("treeListViewColumn5.HeaderRect")));
            treeListViewColumn5.HeaderText = "Column 5";
            treeListViewColumn5.Width = 139;
            this.treeListView1.Columns.AddRange(new LidorSystems.IntegralUI.Lists.TreeListViewColumn[] {
            treeListViewColumn1,
            treeListViewColumn2,
            treeListViewColumn3,
            treeListViewColumn4,
            treeListViewColumn5});
            this.treeListView1.ColumnSpacing = 3;
            this.treeListView1.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeListView1.ContentPanel.Location = new System.Drawing.Point(3, 3);
            this.treeListView1.ContentPanel.Name = "";
            this.treeListView1.ContentPanel.Size = new System.Drawing.Size(707, 433);
            this.treeListView1.ContentPanel.TabIndex = 3;
            this.treeListView1.ContentPanel.TabStop = false;
            this.treeListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListView1.DragDropReorder = false;
            this.treeListView1.DropMarkerType = LidorSystems.IntegralUI.Lists.DropMarkerType.None;
            this.treeListView1.ExpandingColumn = treeListViewColumn1;
            this.treeListView1.FadingSpeed = LidorSystems.IntegralUI.FadingSpeed.Fast;
            this.treeListView1.Footer = false;
            this.treeListView1.ImageList = this.imageList1;
            this.treeListView1.Location = new System.Drawing.Point(0, 0);
            this.treeListView1.Name = "treeListView1";
            this.treeListView1.NodeSpacing = 0;
            this.treeListView1.ScrollBarUseTheme = true;
            this.treeListView1.ScrollStep = LidorSystems.IntegralUI.Lists.ScrollStep.Pixel;
            this.treeListView1.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.treeListView1.Size = new System.Drawing.Size(713, 408);
            this.treeListView1.TabIndex = 0;
            this.treeListView1.Text = "treeListView1";
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new[] { "1", "Folder gelb", "Folder grey", "Subpage", "Subpage_inactive", "16", "Users", "ZoomHS" }.Select(k => (System.Drawing.Image)resources.GetObject(k)).ToArray());
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1.png");
            this.imageList1.Images.SetKeyName(1, "Folder gelb.png");
            this.imageList1.Images.SetKeyName(2, "Folder grey.png");
            this.imageList1.Images.SetKeyName(3, "Subpage.png");
            this.imageList1.Images.SetKeyName(4, "Subpage_inactive.png");
            this.imageList1.Images.SetKeyName(5, "16.png");
            this.imageList1.Images.SetKeyName(6, "Users.png");
            this.imageList1.Images.SetKeyName(7, "ZoomHS.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(713, 27);
            this.panel1.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolStrip1.BackgroundImage = global::SeoTools.Properties.Resources._4;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(713, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::SeoTools.Properties.Resources.auf1;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::SeoTools.Properties.Resources.zu1;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.treeListView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(713, 408);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 435);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(713, 67);
            this.panel3.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(596, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(45, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // XmlSitemap
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(713, 502);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "XmlSitemap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Read when the form loads; the OK button writes edited GoogleMap strings back into the
        /// Page objects of this dictionary.
        /// </summary>
        public Dictionary<string, Page> PageStructure
        {
            get { return _pagestructure; }
            set { _pagestructure = value; }
        }

        /// <summary>
        /// Path given to LangCtrl on load to fetch the captions.
        /// </summary>
        public string LangFile
        {
            get { return _langfile; }
            set { _langfile = value; }
        }

        /// <summary>
        /// Input and output: read to build the project row, and rewritten on every project-row
        /// change.
        /// </summary>
        public string ProjInfo
        {
            get { return _projinfo; }
            set { _projinfo = value; }
        }

        /// <summary>
        /// "ok" after the OK button; otherwise it keeps its value, "cancel" by default.
        /// </summary>
        public string Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        private void CopyStructure()
        {
            // Cleared first because the dictionary is static and Add would throw on keys left from
            // an earlier load.
            MainCompare.Clear();
            Dictionary<string, Page>.KeyCollection keys = _pagestructure.Keys;

            foreach (string k in keys)
            {
                // New Page objects keep edits away from PageStructure until RestoreStructure; only
                // GoogleMap is carried over.
                MainCompare.Add(k, new Page());
                MainCompare[k].GoogleMap = _pagestructure[k].GoogleMap;
            }
        }

        private void RestoreStructure()
        {
            Dictionary<string, Page>.KeyCollection keys = _pagestructure.Keys;

            foreach (string k in keys)
            {
                // Every key of PageStructure must also be in MainCompare; CopyStructure ensures
                // this for the dictionary that was loaded.
                _pagestructure[k].GoogleMap = MainCompare[k].GoogleMap;
            }
        }

        /// <summary>
        /// Order matters: captions first, because the column headers and the list entry at index 0
        /// use them. CopyStructure comes before any row, because MapInfo reads MainCompare, and the
        /// columns before the rows, because subitems are matched to columns by header text.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            LangCtrl.LangCtrl M = new LangCtrl.LangCtrl();
            M.LangFile = _langfile;
            M.Init();
            
            this.button1.Text = M.GetMessages("_ok");
            this.button2.Text = M.GetMessages("_cancel");
            MsgActive = M.GetMessages("_active");
            MsgPages = M.GetMessages("_pages");
            MsgProjectSettings = M.GetMessages("_project_settings");
            
            // Page combos now show the localized project-setting text at index 0.
            Priority[0] = MsgProjectSettings;
            ChFrequ[0] = MsgProjectSettings;
            
            this.Text = M.GetMessages("_xml_sitemap");
            M.Dispose();
            ProjectNodeID = DateTime.Now.ToString();

            CopyStructure();
            InsertColumns();
            // Bracketing all inserts with BeginInit and EndInit lets the control update once, at
            // EndInit.
            treeListView1.BeginInit();
            treeListView1.Nodes.Clear();
            // Added before n0, so the project row is the first top-level row.
            InsertProjectNode();

            LidorSystems.IntegralUI.Lists.TreeListViewNode n2;
            
            LidorSystems.IntegralUI.Lists.TreeListViewNode NodeH1 = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            LidorSystems.IntegralUI.Lists.TreeListViewNode NodeH2 = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            LidorSystems.IntegralUI.Lists.TreeListViewNode NodeH3 = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            LidorSystems.IntegralUI.Lists.TreeListViewNode NodeH4 = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            NodeH2 = null;

            // With root set, NodeH1 is ignored and n0 becomes a top-level row; "n0" must be a key
            // in both dictionaries.
            NodeH2 = InsertSubNode(NodeH1, true, "n0");

            NameValueCollection NL1 = GetPageID("n0");

            // Enumerating a NameValueCollection yields its sort keys; the value is the page id.
            // The nesting reaches four child levels below n0.
            foreach (string k1 in NL1)
            {
                NodeH3 = InsertSubNode(NodeH2, false, NL1[k1]);

                NameValueCollection  NL2 = GetPageID(NL1[k1]);
                foreach (string k2 in NL2)
                {
                    NodeH4 = InsertSubNode(NodeH3, false, NL2[k2]);

                    NameValueCollection NL3 = GetPageID(NL2[k2]);

                    foreach (string k3 in NL3)
                    {
                        n2 = InsertSubNode(NodeH4, false, NL3[k3]);

                        NameValueCollection NL4 = GetPageID(NL3[k3]);
                        foreach (string k4 in NL4)
                        {
                            InsertSubNode(n2, false, NL4[k4]);
                        }
                    }


                }

            }
                NodeH2 = null;
                
                
                treeListView1.EndInit();

               // Rows start expanded; the tool strip buttons collapse and expand them again.
               treeListView1.ExpandAll();

               treeListView1.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(treeListView1_AfterSelect);
        }

        void treeListView1_AfterSelect(object sender, LidorSystems.IntegralUI.ObjectEventArgs e)
        {
        }


        /// <summary>
        /// Liefert die Kindelement
        /// </summary>
        private NameValueCollection GetPageID(string id)
        {
            // Picks pages whose Parent is id and whose State is "0" or "1"; other states are left
            // out of the tree along with all their children.
            NameValueCollection Tmp = new NameValueCollection();
            Dictionary<string, Page>.KeyCollection keys = _pagestructure.Keys;

            foreach (string k in keys)
            {
                if ((_pagestructure[k].Parent == id) &&((_pagestructure[k].State == "0")||(_pagestructure[k].State == "1")))
                {
                    // Sort values double as keys. A repeated value gets spaces appended until it
                    // is unique, so two pages with Sort "10" get keys "10" and "10 " and neither
                    // is lost.
                    string sortKey = _pagestructure[k].Sort;
                    while (Tmp[sortKey] != null) sortKey += " ";
                    Tmp.Add(sortKey, k);
                }
            }

            // Zero or one entry needs no sorting.
            if (Tmp.Count > 1) Tmp = TopicSort(Tmp);
            return Tmp;
        }

        /// <summary>
        /// Orders by key as text with the default string comparer, not by number: keys "9" and "10"
        /// come out as "10", "9", and a padded "10 " follows "10". The input collection is emptied,
        /// refilled in order and returned.
        /// </summary>
        private NameValueCollection TopicSort(NameValueCollection name)
        {
            NameValueCollection nvc = new NameValueCollection(name.Count);
            string[] str = name.AllKeys;
            Array.Sort(str);
            foreach (string key in str)
            {
                nvc.Add(key, name[key]);
            }

            name.Clear();
            // Add copies the entries, so clearing nvc afterwards leaves name intact.
            name.Add(nvc);
            nvc.Clear();
            return name;
        }

        #region Events
        /// <summary>
        /// Closes without RestoreStructure, so page edits stay in MainCompare only.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Builds four columns: pages, active, priority and frequency. Rows find their column by
        /// header text, so the four localized captions must differ, or one subitem would take the
        /// content of two columns.
        /// </summary>
        private void InsertColumns()
        {
            treeListView1.Columns.Clear();

            LidorSystems.IntegralUI.Lists.TreeListViewColumn hp = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            hp.HeaderText = MsgPages;
            hp.StyleFromParent = false;
            hp.Width = 300;
            treeListView1.Columns.Add(hp);

            hp = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            hp.HeaderText = MsgActive;
            hp.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Control;
            // The active check box shows on focus or selection; the two combos only on selection.
            hp.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.OnFocusAndSelection;
            hp.Width = 50;
            hp.StyleFromParent = false;
            hp.FormatStyle.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            hp.FormatStyle.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeListView1.Columns.Add(hp);

            hp = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            hp.HeaderText = MsgPriority;
            hp.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Control;
            hp.FormatStyle.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            hp.FormatStyle.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            hp.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.OnSelection;
            hp.Width = 130;
            treeListView1.Columns.Add(hp);

            hp = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            hp.HeaderText = MsgFrequency;
            hp.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Control;
            hp.FormatStyle.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
            hp.FormatStyle.HeaderTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            hp.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.OnSelection;
            hp.Width = 130;
            treeListView1.Columns.Add(hp);
        }

        /// <summary>
        /// Splits a page's GoogleMap string from MainCompare. The fields are active flag | priority
        /// index | frequency index | fourth field | fifth field, ending with a trailing '|'. For example,
        /// "1|5|3|0|0|" splits into six parts, and the last one is empty.
        /// </summary>
        private string[] MapInfo(string id)
        {
            // An id missing from MainCompare throws here.
            string Tmp = MainCompare[id].GoogleMap;
            string[] Data = Tmp.Split('|');
            return Data;
        }
        /// <summary>
        /// The project string uses the same layout. Its priority and frequency values start at 1,
        /// because index 0 of the page lists is "project setting". For example, the default
        /// "0|5|4|0|0|" means inactive, PPriority[4] = "0.5", PChFrequ[3] = "weekly".
        /// </summary>
        private string[] PMapInfo()
        {
            string Tmp = _projinfo;
            string[] Data = Tmp.Split('|');
            return Data;
        }

        /// <summary>
        /// Creates one subitem per column and fills it according to the header text: caption and
        /// id, check box, priority combo or frequency combo. It adds the node under parentNode, or
        /// at top level when root is set, and returns it so the caller can nest children. Example:
        /// GoogleMap "1|0|2|0|0|" gives a checked box, the project-setting priority and frequency
        /// ChFrequ[2] = "hourly".
        /// </summary>
        private LidorSystems.IntegralUI.Lists.TreeListViewNode InsertSubNode(LidorSystems.IntegralUI.Lists.TreeListViewNode parentNode, bool root, string id)
        {
            string[] Data = MapInfo(id);
            LidorSystems.IntegralUI.Lists.TreeListViewNode n = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            n.ImageIndex = n.SelectedImageIndex = 1;
            LidorSystems.IntegralUI.Lists.TreeListViewSubItem subItem = null;

            for (int i = 0; i < treeListView1.Columns.Count; ++i)
            {
                subItem = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();

                if (treeListView1.Columns[i].HeaderText == MsgPages)
                {
                    subItem.Text = _pagestructure[id].Caption;
                    subItem.Tag = id;
                }

                if (treeListView1.Columns[i].HeaderText == MsgActive)
                {
                    CheckBox chk = new CheckBox();
                    chk.Size = new System.Drawing.Size(13, 13);
                    chk.Name = id;
                    // The removal before each add keeps exactly one subscription per event.
                    chk.CheckedChanged -= new EventHandler(combo_CheckedChanged);
                    chk.CheckedChanged += new EventHandler(combo_CheckedChanged);
                    // The handler is already attached, so checking here runs combo_CheckedChanged,
                    // which rewrites the MainCompare entry with the same flag in normalized
                    // five-field form.
                    if (Data[0] != "0") chk.Checked = true; 
                    subItem.Name = id; 
                    subItem.Control = chk;
                    chk.Tag = subItem;
                }

                if (treeListView1.Columns[i].HeaderText == MsgPriority)
                {
                    ComboBox Pcombo2 = new ComboBox();
                    Pcombo2.Items.AddRange(Priority);
                    Pcombo2.Height = 12;
                    Pcombo2.MaxDropDownItems = 20;
                    // The stored field is used unchanged as the index: priorities must be 0 to 9
                    // and frequencies 0 to 7 for both lookups to succeed.
                    Pcombo2.SelectedIndex = Convert.ToInt16(Data[1]);
                    subItem.Text = Priority[Pcombo2.SelectedIndex];
                    Pcombo2.Tag = subItem;
                    Pcombo2.DropDownStyle = ComboBoxStyle.DropDownList;
                    Pcombo2.GotFocus -= new EventHandler(OnCtrlGotFocus);
                    Pcombo2.SelectionChangeCommitted -= new EventHandler(OnShipViaChanged);
                    Pcombo2.GotFocus += new EventHandler(OnCtrlGotFocus);
                    Pcombo2.SelectionChangeCommitted += new EventHandler(OnShipViaChanged);
                    subItem.Control = Pcombo2;
                    subItem.Name = id;
                }

                if (treeListView1.Columns[i].HeaderText == MsgFrequency)
                {
                    ComboBox Pcombo1 = new ComboBox();
                    Pcombo1.Items.AddRange(ChFrequ);
                    Pcombo1.SelectedIndex = Convert.ToInt16(Data[2]);
                    subItem.Text = ChFrequ[Pcombo1.SelectedIndex];
                    Pcombo1.DropDownStyle = ComboBoxStyle.DropDownList;
                    Pcombo1.Tag = subItem;
                    Pcombo1.GotFocus -= new EventHandler(OnCtrlGot1Focus);
                    Pcombo1.SelectionChangeCommitted -= new EventHandler(OnShipVia1Changed);
                    Pcombo1.GotFocus += new EventHandler(OnCtrlGot1Focus);
                    Pcombo1.SelectionChangeCommitted += new EventHandler(OnShipVia1Changed);
                    subItem.Control = Pcombo1;
                    subItem.Name = id;
                }

                // Same value on each pass; the icon depends only on the page id.
                n.SelectedImageIndex = UpdateImageIdx(id);
                n.ImageIndex = n.SelectedImageIndex;

                n.SubItems.Add(subItem);
                n.Name = id;
            }
            // parentNode is only used when root is false.
            if (root) treeListView1.Nodes.Add(n); else parentNode.Nodes.Add(n);
            return n;
        }
        /// <summary>
        /// Builds the project row the same way as a page row, from the project string and the lists
        /// without the project-setting entry. Its events go to the p handlers, which write
        /// _projinfo. Stored priority must be 1 to 9 and frequency 1 to 7, since one is subtracted
        /// before indexing.
        /// </summary>
        private void InsertProjectNode()
        {
            string[] Data = PMapInfo();
            string PageId = ProjectNodeID;

            LidorSystems.IntegralUI.Lists.TreeListViewNode n = new LidorSystems.IntegralUI.Lists.TreeListViewNode();
            n.ImageIndex = n.SelectedImageIndex = 5;
            LidorSystems.IntegralUI.Lists.TreeListViewSubItem subItem = null;

            for (int i = 0; i < treeListView1.Columns.Count; ++i)
            {
                subItem = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();

                if (treeListView1.Columns[i].HeaderText == MsgPages)
                {
                    subItem.Text = MsgProjectSettings;
                    subItem.Tag = PageId;
                }

                if (treeListView1.Columns[i].HeaderText == MsgActive)
                {
                    CheckBox chk = new CheckBox();
                    chk.Size = new System.Drawing.Size(13, 13);
                    chk.Name = PageId;
                    chk.CheckedChanged -= new EventHandler(pcombo_CheckedChanged);
                    chk.CheckedChanged += new EventHandler(pcombo_CheckedChanged);
                    if (Data[0] != "0") chk.Checked = true; 
                    subItem.Name = PageId; 
                    subItem.Control = chk;
                    chk.Tag = subItem;
                }

                if (treeListView1.Columns[i].HeaderText == MsgPriority)
                {
                    ComboBox Pcombo2 = new ComboBox();
                    Pcombo2.Items.AddRange(PPriority);
                    Pcombo2.Height = 12;
                    Pcombo2.MaxDropDownItems = 20;
                    // Example: stored "9" selects index 8, "0.9".
                    Pcombo2.SelectedIndex = Convert.ToInt16(Data[1])-1;
                    subItem.Text = PPriority[Pcombo2.SelectedIndex];
                    Pcombo2.Tag = subItem;
                    Pcombo2.DropDownStyle = ComboBoxStyle.DropDownList;
                    Pcombo2.GotFocus -= new EventHandler(OnCtrlGotFocus);
                    Pcombo2.SelectionChangeCommitted -= new EventHandler(pOnShipViaChanged);
                    Pcombo2.GotFocus += new EventHandler(OnCtrlGotFocus);
                    Pcombo2.SelectionChangeCommitted += new EventHandler(pOnShipViaChanged);
                    subItem.Control = Pcombo2;
                    subItem.Name = PageId;
                }

                if (treeListView1.Columns[i].HeaderText == MsgFrequency)
                {
                    ComboBox Pcombo1 = new ComboBox();
                    Pcombo1.Items.AddRange(PChFrequ);
                    Pcombo1.SelectedIndex = Convert.ToInt16(Data[2])-1;
                    subItem.Text = PChFrequ[Pcombo1.SelectedIndex];
                    Pcombo1.DropDownStyle = ComboBoxStyle.DropDownList;
                    Pcombo1.Tag = subItem;
                    Pcombo1.GotFocus -= new EventHandler(OnCtrlGot1Focus);
                    Pcombo1.SelectionChangeCommitted -= new EventHandler(POnShipVia1Changed);
                    Pcombo1.GotFocus += new EventHandler(OnCtrlGot1Focus);
                    Pcombo1.SelectionChangeCommitted += new EventHandler(POnShipVia1Changed);
                    subItem.Control = Pcombo1;
                    subItem.Name = PageId;
                }

                n.SelectedImageIndex = 5;
                n.ImageIndex =5;

                n.SubItems.Add(subItem);
                n.Name = PageId;
            }
            treeListView1.Nodes.Add(n); 
        }

        /// <summary>
        /// Fixed icons for the ids "n0", "nSearch" and "nUser"; any other page gets 1 or 3,
        /// depending on whether Mode is "0", plus 1 when State is not "0". Example: Mode "0", State
        /// "1" gives 2; Mode "2", State "0" gives 3.
        /// </summary>
        private int UpdateImageIdx(string id)
        {
            int add;
            if (id == "n0") return 0;
            if (id == "nSearch") return 7;
            if (id == "nUser") return 6;

            add = 0;
            if (_pagestructure[id].State != "0") add= 1;
            
            if (_pagestructure[id].Mode == "0") return (1+add);
            return (3+add);
  
        }



        /// <summary>
        ///  Setzt die Zeilen auf aktiv
        /// </summary>
        private void combo_CheckedChanged(object sender, EventArgs e)
        {
            // The check box Name holds the page id, so the flag is written into that page's copy
            // as "1" or "0".
            if (sender is CheckBox)
            {
                CheckBox chk = (CheckBox)sender;
                string[] Data = MapInfo(chk.Name.ToString());
                if (chk.Checked) Data[0] = "1"; else Data[0] = "0";
                SaveMapfInfo(chk.Name, Data);
            }
        }

        /// <summary>
        /// Same as combo_CheckedChanged for the project flag, written into _projinfo.
        /// </summary>
        private void pcombo_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox chk = (CheckBox)sender;
                string[] Data = PMapInfo();
                if (chk.Checked) Data[0] = "1"; else Data[0] = "0";
                PSaveMapfInfo(Data);
            }
        }
        /// <summary>
        /// Writes only to the MainCompare copy. data must hold at least five parts, and the result
        /// always ends in '|'.
        /// </summary>
        private void SaveMapfInfo(string id, string[] data)
        {
            Page Tmp = MainCompare[id];
            Tmp.GoogleMap = data[0]+"|"+ data[1]+"|"+ data[2]+ "|"+ data[3]+"|"+ data[4]+"|";
        }
        private void PSaveMapfInfo(string[] data)
        {
            // Takes effect at once; no step in this form restores the old project string on
            // Cancel.
            _projinfo = data[0] + "|" + data[1] + "|" + data[2] + "|" + data[3] + "|" + data[4] + "|";
        }


        private void pOnShipViaChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox combo = (ComboBox)sender;
                LidorSystems.IntegralUI.Lists.TreeListViewSubItem subItem = (LidorSystems.IntegralUI.Lists.TreeListViewSubItem)combo.Tag;

                // Example: index 2 shows "0.3" and stores "3".
                subItem.Text =PPriority[combo.SelectedIndex];

                string[] Data = PMapInfo();

                Data[1] = (combo.SelectedIndex+1).ToString();
                PSaveMapfInfo(Data);
            }
        }

        private void OnShipViaChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox combo = (ComboBox)sender;
                LidorSystems.IntegralUI.Lists.TreeListViewSubItem subItem = (LidorSystems.IntegralUI.Lists.TreeListViewSubItem)combo.Tag;

                 // Index stored as is; 0 means the page follows the project setting.
                 subItem.Text = Priority[combo.SelectedIndex];

                 string[] Data = MapInfo(subItem.Name);

                 Data[1] = combo.SelectedIndex.ToString();
                 SaveMapfInfo(subItem.Name, Data);
            }
        }

        private void OnCtrlGotFocus(object sender, EventArgs e)
        {
            // Updates the tree's embedded controls when a combo gains focus.
            this.treeListView1.UpdateControlVisibility();
        }

        private void OnShipVia1Changed(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox combo = (ComboBox)sender;
                LidorSystems.IntegralUI.Lists.TreeListViewSubItem subItem = (LidorSystems.IntegralUI.Lists.TreeListViewSubItem)combo.Tag;

                // Shows the chosen text and stores the index, where 0 again means the project
                // setting.
                subItem.Text = combo.SelectedItem.ToString();

                string[] Data = MapInfo(subItem.Name);

                Data[2] = combo.SelectedIndex.ToString();
                SaveMapfInfo(subItem.Name, Data);
            }
        }
        private void POnShipVia1Changed(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                ComboBox combo = (ComboBox)sender;
                LidorSystems.IntegralUI.Lists.TreeListViewSubItem subItem = (LidorSystems.IntegralUI.Lists.TreeListViewSubItem)combo.Tag;

                subItem.Text = combo.SelectedItem.ToString();

                string[] Data = PMapInfo();

                // Example: index 3 ("weekly" in the project list) is stored as "4".
                Data[2] = (combo.SelectedIndex+1).ToString();
                PSaveMapfInfo(Data);
            }
        }
        private void OnCtrlGot1Focus(object sender, EventArgs e)
        {
            this.treeListView1.UpdateControlVisibility();
        }
        
        #region Timer

        /// <summary>
        /// Switches itself off on the first tick, so each enable gives at most one tick 200 ms
        /// later.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
        }
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Writes page edits back like OK, but leaves Ret unchanged.
            RestoreStructure();
            this.Close();
        }
       
        private void button1_Click(object sender, EventArgs e)
        {
            // Commits page edits to PageStructure before signalling success through Ret.
            RestoreStructure();
            _ret ="ok";
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without RestoreStructure, so PageStructure keeps its values and Ret keeps
            // "cancel".
            this.Close();
        }
        #endregion

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Expands every row in the tree.
            treeListView1.ExpandAll();
        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            // Collapses every row in the tree.
            treeListView1.CollapseAll();
        }
    }
}
