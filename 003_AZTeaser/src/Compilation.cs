/*
 * Shows a modal dialog where the user chooses which pages a teaser draws from. There are two ways
 * to choose: automatic (one node of a page tree plus a main/sub page type) or manual (an ordered
 * list filled from a second tree). The caller must set Data, cData and Lg before the form loads,
 * because Load reads all three without null checks. Load fills the controls from cData and builds
 * both trees from Data.PageStructure, using GetPageID and TopicSort to order each level by the
 * pages' Sort values. On OK, button1_Click validates the choice, writes it back into cData and
 * sets Ret to "ok"; any other way of closing leaves Ret as "cancel".
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PluginIF;
using SentraComponents;
using LangCtrl;
using Pages;

#endregion

namespace AZ_Teaser
{
	public class Compilation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Page source; its PageStructure is keyed by page id and must contain the homepage key
		/// "n0", which both tree builders look up directly.
		/// </summary>
		private PluginIF.PluginData _data = null;
		/// <summary>
		/// Settings object that Load reads to prefill the controls and that button1_Click
		/// overwrites only when OK passes validation.
		/// </summary>
		private AZ_TeaserData _cdata = null;
		/// <summary>
		/// Stays "cancel" unless button1_Click accepts the input, so callers can test it after the
		/// dialog closes.
		/// </summary>
		private string _ret = "cancel";
		/// <summary>
		/// Source of every localized text; it is used in Load and the tree builders, so it must be
		/// set before the form is shown.
		/// </summary>
		LangCtrl.LangCtrl _lg = null;
		#region Designer Generated Code
		
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TreeView PageStruct;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TreeView PageStruct1;
		private System.ComponentModel.IContainer components = null;
		#endregion 
		
		public Compilation()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}
		
		public PluginData Data
		{
			get {return _data;}
			set {_data = value;}
		}
		
		public AZ_TeaserData cData
		{
			get {return _cdata;}
			set {_cdata = value;}
		}
		
		public string Ret
		{
			get {return _ret;}
			set {_ret = value;}
		}
		
		public LangCtrl.LangCtrl Lg
		{
			get {return _lg;}
			set {_lg = value;}
		}
		
		private System.Windows.Forms.ImageList imageList1;
		private DragNDrop.DragAndDropListView dragAndDropListView1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		
		void Compilation_Load(object sender, System.EventArgs e)
		{
			// The icon file is looked up relative to the current working directory; if it is
			// absent the form keeps its default icon.
			bool isNew = !(System.IO.File.Exists("icon.png"));
			if (!isNew)
			{
				Icon icon = System.Drawing.Icon.FromHandle(((Bitmap)Image.FromFile("icon.png")).GetHicon());
				this.ShowIcon = true;
				this.Icon = icon;
			}
			
			button1.Text = _lg.GetMessages("_ok");
			button2.Text = _lg.GetMessages("_cancel");
			this.Text = _lg.GetMessages("_teaser_comp_edit");
			
			comboBox1.Items.Clear();
			comboBox1.Items.Add(_lg.GetMessages("_main_pages"));
			comboBox1.Items.Add(_lg.GetMessages("_sub_pages"));
			
			tabPage3.Text = _lg.GetMessages("_automatic");
			tabPage4.Text = _lg.GetMessages("_manual");
			label1.Text = _lg.GetMessages("_page_type");
			
			deleteToolStripMenuItem.Text = _lg.GetMessages("_delete");
			
			// The combo box has exactly the two items added just above, so PageTyp must be 0 or 1;
			// any other value makes the setter throw ArgumentOutOfRangeException.
			comboBox1.SelectedIndex = _cdata.PageTyp;
			// DrawNodes also selects the node named by _cdata.SelectMode, so cData must be filled
			// before this call.
			DrawNodes(_data.PageStructure);
			DrawManNodes(_data.PageStructure);
			
			// A saved "allpages" choice locks the page type, matching what
			// PageStruct_NodeMouseClick does when that node is clicked.
			if (_cdata.SelectMode == "allpages")
				comboBox1.Enabled = false;
			
			// This handler is wired here rather than in InitializeComponent, so it only exists
			// once Load has run.
			PageStruct1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PageStruct1_MouseDoubleClick);
			
			if (_cdata.ManualMode == true)
				tabControl2.SelectedIndex = 1;
			else
				tabControl2.SelectedIndex = 0;
			
			// normale Also - aus String wandeln
			dragAndDropListView1.Items.Clear();
			// ManualData holds page ids joined by '|', in list order. Each id is re-added through
			// InsertPage(string), and an id that is no longer in PageStructure throws
			// KeyNotFoundException.
			if (_cdata.ManualData.Length > 0)
			{
				string[] arData = _cdata.ManualData.Split('|');
				foreach (string index in arData)
				{
					this.InsertPage(index);
				}
			}
			
			// Seite auswählen
			PageStruct.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.PageStruct_NodeMouseClick);
		}
		
		/// <summary>
		/// Every click re-enables the page type combo, and only the "allpages" node disables it
		/// again.
		/// </summary>
		void PageStruct_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			comboBox1.Enabled = true;
			if (e.Node.Name == "allpages")
				comboBox1.Enabled = false;
		}
		
		/// <summary>
		/// Adds whichever node is selected in PageStruct1; the position of the double click is not
		/// checked.
		/// </summary>
		void PageStruct1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.InsertPage();
		}
		
		#region WinFormsDesigner
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Image keys are added from resources in list order, then indices 0 to 17 are named in the
		/// same order. The tree builders and InsertPage rely on these positions: 0 is the homepage,
		/// 1 to 4 encode page state and mode, 5 and 17 mark the fixed entries, and 16 marks an
		/// invalid manual page.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Compilation));
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.PageStruct = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.dragAndDropListView1 = new DragNDrop.DragAndDropListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PageStruct1 = new System.Windows.Forms.TreeView();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.tabControl2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage3);
			this.tabControl2.Controls.Add(this.tabPage4);
			this.tabControl2.Location = new System.Drawing.Point(1, 9);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(551, 411);
			this.tabControl2.TabIndex = 1;
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.White;
			this.tabPage3.Controls.Add(this.PageStruct);
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Controls.Add(this.comboBox1);
			this.tabPage3.Location = new System.Drawing.Point(4, 23);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(543, 384);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "tabPage3";
			// 
			// PageStruct
			// 
			this.PageStruct.HideSelection = false;
			this.PageStruct.ImageIndex = 0;
			this.PageStruct.ImageList = this.imageList1;
			this.PageStruct.Location = new System.Drawing.Point(46, 69);
			this.PageStruct.Name = "PageStruct";
			this.PageStruct.SelectedImageIndex = 0;
			this.PageStruct.Size = new System.Drawing.Size(436, 250);
			this.PageStruct.TabIndex = 2;
			// 
			// imageList1
			// 
			foreach (string key in "ieframe_100.ico|Folder gelb.png|Folder grey.png|Subpage.png|Subpage_inactive.png|RecordHS.png|home.gif|RightArrow2HS.png|dir.gif|Home.png|continued.gif|RightArrow2HS.png|Folder.png|bullet.png|StopHS.png|PushpinHS.png|Folder rot.png|StopHS.png".Split('|'))
				this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject(key));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ieframe_100.ico");
			this.imageList1.Images.SetKeyName(1, "Folder gelb.png");
			this.imageList1.Images.SetKeyName(2, "Folder grey.png");
			this.imageList1.Images.SetKeyName(3, "Subpage.png");
			this.imageList1.Images.SetKeyName(4, "Subpage_inactive.png");
			this.imageList1.Images.SetKeyName(5, "RecordHS.png");
			this.imageList1.Images.SetKeyName(6, "home.gif");
			this.imageList1.Images.SetKeyName(7, "RightArrow2HS.png");
			this.imageList1.Images.SetKeyName(8, "dir.gif");
			this.imageList1.Images.SetKeyName(9, "Home.png");
			this.imageList1.Images.SetKeyName(10, "continued.gif");
			this.imageList1.Images.SetKeyName(11, "RightArrow2HS.png");
			this.imageList1.Images.SetKeyName(12, "Folder.png");
			this.imageList1.Images.SetKeyName(13, "bullet.png");
			this.imageList1.Images.SetKeyName(14, "StopHS.png");
			this.imageList1.Images.SetKeyName(15, "PushpinHS.png");
			this.imageList1.Images.SetKeyName(16, "Folder rot.png");
			this.imageList1.Images.SetKeyName(17, "StopHS.png");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(280, 18);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(202, 22);
			this.comboBox1.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.White;
			this.tabPage4.Controls.Add(this.button4);
			this.tabPage4.Controls.Add(this.button3);
			this.tabPage4.Controls.Add(this.dragAndDropListView1);
			this.tabPage4.Controls.Add(this.PageStruct1);
			this.tabPage4.Location = new System.Drawing.Point(4, 23);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(543, 384);
			this.tabPage4.TabIndex = 1;
			this.tabPage4.Text = "tabPage4";
			// 
			// button4
			// 
			this.button4.BackgroundImage = global::az_teaser.Properties.Resources.delete;
			this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.button4.Location = new System.Drawing.Point(296, 8);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(23, 25);
			this.button4.TabIndex = 6;
			this.button4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.BackgroundImage = global::az_teaser.Properties.Resources.Doc_Next;
			this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.button3.Location = new System.Drawing.Point(246, 171);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(44, 34);
			this.button3.TabIndex = 5;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// dragAndDropListView1
			// 
			this.dragAndDropListView1.AllowDrop = true;
			this.dragAndDropListView1.AllowReorder = true;
			this.dragAndDropListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1});
			this.dragAndDropListView1.ContextMenuStrip = this.contextMenuStrip1;
			this.dragAndDropListView1.DragActive = false;
			this.dragAndDropListView1.FullRowSelect = true;
			this.dragAndDropListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.dragAndDropListView1.LineColor = System.Drawing.Color.Black;
			this.dragAndDropListView1.Location = new System.Drawing.Point(296, 38);
			this.dragAndDropListView1.Name = "dragAndDropListView1";
			this.dragAndDropListView1.Size = new System.Drawing.Size(226, 318);
			this.dragAndDropListView1.SmallImageList = this.imageList1;
			this.dragAndDropListView1.TabIndex = 4;
			this.dragAndDropListView1.UseCompatibleStateImageBehavior = false;
			this.dragAndDropListView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 222;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(122, 26);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
			this.deleteToolStripMenuItem.Text = "_delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// PageStruct1
			// 
			this.PageStruct1.FullRowSelect = true;
			this.PageStruct1.HideSelection = false;
			this.PageStruct1.ImageIndex = 0;
			this.PageStruct1.ImageList = this.imageList1;
			this.PageStruct1.Location = new System.Drawing.Point(28, 38);
			this.PageStruct1.Name = "PageStruct1";
			this.PageStruct1.SelectedImageIndex = 0;
			this.PageStruct1.Size = new System.Drawing.Size(212, 318);
			this.PageStruct1.TabIndex = 3;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(33, 426);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(125, 25);
			this.button1.TabIndex = 2;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(402, 426);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(125, 25);
			this.button2.TabIndex = 3;
			this.button2.Text = "button2";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// Compilation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(554, 468);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.tabControl2);
			this.Controls.Add(this.button1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Compilation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Compilation";
			this.Load += new System.EventHandler(this.Compilation_Load);
			this.tabControl2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		#region Draw TreeView
		/// <summary>
		/// Fills the automatic tree. It starts with three fixed entries (allpages, complete,
		/// current) and the homepage "n0", then walks up to four levels below "n0" through nested
		/// GetPageID calls. Group pages and Mode "1" pages are left out together with everything
		/// under them. Top-level pages get Tag "0" and deeper ones Tag "1". Finally the node named
		/// by _cdata.SelectMode is selected.
		/// </summary>
		public void DrawNodes(System.Collections.Generic.Dictionary<string,Pages.Page> MainPages)
		{
			PageStruct.BeginUpdate();
			PageStruct.Nodes.Clear();
			
			System.Windows.Forms.TreeNode nodeAll = new System.Windows.Forms.TreeNode();
			nodeAll.Text = _lg.GetMessages("_all_pages");
			nodeAll.Tag = "0";
			nodeAll.Name = "allpages";
			nodeAll.SelectedImageIndex = 17;
			nodeAll.ImageIndex = 17;
			PageStruct.Nodes.Add(nodeAll);
			
			nodeAll = new System.Windows.Forms.TreeNode();
			nodeAll.Text = _lg.GetMessages("_complete site");
			nodeAll.Tag = "0";
			nodeAll.Name = "complete";
			nodeAll.SelectedImageIndex = 5;
			nodeAll.ImageIndex = 5;
			PageStruct.Nodes.Add(nodeAll);
			
			nodeAll = new System.Windows.Forms.TreeNode();
			nodeAll.Text = _lg.GetMessages("_current site");
			nodeAll.Tag = "0";
			nodeAll.Name = "current";
			nodeAll.SelectedImageIndex = 5;
			nodeAll.ImageIndex = 5;
			PageStruct.Nodes.Add(nodeAll);
			
			// Homepage
			System.Windows.Forms.TreeNode nodePages = new System.Windows.Forms.TreeNode();
			// Throws KeyNotFoundException if the page set has no "n0" entry.
			nodePages.Text = MainPages["n0"].Caption;
			nodePages.Tag = "0";
			nodePages.Name = "n0";
			nodePages.SelectedImageIndex = 0;
			nodePages.ImageIndex = 0;
			PageStruct.Nodes.Add(nodePages);
			
			// Sortierung für Seiten !!neu¡¡
			NameValueCollection nvcPages = GetPageID("n0", MainPages);
			int ag = 1;
			foreach (string pag in nvcPages)
			{
				// The empty block skips a group page just as continue does, so neither the page
				// nor its children appear.
				if (MainPages[nvcPages[pag]].GroupPage == true) // remove Group Pages
				{}
				else if (MainPages[nvcPages[pag]].Mode == "1") // remove all Pages with Mode=1
				{continue;}
				else
				{
					System.Windows.Forms.TreeNode nodePage1 = new System.Windows.Forms.TreeNode();
					nodePage1.Text = MainPages[nvcPages[pag]].Caption;
					nodePage1.Tag = "0";
					nodePage1.Name = nvcPages[pag];
					//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
					ag = 1;
					// GetPageID only returns States "0" and "1", so the icon is 1 for State "0"
					// and 2 for State "1".
					if (MainPages[nvcPages[pag]].State == "1")
						ag = 2;
					if (MainPages[nvcPages[pag]].Mode == "1")
						ag = ag + 2;
					nodePage1.SelectedImageIndex = ag;
					nodePage1.ImageIndex = ag;
					nodePages.Nodes.Add(nodePage1);

					// Subpages
					NameValueCollection nvcPage = GetPageID(nvcPages[pag], MainPages);
					foreach (string ag1 in nvcPage)
					{
						if (MainPages[nvcPage[ag1]].GroupPage == true) // remove Subpages if page is type of group
						{}
						else if (MainPages[nvcPage[ag1]].Mode == "1") // remove all Pages with Mode=1
						{continue;}
						else
						{
							System.Windows.Forms.TreeNode nodeSubPage = new System.Windows.Forms.TreeNode();
							nodeSubPage.Text = MainPages[nvcPage[ag1]].Caption;
							nodeSubPage.Tag = "1";
							nodeSubPage.Name = nvcPage[ag1];
							//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
							int af = 1;
							if (MainPages[nvcPage[ag1]].State == "1")
								af = 2;
							if (MainPages[nvcPage[ag1]].Mode == "1")
								af = af + 2;
							nodeSubPage.SelectedImageIndex = af;
							nodeSubPage.ImageIndex = af;
							nodePage1.Nodes.Add(nodeSubPage);
							
							// PagesStruct in TreeView ausgeben
							if (MainPages[nvcPages[pag]].IsExpandend == true)
								nodePage1.Expand();
							
							// Subsubpages
							NameValueCollection nvcSubPage = GetPageID(nvcPage[ag1], MainPages);
							// The count check only avoids entering an empty loop; it has no other
							// effect.
							if (nvcSubPage.Count > 0)
							{
								foreach (string ag2 in nvcSubPage)
								{
									if (MainPages[nvcSubPage[ag2]].GroupPage == true) // remove Group Pages
									{}
									else if (MainPages[nvcSubPage[ag2]].Mode == "1") // remove all Pages with Mode=1
									{continue;}
									else
									{
										System.Windows.Forms.TreeNode nodeSubPageName = new System.Windows.Forms.TreeNode();
										nodeSubPageName.Text = MainPages[nvcSubPage[ag2]].Caption;
										nodeSubPageName.Tag = "1";
										nodeSubPageName.Name = nvcSubPage[ag2];
										//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
										af = 1;
										if (MainPages[nvcSubPage[ag2]].State == "1")
											af = 2;
										if (MainPages[nvcSubPage[ag2]].Mode == "1")
											af = af + 2;
										nodeSubPageName.SelectedImageIndex = af;
										nodeSubPageName.ImageIndex = af;
										nodeSubPage.Nodes.Add(nodeSubPageName);
										
										// PagesStruct in TreeView ausgeben
										if (MainPages[nvcSubPage[ag2]].IsExpandend == true)
											nodeSubPage.Expand();

										// Sub end Subpages
										NameValueCollection nvcSubSubPage = GetPageID(nvcSubPage[ag2], MainPages);
										foreach (string ag3 in nvcSubSubPage)
										{
											if (MainPages[nvcSubSubPage[ag3]].GroupPage == true) // remove Group Pages
											{}
											else if (MainPages[nvcSubSubPage[ag3]].Mode == "1") // remove all Pages with Mode=1
											{continue;}
											else
											{
												System.Windows.Forms.TreeNode nodeSubSubPageName = new System.Windows.Forms.TreeNode();
												nodeSubSubPageName.Text = MainPages[nvcSubSubPage[ag3]].Caption;
												nodeSubSubPageName.Tag = "1";
												nodeSubSubPageName.Name = nvcSubSubPage[ag3];
												//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
												af = 1;
												if (MainPages[nvcSubSubPage[ag3]].State == "1")
													af = 2;
												if (MainPages[nvcSubSubPage[ag3]].Mode == "1")
													af = af + 2;
												nodeSubSubPageName.SelectedImageIndex = af;
												nodeSubSubPageName.ImageIndex = af;
												// Fourth-level pages hang under the third-level
												// node, and no deeper level is read.
												nodeSubPageName.Nodes.Add(nodeSubSubPageName);

												// PagesStruct in TreeView ausgeben
												if (MainPages[nvcSubSubPage[ag3]].IsExpandend == true)
													nodeSubPage.Expand();
											}
										}
									}
								}
							}
						}
					}
					// The child collection is cleared once its subtree is built; a new one comes
					// from GetPageID on each pass.
					nvcPage.Clear();
				}
			}
			PageStruct.EndUpdate();
			
			// Setzt die Markierung auf einen existierende Eintrag...
			System.Windows.Forms.TreeNode[] selNode = PageStruct.Nodes.Find(_cdata.SelectMode, true);
			// SelectMode may name no node, for example a page that was removed or filtered out as
			// a group or Mode "1" page. The selection then falls back to the homepage, which is
			// always added above, so selNode[0] exists.
			if (selNode.Length < 1)
			{
				selNode = PageStruct.Nodes.Find("n0", true);
			}
			PageStruct.SelectedNode = selNode[0];
			selNode[0].EnsureVisible();
			
			nvcPages.Clear();
		}
		#endregion
		
		#region Draw TreeView for Man
		/// <summary>
		/// Builds the manual source tree with the same four-level walk as DrawNodes. It adds no
		/// fixed entries and skips only group pages, so Mode "1" pages stay visible with their own
		/// icons. It always selects the homepage.
		/// </summary>
		public void DrawManNodes(System.Collections.Generic.Dictionary<string,Pages.Page> MainPages)
		{
			PageStruct1.BeginUpdate();
			PageStruct1.Nodes.Clear();
			
			// Homepage
			System.Windows.Forms.TreeNode nodePages = new System.Windows.Forms.TreeNode();
			nodePages.Text = MainPages["n0"].Caption;
			nodePages.Tag = "0";
			nodePages.Name = "n0";
			nodePages.SelectedImageIndex = 0;
			nodePages.ImageIndex = 0;
			PageStruct1.Nodes.Add(nodePages);
			
			// Sortierung für Seiten !!neu¡¡
			NameValueCollection nvcPages = GetPageID("n0", MainPages);
			int ag = 1;
			foreach (string pag in nvcPages)
			{
				if (MainPages[nvcPages[pag]].GroupPage == true) // remove Group Pages
				{}
				else
				{
					System.Windows.Forms.TreeNode nodePage1 = new System.Windows.Forms.TreeNode();
					nodePage1.Text = MainPages[nvcPages[pag]].Caption;
					nodePage1.Tag = "0";
					nodePage1.Name = nvcPages[pag];
					//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
					ag = 1;
					if (MainPages[nvcPages[pag]].State == "1")
						ag = 2;
					// Here Mode "1" pages do reach this line. For example, State "0" with Mode "1"
					// gives icon 3, and State "1" with Mode "1" gives 2 + 2 = 4.
					if (MainPages[nvcPages[pag]].Mode == "1")
						ag = ag + 2;
					nodePage1.SelectedImageIndex = ag;
					nodePage1.ImageIndex = ag;
					nodePages.Nodes.Add(nodePage1);

					// Subpages
					NameValueCollection nvcPage = GetPageID(nvcPages[pag], MainPages);
					foreach (string ag1 in nvcPage)
					{
						if (MainPages[nvcPage[ag1]].GroupPage == true) // remove Subpages if page is type of group
						{}
						else
						{
							System.Windows.Forms.TreeNode nodeSubPage = new System.Windows.Forms.TreeNode();
							nodeSubPage.Text = MainPages[nvcPage[ag1]].Caption;
							nodeSubPage.Tag = "1";
							nodeSubPage.Name = nvcPage[ag1];
							//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
							int af = 1;
							if (MainPages[nvcPage[ag1]].State == "1")
								af = 2;
							if (MainPages[nvcPage[ag1]].Mode == "1")
								af = af + 2;
							nodeSubPage.SelectedImageIndex = af;
							nodeSubPage.ImageIndex = af;
							nodePage1.Nodes.Add(nodeSubPage);
							
							// PagesStruct in TreeView ausgeben
							if (MainPages[nvcPages[pag]].IsExpandend == true)
								nodePage1.Expand();
							
							// Subsubpages
							NameValueCollection nvcSubPage = GetPageID(nvcPage[ag1], MainPages);
							if (nvcSubPage.Count > 0)
							{
								foreach (string ag2 in nvcSubPage)
								{
									if (MainPages[nvcSubPage[ag2]].GroupPage == true) // remove Group Pages
									{}
									else
									{
										System.Windows.Forms.TreeNode nodeSubPageName = new System.Windows.Forms.TreeNode();
										nodeSubPageName.Text = MainPages[nvcSubPage[ag2]].Caption;
										nodeSubPageName.Tag = "1";
										nodeSubPageName.Name = nvcSubPage[ag2];
										//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
										af = 1;
										if (MainPages[nvcSubPage[ag2]].State == "1")
											af = 2;
										if (MainPages[nvcSubPage[ag2]].Mode == "1")
											af = af + 2;
										nodeSubPageName.SelectedImageIndex = af;
										nodeSubPageName.ImageIndex = af;
										nodeSubPage.Nodes.Add(nodeSubPageName);
										
										// PagesStruct in TreeView ausgeben
										if (MainPages[nvcSubPage[ag2]].IsExpandend == true)
											nodeSubPage.Expand();

										// Sub end Subpages
										NameValueCollection nvcSubSubPage = GetPageID(nvcSubPage[ag2], MainPages);
										foreach (string ag3 in nvcSubSubPage)
										{
											if (MainPages[nvcSubSubPage[ag3]].GroupPage == true) // remove Group Pages
											{}
											else
											{
												System.Windows.Forms.TreeNode nodeSubSubPageName = new System.Windows.Forms.TreeNode();
												nodeSubSubPageName.Text = MainPages[nvcSubSubPage[ag3]].Caption;
												nodeSubSubPageName.Tag = "1";
												nodeSubSubPageName.Name = nvcSubSubPage[ag3];
												//STEP07 : Icons ins TreeView anzeigen 16px x 16px Inaktiv
												af = 1;
												if (MainPages[nvcSubSubPage[ag3]].State == "1")
													af = 2;
												if (MainPages[nvcSubSubPage[ag3]].Mode == "1")
													af = af + 2;
												nodeSubSubPageName.SelectedImageIndex = af;
												nodeSubSubPageName.ImageIndex = af;
												nodeSubPageName.Nodes.Add(nodeSubSubPageName);
												
												// PagesStruct in TreeView ausgeben
												if (MainPages[nvcSubSubPage[ag3]].IsExpandend == true)
													nodeSubPage.Expand();
											}
										}
									}
								}
							}
						}
					}
					nvcPage.Clear();
				}
			}
			// Selecting the homepage guarantees that InsertPage() has a selected node even before
			// the user clicks anything.
			System.Windows.Forms.TreeNode[] selNode = PageStruct1.Nodes.Find("n0", true);
			PageStruct1.SelectedNode = selNode[0];
			PageStruct1.EndUpdate();
			
			nvcPages.Clear();
		}
		#endregion
		
		#region Other Methods
		/// <summary>
		/// Returns the ids of the direct children of id that have State "0" or "1", keyed by their
		/// Sort string and ordered by TopicSort. An empty collection means the page has no such
		/// children.
		/// </summary>
		private System.Collections.Specialized.NameValueCollection GetPageID(string id, System.Collections.Generic.Dictionary<string,Pages.Page> MainPages)
		{
			System.Collections.Generic.Dictionary<string,Pages.Page>.KeyCollection keyColl = MainPages.Keys;
			NameValueCollection nvcPages = new NameValueCollection();

			// Suchen...
			foreach (string s in keyColl)
			{	if (MainPages[s].Parent == id && (MainPages[s].State == "0" || MainPages[s].State == "1"))
				{
					// NameValueCollection.Add on an existing key would append the id to the old
					// value with a comma. Padding with spaces keeps one id per key: two pages with
					// Sort "5" get the keys "5" and "5 ".
					string sortKey = MainPages[s].Sort;
					// The indexer returns null for a missing key, which ends the padding loop.
					while (nvcPages[sortKey] != null)
						sortKey += " ";
					nvcPages.Add(sortKey, s);
				}
			}

			// Anzahl größer 1, dann sortieren
			if (nvcPages.Count > 1)
				nvcPages = TopicSort(nvcPages);
			
			return nvcPages;
		}

		/// <summary>
		/// Sorts the keys as strings, not numbers, so Sort "10" comes before "9". It then refills
		/// the same collection in that order and returns it.
		/// </summary>
		private NameValueCollection TopicSort(System.Collections.Specialized.NameValueCollection name)
		{
			NameValueCollection temp = new NameValueCollection(name.Count);
			string[] resArray = name.AllKeys;
			Array.Sort(resArray);
			foreach (string res in resArray)
			{
				temp.Add(res, name[res]);
			}
			name.Clear();
			// Copies the sorted entries back into the original instance before the temporary
			// collection is cleared.
			name.Add(temp);
			temp.Clear();
			return name;
		}

		/// <summary>
		/// Validates and saves the dialog. The manual tab needs at least one list item. On the
		/// automatic tab, a real page node must be published (State "0"), while the three fixed
		/// nodes always pass. On success the choice is written into cData and the dialog closes.
		/// </summary>
		void button1_Click(object sender, System.EventArgs e)
		{
			if ((tabControl2.SelectedIndex == 1) && (dragAndDropListView1.Items.Count < 1))
			{
				SentraComponents.InfoForm noti = new SentraComponents.InfoForm();
				noti.OK = Lg.GetMessages("_ok");
				noti.Header = Lg.GetMessages("_info");
				noti.Message = Lg.GetMessages("_empty_manuel");
				noti.ShowDialog();
			}
			else
			{
				// The automatic tree's selection is saved as SelectMode even when the manual tab
				// is active.
				System.Windows.Forms.TreeNode xNode = PageStruct.SelectedNode;

				if (tabControl2.SelectedIndex == 0)
				{
					// Prüfen - TrailWithPages = erlaubt
					if (xNode.Name != "complete" && xNode.Name != "current" && xNode.Name != "allpages"
					    && _data.PageStructure[xNode.Name].State != "0") // Pfüfen - ungveröffentlichte Seiten
					{
						SentraComponents.InfoForm noti = new SentraComponents.InfoForm();
						noti.OK = Lg.GetMessages("_ok");
						noti.Header = Lg.GetMessages("_info");
						noti.Message = Lg.GetMessages("_invalid_page");
						noti.ShowDialog();
						return;
					}
				}
				
				// Also - in einen String wandeln für Speicherung
				cData.ManualData = "";
				// The list is read in its displayed order, so drag reordering is kept. For
				// example, items "n3" and "n7" give "n3|n7", and an empty list gives "".
				for (int i = 0; i < dragAndDropListView1.Items.Count; i++)
				{
					cData.ManualData += dragAndDropListView1.Items[i].Name + "|";
				}
				cData.ManualData = cData.ManualData.TrimEnd('|');

				_cdata.PageTyp = comboBox1.SelectedIndex;
				_cdata.SelectMode = xNode.Name;

				if (tabControl2.SelectedIndex == 1)
					_cdata.ManualMode = true;
				else
					_cdata.ManualMode = false;

				// Ret must be set before Close, because the caller reads it after the dialog
				// returns.
				_ret = "ok";
				Close();
			}
		}
		#endregion
		
		/// <summary>
		/// Returns true when the page is not yet in the list. For a duplicate it asks the user and
		/// returns true only on a "yes" answer, so the same page can appear more than once.
		/// </summary>
		private bool CheckPageExists(string name)
		{
			bool is1 = false;
			for (int i = 0; i < dragAndDropListView1.Items.Count; i++)
			{
				if (dragAndDropListView1.Items[i].Name == name)
				{
					is1 = true;
					break;
				}
			}
			if (!(is1))
				return true;
			
			SentraComponents.Confirm conf = new SentraComponents.Confirm();
			conf.Header = Lg.GetMessages("_info");
			conf.Message = Lg.GetMessages("_already_exists");
			conf.Yes = Lg.GetMessages("_yes");
			conf.No = Lg.GetMessages("_no");
			conf.ShowDialog();
			if (conf.Ret == "yes")
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Used when restoring saved ids. Unlike InsertPage(), it highlights problem pages: the
		/// page named in Data.Errors.Para1 and any page whose numeric State is above 0 get a
		/// MistyRose background, and the latter also get image 16. A non-numeric State makes
		/// Convert.ToInt16 throw.
		/// </summary>
		private void InsertPage(string index)
		{
			System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
			item.Text = _data.PageStructure[index].Caption;
			item.Name = index;

			// geänderte Seite = Hintergrund ändern
			if (Data.Errors != null)
			{
				if (Data.Errors.Para1 == index)
					item.BackColor = System.Drawing.Color.MistyRose;
			}
			item.StateImageIndex = 1;
			item.ImageIndex = 1;
			// Mode "1" pages get icon 3 instead of 1, the same as in the manual tree.
			if (_data.PageStructure[index].Mode == "1")
			{
				item.StateImageIndex = 3;
				item.ImageIndex = 3;
			}
			// ungültige Seiten Icons
			if (Convert.ToInt16(_data.PageStructure[index].State) > 0)
			{
				item.BackColor = System.Drawing.Color.MistyRose;
				item.ImageIndex = 16;
			}
			
			dragAndDropListView1.Items.Add(item);
		}

		/// <summary>
		/// Removes every selected list item; it does nothing when no item is selected.
		/// </summary>
		private void DeletePage()
		{
			foreach (System.Windows.Forms.ListViewItem item in dragAndDropListView1.SelectedItems)
			{
				dragAndDropListView1.Items.Remove(item);
			}
		}
		
		/// <summary>
		/// Adds the page selected in PageStruct1 to the end of the manual list. The state check
		/// runs before the duplicate prompt, so unpublished pages are rejected without asking. That
		/// includes "n0" unless its State is "0". Items added here never get error coloring.
		/// </summary>
		void InsertPage()
		{
			System.Windows.Forms.TreeNode _selpage = PageStruct1.SelectedNode;
			
			// Prüfen - Seite darf nicht inaktiv sein
			if (_data.PageStructure[_selpage.Name].State != "0")
			{
				SentraComponents.InfoForm noti = new SentraComponents.InfoForm();
				noti.OK = Lg.GetMessages("_ok");
				noti.Header = Lg.GetMessages("_info");
				noti.Message = Lg.GetMessages("_invalid_page");
				noti.ShowDialog();
				return;
			}
			
			if (CheckPageExists(_selpage.Name))
			{
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
				item.Text = _data.PageStructure[_selpage.Name].Caption;
				item.Name = _selpage.Name;
				item.StateImageIndex = 1;
				item.ImageIndex = 1;
				if (_data.PageStructure[_selpage.Name].Mode == "1")
				{
					item.StateImageIndex = 3;
					item.ImageIndex = 3;
				}
				dragAndDropListView1.Items.Add(item);
			}
		}

		/// <summary>
		/// The arrow button does the same as a double click on the source tree.
		/// </summary>
		void button3_Click(object sender, System.EventArgs e)
		{
			this.InsertPage();
		}
		
		/// <summary>
		/// The delete button and the context menu item share DeletePage.
		/// </summary>
		void button4_Click(object sender, System.EventArgs e)
		{
			this.DeletePage();
		}

		void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.DeletePage();
		}
	}
}
