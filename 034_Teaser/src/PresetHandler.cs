/*
 * Manages saved box-style presets kept as PHP-serialized text: it lists them, saves the current
 * settings as a new preset, renames, deletes, exports, imports and loads factory presets. Loading
 * starts from a one-shot timer that reads PresetFile and deserializes a Hashtable of Hashtables
 * keyed "0", "1", and so on. ReadFromHT turns each entry into a PresetItem in MyPresets and, when
 * asked, adds a list row whose Name is the preset hash and whose Tag is the item. Saving,
 * renaming, deleting and importing each rewrite the whole file through SavePresets and
 * MakePresetData. Exported files carry the plugin's MyID as a prefix, and imports require it. The
 * caller supplies Data, LangFile, PresetFile, Idx, Item and Defs, and reads Ret, Item and Idx
 * after the form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using SentraComponents;
using SentraComponents.Classes.ClassLib;
using LangCtrl;
using System.Collections;
using ViewColumnSorter = PluginHandler.ListViewColumnSorter;

namespace Teaser
	{
	public class PresetHandler : Form
		{
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButton1;
		private ToolStripSeparator toolStripSeparator1;
		private ListView listView1;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Button button1;
		private Timer timer1;
		private ColumnHeader columnHeader3;
		private Button button2;
		private ToolStripButton toolStripButton3;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButton4;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		private ToolStripButton toolStripButton5;
		private ToolStripButton toolStripButton6;
		#region System Code

		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}
		/// <summary>
		/// Toolbar buttons in display order are export (4), import (5), factory presets (6), save
		/// (1), edit (3) and delete (2). button1 is also the form's CancelButton, so Escape closes
		/// the form. Both file dialogs filter on *.txp.
		/// </summary>
		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.button1 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.button2 = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.toolStripButton2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(575, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton4.Image = global::Teaser.Properties.Resources.FillUpHS;
			this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton4.Text = "toolStripButton4";
			this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton5.Image = global::Teaser.Properties.Resources.FillDownHS;
			this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton5.Text = "toolStripButton5";
			this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = global::Teaser.Properties.Resources.saveHS;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "_save_current_settings";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton3.Image = global::Teaser.Properties.Resources.EditTableHS;
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton3.Text = "toolStripButton3";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = global::Teaser.Properties.Resources.delete;
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.LabelWrap = false;
			this.listView1.Location = new System.Drawing.Point(0, 28);
			this.listView1.Name = "listView1";
			this.listView1.ShowItemToolTips = true;
			this.listView1.Size = new System.Drawing.Size(575, 434);
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 110;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 110;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 290;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(455, 484);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(108, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(13, 484);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(263, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.CheckPathExists = false;
			this.saveFileDialog1.Filter = "Presets|*.txp";
			this.saveFileDialog1.RestoreDirectory = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Presets|*.txp";
			this.openFileDialog1.RestoreDirectory = true;
			// 
			// toolStripButton6
			// 
			this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton6.Image = global::Teaser.Properties.Resources.OrgChartHS1;
			this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton6.Name = "toolStripButton6";
			this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton6.Text = "toolStripButton6";
			this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
			// 
			// PresetHandler
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(575, 532);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.toolStrip1);
			this.ForeColor = System.Drawing.Color.Black;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PresetHandler";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PresetHandler";
			this.Load += new System.EventHandler(this.PresetHandler_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

			}
		private System.ComponentModel.IContainer components = null;
		#endregion
		/// <summary>
		/// When true, column clicks are ignored.
		/// </summary>
		private bool UpdateActive = false;
		/// <summary>
		/// Supplies MyID, which is written before exported data and must start any imported or
		/// factory file.
		/// </summary>
		private PluginIF.PluginData _data = null;
		/// <summary>
		/// Template index of the current settings. Saving is refused above 20, and applying a
		/// preset sets it from the preset's ID.
		/// </summary>
		private int _idx = 1;
		private string _langfile = "";
		private string _presetfile = string.Empty;
		/// <summary>
		/// Current box settings. A new preset stores this object as its BoxData, and applying a
		/// preset replaces it with a clone.
		/// </summary>
		private BoxItem _item = new BoxItem();
		/// <summary>
		/// Template definitions indexed by preset ID. ReadFromHT takes each preset's name from
		/// here, so an ID outside the list throws.
		/// </summary>
		private List<BoxItem> _defs = new List<BoxItem>();
		/// <summary>
		/// Stays "cancel" unless button2 applies a preset.
		/// </summary>
		private string _ret="cancel";
		/// <summary>
		/// In-memory copy of the preset file. List rows reach its items through Tag and are matched
		/// to them by PresetHash.
		/// </summary>
		private PresetData MyPresets = new PresetData();
		private ViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// Live selected-items collection of listView1, used by the edit, delete and export
		/// buttons.
		/// </summary>
		private ListView.SelectedListViewItemCollection MySelected;
		/// <summary>
		/// Installs the column sorter. The column-click handler is attached only at the end of
		/// timer1_Tick, so clicks before loading finishes do nothing.
		/// </summary>
		public PresetHandler()
			{
			InitializeComponent();
			MySelected = listView1.SelectedItems;
			lvwColumnSorter = new ViewColumnSorter();
			// Create an instance of a ListView column sorter and assign it 
			// to the clickableListView's ListViewItemSorter property.
			listView1.ListViewItemSorter = lvwColumnSorter;
			}
		/// <summary>
		/// A click on the current sort column flips the order; a click on any other column sorts
		/// that column ascending. Example: if column 1 is not the sort column, two clicks on it
		/// give ascending, then descending.
		/// </summary>
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
			{
			if (UpdateActive) return;
			if (e.Column == lvwColumnSorter.SortColumn)
				{
				if (lvwColumnSorter.Order == SortOrder.Ascending)
					{
					lvwColumnSorter.Order = SortOrder.Descending;
					}
				else
					{
					lvwColumnSorter.Order = SortOrder.Ascending;
					}
				}
			else
				{
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;
				}
			listView1.Sort();
			}
		public PluginIF.PluginData Data
			{
			get { return _data; }
			set { _data = value; }
			}
		public int Idx
			{
			get { return _idx; }
			set { _idx = value; }
			}
		public string LangFile
			{
			get { return _langfile; }
			set { _langfile = value; }
			}
		public string PresetFile
			{
			get { return _presetfile; }
			set { _presetfile = value; }
			}
		public BoxItem Item
			{
			get { return _item; }
			set { _item = value; }
			}
		public List<BoxItem> Defs
			{
			set { _defs = value; }
			}
		public string Ret
			{
			get { return _ret; }
			set { _ret = value; }
			}

		/// <summary>
		/// Enables the factory-preset button only when factory-presets.txp exists in the working
		/// directory. It then localizes all texts, resets the column widths and starts the timer
		/// that loads the presets.
		/// </summary>
		private void PresetHandler_Load(object sender, EventArgs e)
			{
			if (File.Exists("./factory-presets.txp"))
				toolStripButton6.Enabled = true;
			else
				toolStripButton6.Enabled = false;
			LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
			lang.LangFile = _langfile;
			button1.Text = lang.GetMessages("_close");
			this.Text = lang.GetMessages("_preset_handler");
			button2.Text = lang.GetMessages("_use_sel_preset");
			toolStripButton1.Text = lang.GetMessages("_save_current_settings");
			toolStripButton3.Text = lang.GetMessages("_sel_1st_edit");
			toolStripButton2.Text = lang.GetMessages("_sel_delete");
			toolStripButton4.Text = lang.GetMessages("_sel_export");
			toolStripButton5.Text = lang.GetMessages("_import");
			toolStripButton6.Text = lang.GetMessages("_factory_presets");
			listView1.Columns[0].Width = 110;
			listView1.Columns[1].Width = 110;
			listView1.Columns[2].Width = 290;
			listView1.Columns[0].Text = lang.GetMessages("_name");
			listView1.Columns[1].Text = lang.GetMessages("_border_style");
			listView1.Columns[2].Text = lang.GetMessages("_description");
			lang.Dispose();
			timer1.Enabled = true;
			}
		/// <summary>
		/// Walks the keys "0" to Count-1, so the table needs the consecutive string keys that
		/// MakePresetData writes; a missing key leaves hashItem null and throws. Each entry appends
		/// a PresetItem and fills data.MyData[i], which assumes data starts empty, so callers clear
		/// it first.
		/// </summary>
		private PresetData ReadFromHT(Hashtable ht, PresetData data, bool AddList)
			{
			for (int i = 0; i < ht.Count; i++)
				{
				Hashtable hashItem = (Hashtable)ht[i.ToString()];
				data.MyData.Add(new PresetItem());

				// BackgroundMode and the gradient fields are read only when their key is present,
				// so older entries keep the BoxData defaults. All three gradient values hang on
				// GradActive alone.
				if (hashItem.ContainsKey("BackgroundMode"))
					{
					data.MyData[i].BoxData.BackgroundMode = Convert.ToInt16(hashItem["BackgroundMode"]);
					}
				if (hashItem.ContainsKey("GradActive"))
					{
					data.MyData[i].BoxData.GradWidth = Convert.ToInt16(hashItem["GradWidth"]);
					data.MyData[i].BoxData.GradMode = Convert.ToInt16(hashItem["GradMode"]);
					data.MyData[i].BoxData.GradActive = Convert.ToBoolean(hashItem["GradActive"]);
					}
				data.MyData[i].BoxData.text_color = (string)hashItem["text_color"];
				data.MyData[i].BoxData.link_color = (string)hashItem["link_color"];
				data.MyData[i].BoxData.hover_link_color = (string)hashItem["hover_link_color"];
				data.MyData[i].BoxData.colorize_color_black = (string)hashItem["colorize_color_black"];
				data.MyData[i].BoxData.colorize_color = (string)hashItem["colorize_color"];
				data.MyData[i].BoxData.highlight_bg = (string)hashItem["highlight_bg"];
				data.MyData[i].BoxData.highlight_color = (string)hashItem["highlight_color"];
				data.MyData[i].BoxData.highlight_link_color = (string)hashItem["highlight_link_color"];
				data.MyData[i].BoxData.teaser_caption_fontsize = (string)hashItem["teaser_caption_fontsize"];
				data.MyData[i].BoxData.teaser_author_fontsize = (string)hashItem["teaser_author_fontsize"];
				data.MyData[i].BoxData.more_link_color = (string)hashItem["more_link_color"];
				data.MyData[i].BoxData.hover_more_link_color = (string)hashItem["hover_more_link_color"];
				data.MyData[i].BoxData.teaser_addtext_fontsize = (string)hashItem["teaser_addtext_fontsize"];
				data.MyData[i].BoxData.border_width = Convert.ToInt16(hashItem["border_width"]);
				data.MyData[i].BoxData.text_fontsize = (string)hashItem["text_fontsize"];
				data.MyData[i].BoxData.column_bg_color_black = (string)hashItem["column_bg_color_black"];
				data.MyData[i].BoxData.column_bg_color = (string)hashItem["column_bg_color"];
				data.MyData[i].BoxData.column_bg_color_trans = Convert.ToBoolean(hashItem["column_bg_color_trans"]);
				data.MyData[i].BoxData.edit_info = (string)hashItem["edit_info"];
				// edit_info is a '|'-separated list. NotEditable is cleared, then each part is
				// added as both key and value; for example, "a|b" yields the keys a and b.
				string[] split = data.MyData[i].BoxData.edit_info.Split(new Char[1] { '|' });
				data.MyData[i].BoxData.NotEditable.Clear();
				foreach (string s in split)
					{
					data.MyData[i].BoxData.NotEditable.Add(s, s);
					}
				data.MyData[i].BoxData.BorderMinWidth = Convert.ToInt16(hashItem["BorderMinWidth"]);
				data.MyData[i].BoxData.BorderMaxWidth = Convert.ToInt16(hashItem["BorderMaxWidth"]);
				data.MyData[i].BoxData.tsrImgSmallxScal = (string)hashItem["tsrImgSmallxScal"];
				// The display name comes from _defs by ID, not from the stored "Name" value; for
				// example, ID "3" gives _defs[3].Name.
				data.MyData[i].BoxData.Name = _defs[Convert.ToInt16(hashItem["ID"])].Name;

				data.MyData[i].Description = (string)hashItem["Description"];
				data.MyData[i].Caption = (string)hashItem["Caption"];
				data.MyData[i].ID = (string)hashItem["ID"];
				data.MyData[i].PresetHash = (string)hashItem["PresetHash"];
				if (AddList) Add2List(data.MyData[i]);
				}
			return data;
			}
		/// <summary>
		/// Disables itself first so the load runs only once. Text shorter than 10 characters counts
		/// as no presets and returns before the column-click handler is attached.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
			{
			timer1.Enabled = false;
			if (File.Exists(_presetfile))
				{
				TextReader tr = new StreamReader(_presetfile);
				string PresetData = tr.ReadToEnd();
				tr.Close();
				tr.Dispose();
				if (PresetData.Length < 10) return;
				PHPserializer php = new PHPserializer();
				Hashtable ht = (Hashtable)php.Deserialize(PresetData);
				MyPresets.MyData.Clear();
				ReadFromHT(ht, MyPresets, true);
				// With MultiSelect off, selecting row 0 clears the selections that Add2List made,
				// leaving only the first row selected before multi-select is restored.
				listView1.MultiSelect = false;
				listView1.Items[0].Selected = true;
				listView1.MultiSelect = true;
				}
			listView1.ColumnClick += new ColumnClickEventHandler(listView1_ColumnClick);
			}
		/// <summary>
		/// The row's Name is the preset hash, which Find and FindIndex use to pair rows with
		/// MyPresets. The columns show caption, template name and description. Each new row is
		/// selected and scrolled into view.
		/// </summary>
		private void Add2List(PresetItem item)
			{
			ListViewItem LVItem = new ListViewItem();
			LVItem.Name = item.PresetHash;
			LVItem.Tag = item;
			LVItem.Text = item.Caption;
			LVItem.SubItems.Add(item.BoxData.Name);
			LVItem.SubItems.Add(item.Description);
			listView1.Items.Add(LVItem);
			LVItem.Selected = true;
			LVItem.EnsureVisible();
			}
		/// <summary>
		/// Linear search by hash, used to refuse duplicates when saving and importing.
		/// </summary>
		private bool HashExists(string hash)
			{
			for (int i = 0; i < MyPresets.MyData.Count; i++)
				{
				if (MyPresets.MyData[i].PresetHash == hash) return true;
				}
			return false;
			}
		/// <summary>
		/// Returns the caption of the preset with this hash, or an empty string if none matches.
		/// </summary>
		private string GetName(string hash)
			{
			for (int i = 0; i < MyPresets.MyData.Count; i++)
				{
				if (MyPresets.MyData[i].PresetHash == hash) return MyPresets.MyData[i].Caption;
				}
			return "";
			}
		/// <summary>
		/// Refuses index values above 20, and refuses settings whose hash already exists, naming
		/// the existing preset in the message. Otherwise it asks for a caption and description,
		/// stores _item under the hash computed with _idx, adds the row and rewrites the file.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
			{
			LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
			lang.LangFile = _langfile;
			if (_idx > 20)
				{
				InfoForm info = new InfoForm();
				info.Header = lang.GetMessages("_info");
				info.OK = lang.GetMessages("_ok");
				info.Message = lang.GetMessages("_template_cannot_saved");
				info.ShowDialog();
				return;
				}
			string hash = _item.GetHash(_idx);
			if (HashExists(hash))
				{
				InfoForm info = new InfoForm();
				info.Header = lang.GetMessages("_info");
				info.OK = lang.GetMessages("_ok");
				info.Message = lang.GetMessages("_preset_exists_save").Replace("{{PRESET}}", GetName(hash));
				info.ShowDialog();
				return;
				}
			EnterName enter = new EnterName();
			enter.LangFile = _langfile;
			enter.ShowDialog();
			PresetItem pItem = new PresetItem();
			pItem.BoxData = _item;
			pItem.PresetHash = hash;
			pItem.Caption = enter.Caption;
			pItem.Description = enter.Description;
			pItem.ID = _idx.ToString();
			MyPresets.MyData.Add(pItem);
			// MultiSelect is off during Add2List so the new row ends up as the only selection.
			listView1.MultiSelect = false;
			Add2List(pItem);
			listView1.MultiSelect = true;

			SavePresets();
			}
		/// <summary>
		/// Overwrites PresetFile with all of MyPresets. No MyID prefix is written here, which
		/// matches timer1_Tick reading the file without one.
		/// </summary>
		private void SavePresets()
			{
			string PresetData = MakePresetData(MyPresets);
			PHPserializer php = new PHPserializer();
			TextWriter tw = new StreamWriter(_presetfile);
			tw.Write(PresetData);
			tw.Close();
			tw.Dispose();
			}
		/// <summary>
		/// Builds one Hashtable per preset under the keys "0", "1", and so on, which is the layout
		/// ReadFromHT walks. Most numbers and booleans are stored as strings via ToString, while
		/// the three gradient values are added as they are. The serialized text is returned.
		/// </summary>
		private string MakePresetData(PresetData datas)
			{
			Hashtable ht = new Hashtable();
			for (int i = 0; i < datas.MyData.Count; i++)
				{
				Hashtable myd = new Hashtable();
				myd.Add("text_color", datas.MyData[i].BoxData.text_color);
				myd.Add("link_color", datas.MyData[i].BoxData.link_color);
				myd.Add("hover_link_color", datas.MyData[i].BoxData.hover_link_color);
				myd.Add("colorize_color", datas.MyData[i].BoxData.colorize_color);
				myd.Add("colorize_color_black", datas.MyData[i].BoxData.colorize_color_black);
				myd.Add("BackgroundMode", datas.MyData[i].BoxData.BackgroundMode.ToString());
				myd.Add("highlight_bg", datas.MyData[i].BoxData.highlight_bg);
				myd.Add("highlight_color", datas.MyData[i].BoxData.highlight_color);
				myd.Add("highlight_link_color", datas.MyData[i].BoxData.highlight_link_color);
				myd.Add("more_link_color", datas.MyData[i].BoxData.more_link_color);
				myd.Add("hover_more_link_color", datas.MyData[i].BoxData.hover_more_link_color);
				myd.Add("tsrImgSmallxScal", datas.MyData[i].BoxData.tsrImgSmallxScal);
				myd.Add("teaser_caption_fontsize", datas.MyData[i].BoxData.teaser_caption_fontsize);
				myd.Add("teaser_author_fontsize", datas.MyData[i].BoxData.teaser_author_fontsize);
				myd.Add("teaser_addtext_fontsize", datas.MyData[i].BoxData.teaser_addtext_fontsize);
				myd.Add("text_fontsize", datas.MyData[i].BoxData.text_fontsize);
				myd.Add("column_bg_color", datas.MyData[i].BoxData.column_bg_color);
				myd.Add("column_bg_color_black", datas.MyData[i].BoxData.column_bg_color_black);
				myd.Add("column_bg_color_trans", datas.MyData[i].BoxData.column_bg_color_trans.ToString());
				myd.Add("border_width", datas.MyData[i].BoxData.border_width.ToString());
				myd.Add("edit_info", datas.MyData[i].BoxData.edit_info);
				myd.Add("BorderMinWidth", datas.MyData[i].BoxData.BorderMinWidth.ToString());
				myd.Add("BorderMaxWidth", datas.MyData[i].BoxData.BorderMaxWidth.ToString());
				myd.Add("Name", datas.MyData[i].BoxData.Name);
				myd.Add("GradActive", datas.MyData[i].BoxData.GradActive);
				myd.Add("GradMode", datas.MyData[i].BoxData.GradMode);
				myd.Add("GradWidth", datas.MyData[i].BoxData.GradWidth);
				myd.Add("Caption", datas.MyData[i].Caption);
				myd.Add("Description", datas.MyData[i].Description);
				myd.Add("ID", datas.MyData[i].ID);
				myd.Add("PresetHash", datas.MyData[i].PresetHash);

				ht.Add(i.ToString(), myd);
				}
			PHPserializer php = new PHPserializer();
			return php.Serialize(ht);
			}
		private void button1_Click(object sender, EventArgs e)
			{
			Close();
			}

		/// <summary>
		/// Acts only when exactly one row is selected. It copies a clone of that row's BoxData into
		/// Item and its ID into Idx, sets Ret to "ok" and closes.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
			{
			if (listView1.SelectedItems.Count < 1) return;
			if (listView1.SelectedItems.Count > 1) return;
			PresetItem it = (PresetItem)(listView1.SelectedItems[0].Tag);
			_item = it.BoxData.Clone();
			_idx = Convert.ToInt16(it.ID);
			_ret = "ok";
			this.Close();
			}

		/// <summary>
		/// Renames the first selected row. The dialog is prefilled from the row, MyPresets is
		/// updated by hash and saved, and only then is the row's text refreshed.
		/// </summary>
		private void toolStripButton3_Click(object sender, EventArgs e)
			{
			if (MySelected.Count < 1) return;
			ListViewItem[] Items = listView1.Items.Find(MySelected[0].Name, false);
			EnterName enter = new EnterName();
			enter.Caption = Items[0].Text;
			// SubItems[2] is the description column; index 0 is the caption and index 1 is the
			// template name.
			enter.Description = Items[0].SubItems[2].Text;
			enter.LangFile = _langfile;
			enter.ShowDialog();
			int idx = FindIndex(MySelected[0].Name);
			MyPresets.MyData[idx].Caption = enter.Caption;
			MyPresets.MyData[idx].Description = enter.Description;
			SavePresets();
			Items[0].Text = enter.Caption;
			Items[0].SubItems[2].Text = enter.Description;
			}
		/// <summary>
		/// Returns the position in MyPresets of the preset with this hash, or -1 when none matches.
		/// </summary>
		private int FindIndex(string name)
			{
			int idx = -1;
			for (int i = 0; i < MyPresets.MyData.Count; i++)
				{
				if (MyPresets.MyData[i].PresetHash == name)
					{
					return i;
					}
				}
			return idx;
			}
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
			{
			// Holds a reference to the list view's live selected-items collection, not a copy.
			MySelected = listView1.SelectedItems;
			}
		/// <summary>
		/// Any confirmation answer other than "no" proceeds to removal. The file is saved once,
		/// after the loop.
		/// </summary>
		private void toolStripButton2_Click(object sender, EventArgs e)
			{
			if (MySelected.Count < 1) return;
			SentraComponents.Confirm Conf = new SentraComponents.Confirm();
			LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
			lang.LangFile = _langfile;
			Conf.Header = lang.GetMessages("_info");
			Conf.Yes = lang.GetMessages("_yes");
			Conf.No = lang.GetMessages("_no");
			Conf.Message = lang.GetMessages("_youaresure");
			Conf.ShowDialog();
			lang.Dispose();
			if (Conf.Ret == "no") return;
			foreach (ListViewItem LVItem in MySelected)
				{
				ListViewItem[] Items = listView1.Items.Find(LVItem.Name, false);
				int idx = FindIndex(MySelected[0].Name);
				MyPresets.MyData.RemoveAt(idx);
				Items[0].Remove();
				}
			SavePresets();
			}
		/// <summary>
		/// Gathers the presets of all selected rows by hash into a new PresetData. It writes MyID
		/// followed by the serialized text to the chosen file, the prefix the import and factory
		/// buttons check for.
		/// </summary>
		private void toolStripButton4_Click(object sender, EventArgs e)
			{
			if (MySelected.Count < 1) return;
			if(saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				PresetData exportdata = new PresetData();
				foreach (ListViewItem LVItem in MySelected)
					{
					ListViewItem[] Items = listView1.Items.Find(LVItem.Name, false);
					int idx = FindIndex(LVItem.Name);
					exportdata.MyData.Add(MyPresets.MyData[idx]);
					}
				string presetText = MakePresetData(exportdata);
				TextWriter tw = new StreamWriter(saveFileDialog1.FileName);
				tw.Write(_data.MyID + presetText);
				tw.Close();
				tw.Dispose();
				}
			}
		/// <summary>
		/// Rejects the file unless it starts with MyID. The rest is parsed into TestData without
		/// touching the list, and ImportSelector returns the chosen indexes into TestData.
		/// </summary>
		private void toolStripButton5_Click(object sender, EventArgs e)
			{
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				string InputData = "";
				TextReader tr = new StreamReader(openFileDialog1.FileName);
				InputData = tr.ReadToEnd();
				tr.Close();
				tr.Dispose();
				if (!InputData.StartsWith(_data.MyID))
					{
					LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
					lang.LangFile = _langfile;
					InfoForm info = new InfoForm();
					info.Header = lang.GetMessages("_info");
					info.OK = lang.GetMessages("_ok");
					info.Message = lang.GetMessages("_invalid_dataformat");
					info.ShowDialog();
					lang.Dispose();
					return;
					}
				// Only the leading MyID marker is removed.
				InputData = InputData.Substring(_data.MyID.Length);
				PHPserializer php = new PHPserializer();
				Hashtable ht = (Hashtable)php.Deserialize(InputData);
				PresetData TestData = new PresetData();
				TestData.MyData.Clear();
				TestData = ReadFromHT(ht, TestData, false);
				ImportSelector ims = new ImportSelector();
				ims.Presets = TestData;
				ims.LangFile = _langfile;
				ims.ShowDialog();
				// hier wird der Import Selector ausgewertet
				if (ims.Ret == "ok")
					{
					LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
					lang.LangFile = _langfile;
					// Each chosen preset's hash is recomputed from its BoxData and ID. A preset
					// matching an existing one is reported by caption and skipped; others are
					// appended. The file is saved after the loop even when nothing was added.
					for (int i = 0; i < ims.Selected.Count; i++)
						{
						PresetItem toAdd = TestData.MyData[ims.Selected[i]];
						string hash = toAdd.BoxData.GetHash(Convert.ToInt16(toAdd.ID));
						if (HashExists(hash))
							{
							InfoForm info = new InfoForm();
							info.Header = lang.GetMessages("_info");
							info.OK = lang.GetMessages("_ok");
							info.Message = lang.GetMessages("_preset_exists").Replace("{{PRESET}}", toAdd.Caption);
							info.ShowDialog();
							}
						else
							{
							MyPresets.MyData.Add(toAdd);
							Add2List(toAdd);
							}
						}
					lang.Dispose();
					SavePresets();
					}

				}
			}

		/// <summary>
		/// Follows the same flow as the import button, but reads factory-presets.txp from the
		/// working directory, which must also start with MyID.
		/// </summary>
		private void toolStripButton6_Click(object sender, EventArgs e)
			{
			if (File.Exists("./factory-presets.txp"))
				{
				string InputData = "";
				TextReader tr = new StreamReader("./factory-presets.txp");
				InputData = tr.ReadToEnd();
				tr.Close();
				tr.Dispose();
				if (!InputData.StartsWith(_data.MyID))
					{
					LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
					lang.LangFile = _langfile;
					InfoForm info = new InfoForm();
					info.Header = lang.GetMessages("_info");
					info.OK = lang.GetMessages("_ok");
					info.Message = lang.GetMessages("_invalid_dataformat");
					info.ShowDialog();
					lang.Dispose();
					return;
					}
				InputData = InputData.Substring(_data.MyID.Length);
				PHPserializer php = new PHPserializer();
				Hashtable ht = (Hashtable)php.Deserialize(InputData);
				PresetData TestData = new PresetData();
				TestData.MyData.Clear();
				TestData = ReadFromHT(ht, TestData, false);
				ImportSelector ims = new ImportSelector();
				ims.Presets = TestData;
				ims.LangFile = _langfile;
				ims.ShowDialog();
				// hier wird der Import Selector ausgewertet
				if (ims.Ret == "ok")
					{
					LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
					lang.LangFile = _langfile;
					for (int i = 0; i < ims.Selected.Count; i++)
						{
						// The duplicate check uses the same hash as manual saves, so a factory
						// preset already present is reported instead of added.
						PresetItem toAdd = TestData.MyData[ims.Selected[i]];
						string hash = toAdd.BoxData.GetHash(Convert.ToInt16(toAdd.ID));
						if (HashExists(hash))
							{
							InfoForm info = new InfoForm();
							info.Header = lang.GetMessages("_info");
							info.OK = lang.GetMessages("_ok");
							info.Message = lang.GetMessages("_preset_exists").Replace("{{PRESET}}", toAdd.Caption);
							info.ShowDialog();
							}
						else
							{
							MyPresets.MyData.Add(toAdd);
							Add2List(toAdd);
							}
						}
					lang.Dispose();
					SavePresets();
					}

				}
			}
		}
	}
