/*
 * Runs a form-builder dialog: on load it reads the language message files, labels the controls in
 * the plugin's language, reads the form settings, and fills the element list from the form's data
 * file, or from a default template if that file doesn't exist. Each row of ListViewEle stands for
 * one form element, and the row's Name holds that element's index in xData.FrxData.
 * Double-clicking a row calls EditElement, which opens the editor dialog for that element's type.
 * If the dialog returns "ok", the changed object goes back into xData and the row is refreshed.
 * The FirstEdit flag decides whether cancelling a dialog also removes the row.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using PluginIF;
using LangCtrl;
using Editors;

namespace Formular
{
	public partial class Editor : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private Hashtable UserData = new Hashtable();
		/// <summary>
		/// Maps each language short name (an ini file name without ".ini") to the Hashtable of that
		/// file's messages. Each table also holds a "LangsShort" entry, and its "Caption" entry is
		/// read for display.
		/// </summary>
		private Hashtable ErrorLang = new Hashtable();
		/// <summary>
		/// Template passed to InitItems when the form's CSV file does not exist yet.
		/// </summary>
		private string DefaultForm = "./XML data/data.ini";
		private string FormId = "";
		
		/// <summary>
		/// Form-wide settings read from Data.DataFile on load. The captcha editor works on a clone,
		/// and its result replaces this object only when the editor returns "ok".
		/// </summary>
		private FormularData cData = new FormularData();
		
		
		private string CSV_File = "";
		
		private PluginData _data = null;
		/// <summary>
		/// vCard field captions; entry 0 is the no-selection text. This list is handed to the
		/// element editors and to MakeVardInfo in the order built in Editor_Load.
		/// </summary>
		private ArrayList Vcard = new ArrayList();
		
		/// <summary>
		/// Message lookup for the plugin language; Editor_Load sets its file and calls Init before
		/// any GetMessages call.
		/// </summary>
		private LangCtrl.LangCtrl Lg = new LangCtrl.LangCtrl();
		private List<string> internals = new List<string>();
		/// <summary>
		/// Language short names in the same order as comboBox9's items, so position i here matches
		/// item i there; GetIndexofLang searches this list.
		/// </summary>
		private List<string> Errors = new List<string>();		
		/// <summary>
		/// When true, cancelling the next element dialog removes the selected row. EditElement
		/// always resets it to false when it returns.
		/// </summary>
		private bool FirstEdit = false;
		private Lib Libary = new Lib();
		/// <summary>
		/// Row index in ListViewEle of the element being edited. If no row is selected it keeps its
		/// previous value.
		/// </summary>
		private int ParaSelected = 0;
		
		private bool DonotExit = false;
		
		private List<string> Img4Decrement = new List<string>();
		
		private Helper help = new Helper();
		private bool DelImg = false;
		
		private Lib lib = new Lib();
		private int ServerVarErrorIdx = 0;
		private string ServerVarError = "";
		
		private Hashtable Ht = new Hashtable();
		private List<string> EmailNames = new List<string>();
		private List<string> EmailMails = new List<string>();
		
		public bool CaptchaActive = false;
		
		public int itemid = 0;
		
		private string ReplyTo = "email";
		
		
		/// <summary>
		/// Holds the form elements; FrxData is indexed by the number stored in each list row's
		/// Name.
		/// </summary>
		private FormData xData = new FormData();
		private bool FormMode = false;
		
		private int CommentName = 0;
		private int IDX = 0;
		
		public Editor()
		{
			// This license call is made before InitializeComponent, so it runs before the designer
			// code creates the controls.
			LidorSystems.IntegralUI.Containers.TabControl.License("YOUR-LICENSE-KEY");
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Plugin paths, language files and mode flags. It must be set before the form loads,
		/// because Editor_Load reads _data and Data without checking for null.
		/// </summary>
		public PluginData Data {
			get {
				return _data;
			}
			set {
				_data = value;
			}
		}
		
		/// <summary>
		/// Builds the language tables, labels every control through Lg, reads the settings and the
		/// element list, then wires the list and resize events. With Data.SilentMode it presses OK
		/// at once while the form is still fully transparent.
		/// </summary>
		private void Editor_Load(object sender, System.EventArgs e)
		{
			// Each "*.ini" file in ./standard/ becomes one ErrorLang entry, keyed by its file name
			// without ".ini" (for example "en.ini" becomes "en"). A second file with the same key
			// would make Hashtable.Add throw.
			foreach( string strFile in Directory.GetFiles("./standard/","*.ini")) {
			   FileInfo fi = new FileInfo(strFile);
			   LangCtrl.LangCtrl  Lg = new LangCtrl.LangCtrl(fi.FullName);
			   Hashtable ht = Lg.GetAll();
			   ht["LangsShort"] = fi.Name.Replace(".ini","");
			   Errors.Add(fi.Name.Replace(".ini",""));
			   ErrorLang.Add(ht["LangsShort"],ht);
			}
			comboBox9.Items.Clear();
			// Errors is cleared and refilled in the same loop that fills comboBox9, so the two
			// follow the same Hashtable enumeration order.
			Errors.Clear();
			foreach( DictionaryEntry de in ErrorLang) {
			   Hashtable ht = (Hashtable)de.Value;
			   comboBox9.Items.Add((string)ht["Caption"]);
			   Errors.Add((string)de.Key);
			}
			// One menu item per language, with the short name in Tag; the click handler uses the
			// Tag to find that language's thanks text.
			toolStripDropDownButton1.DropDownItems.Clear();
			foreach( DictionaryEntry de in ErrorLang) {
				Hashtable ht = (Hashtable)de.Value;
				ToolStripItem tsi = new ToolStripMenuItem();
				tsi.Text = (string)ht["Caption"];
				tsi.Tag = (string)ht["LangsShort"];
				toolStripDropDownButton1.DropDownItems.Add(tsi);
			}
			toolStripDropDownButton1.DropDownItemClicked += new ToolStripItemClickedEventHandler(toolStripDropDownButton1_DropDownItemClicked);
			toolStripButton6.Image  = imageList1.Images[5];
			toolStripButton10.Image = imageList1.Images[9];
			toolStripButton9.Image  = imageList1.Images[7];
			toolStripButton13.Image = imageList1.Images[10];
			toolStripButton14.Image = imageList1.Images[14];
			
			Helper hlp = new Helper();
			// The help button is shown only when Helper.CheckHelp accepts the plugin language
			// file.
			if(hlp.CheckHelp(_data.PlugLang)) toolStripButton4.Visible = true; else toolStripButton4.Visible = false;
			
			if(File.Exists(Data.DataFile) ) {
				ReadIni2Data rnd = new ReadIni2Data(Data.DataFile);
				rnd.StartRead(cData);
			}
			
			if(File.Exists("icon.png")) {
				// The icon is built from the bitmap's HICON handle via Icon.FromHandle.
				System.Drawing.Icon ico = System.Drawing.Icon.FromHandle(((Bitmap)Image.FromFile("icon.png")).GetHicon());
				ShowIcon = true;
				Icon = ico;
			}
			// The form stays invisible while it is being filled. Opacity returns to 1.0 only at
			// the end of a load that is not silent.
			Opacity = 0.0;
			
			// A separate LangCtrl for the editor language supplies only the help, OK and cancel
			// captions, and is disposed straight away.
			LangCtrl.LangCtrl lla = new LangCtrl.LangCtrl();
			lla.LangFile = _data.EditorLang;
			lla.Init();
			toolStripButton4.Text = lla.GetMessages("_help");
			button1.Text = lla.GetMessages("_ok");
			button2.Text = lla.GetMessages("_cancel");
			lla.Dispose();

			Lg.LangFile = _data.PlugLang;
			Lg.Init();
			
			// Label-position choices in order: left, top, inside.
			comboBox5.Items.Clear();
			comboBox5.Items.Add(Lg.GetMessages("_left"));
			comboBox5.Items.Add(Lg.GetMessages("_top"));
			if(Data.VTD) {
				panel8.Visible = false;
			}
			comboBox5.Items.Add(Lg.GetMessages("_inside"));
			checkBox1.Text       = Lg.GetMessages("_centering");
			
			comboBox2.Items.Clear();
			// Item 0 of comboBox2 is the "insert new control" prompt, which the SelectedIndex = 0
			// below leaves selected. The element types follow it, in the order they are added here
			// and further down.
			comboBox2.Items.Add(Lg.GetMessages("_insert_new_control"));
			comboBox2.Items.Add(Lg.GetMessages("_text"));
			comboBox2.Items.Add(Lg.GetMessages("_textarea"));
		
			langEditor1.UseMessageKey = "_new_lang_load";
			langEditor1.SetLanguage(Data.PlugLang);
			langEditor1.PreseFile = Data.PresetFile;
			
			importToolStripMenuItem.Text = Lg.GetMessages("_import");
			exportToolStripMenuItem.Text = Lg.GetMessages("_export");
 
			comboBox8.Items.Add(Lg.GetMessages("_outlook_old"));
			comboBox2.Items.Add(Lg.GetMessages("_email"));
			comboBox2.Items.Add(Lg.GetMessages("_submit"));
			comboBox2.Items.Add(Lg.GetMessages("_fieldset"));
			comboBox2.Items.Add(Lg.GetMessages("_captcha"));
			comboBox2.Items.Add(Lg.GetMessages("_commentbox"));
			comboBox2.Items.Add(Lg.GetMessages("_checkbox"));
			comboBox2.Items.Add(Lg.GetMessages("_selectbox"));
			comboBox2.Items.Add(Lg.GetMessages("_countryselect"));
			comboBox2.Items.Add(Lg.GetMessages("_file_upload"));
			comboBox2.Items.Add(Lg.GetMessages("_radios"));
			comboBox2.Items.Add(Lg.GetMessages("_maillist"));
			comboBox2.Items.Add(Lg.GetMessages("_hidden"));
			
			toolStripButton15.Text   = Lg.GetMessages("_translator");
			radioButton2.Text        = Lg.GetMessages("_just_text");
			radioButton3.Text        = Lg.GetMessages("_show_paras");
			label1.Text = Lg.GetMessages("_sender");
			label2.Text = Lg.GetMessages("_sender_name");
			label3.Text = Lg.GetMessages("_receiver");
			label6.Text = Lg.GetMessages("_subject");
			
			label11.Text = Lg.GetMessages("_label_position");
			label12.Text = Lg.GetMessages("_new_ele_lang");
			
			
			groupBox1.Text  = Lg.GetMessages("_thanks_answer");
			checkBox3.Text  = Lg.GetMessages("_add2required");
			label15.Text    = Lg.GetMessages("_form_width");
			label16.Text    = Lg.GetMessages("_field_width");
			label17.Text    = Lg.GetMessages("_label_width");
			label18.Text    = Lg.GetMessages("_fm_fs_vmargin");
			label19.Text    = Lg.GetMessages("_fm_inp_field_padding");
			label20.Text    = Lg.GetMessages("_form_input_height");
			label21.Text    = Lg.GetMessages("_form_select_height");
			tabPage1.Text   = Lg.GetMessages("_form_elements");
			tabPage2.Text   = Lg.GetMessages("_form_props");
			tabPage3.Text   = Lg.GetMessages("_form_style");
			tabPage4.Text   = Lg.GetMessages("_form_adv");
			tabPage5.Text   = Lg.GetMessages("_form_lang");
			columnHeader11.Text = Lg.GetMessages("_ele_type");
			columnHeader12.Text = Lg.GetMessages("_ele_capt");
			columnHeader14.Text = Lg.GetMessages("_ele_var");
			columnHeader1.Text  = Lg.GetMessages("_ele_flags");
			toolStripButton3.Text  = Lg.GetMessages("_delete");
			toolStripButton5.Text  = Lg.GetMessages("_fieldset");
			toolStripButton6.Text  = Lg.GetMessages("_text");
			toolStripButton9.Text  = Lg.GetMessages("_checkbox");
			toolStripButton10.Text = Lg.GetMessages("_radios");
			toolStripButton11.Text = Lg.GetMessages("_up");
			toolStripButton12.Text = Lg.GetMessages("_down");
			toolStripButton13.Text = Lg.GetMessages("_selectbox");
			toolStripButton14.Text = Lg.GetMessages("_comment");
			toolStripButton7.Text  = Lg.GetMessages("_export");
			toolStripButton8.Text  = Lg.GetMessages("_import");
			
			
			checkBox4.Text = Lg.GetMessages("_vcard_active");
			Vcard.Add(Lg.GetMessages("_vc_no_selection"));
			Vcard.Add(Lg.GetMessages("_vc_firstname"));
			Vcard.Add(Lg.GetMessages("_vc_lastname"));
			Vcard.Add(Lg.GetMessages("_vc_email1"));
			Vcard.Add(Lg.GetMessages("_vc_email2"));
			Vcard.Add(Lg.GetMessages("_vc_url"));
			Vcard.Add(Lg.GetMessages("_vc_office_phone"));
			Vcard.Add(Lg.GetMessages("_vc_home_phone"));
			Vcard.Add(Lg.GetMessages("_vc_cell_phone"));
			Vcard.Add(Lg.GetMessages("_vc_fax_phone"));
			Vcard.Add(Lg.GetMessages("_vc_pager_phone"));
			Vcard.Add(Lg.GetMessages("_vc_name_prefix"));
			Vcard.Add(Lg.GetMessages("_vc_name_suffix"));
			Vcard.Add(Lg.GetMessages("_vc_home_adress"));
			Vcard.Add(Lg.GetMessages("_vc_home_city"));
			Vcard.Add(Lg.GetMessages("_vc_home_state"));
			Vcard.Add(Lg.GetMessages("_vc_home_postal_code"));
			Vcard.Add(Lg.GetMessages("_vc_home_country"));
			Vcard.Add(Lg.GetMessages("_vc_office_adress"));
			Vcard.Add(Lg.GetMessages("_vc_office_city"));
			Vcard.Add(Lg.GetMessages("_vc_office_state"));
			Vcard.Add(Lg.GetMessages("_vc_office_postal_code"));
			Vcard.Add(Lg.GetMessages("_vc_office_country"));
			Vcard.Add(Lg.GetMessages("_vc_company"));
			Vcard.Add(Lg.GetMessages("_vc_title"));
			toolStripButton1.Visible = true;

			CSV_File = Data.CsvFile;
			FileInfo ifi = new FileInfo(Data.CsvFile);
			// Derives the form id by removing ".dat" plus the real extension from the file name.
			// For example, "form1.dat.xml" has Extension ".xml", so ".dat.xml" is removed and the
			// result is "form1".
			FormId = ifi.Name.Replace(".dat"+ifi.Extension,"");
			
			// Every combo box starts at its first item, so each must already hold at least one
			// item here.
			comboBox1.SelectedIndex = 0;
			comboBox2.SelectedIndex = 0;
			comboBox3.SelectedIndex = 0;
			comboBox4.SelectedIndex = 0;
			comboBox5.SelectedIndex = 0;
			comboBox6.SelectedIndex = 0;
			comboBox7.SelectedIndex = 0;
			comboBox8.SelectedIndex = 0;
			comboBox10.SelectedIndex = 0;
			
			tabControl1.SelectedTab = tabPage2;
			
			// An existing CSV file opens the elements tab; a new form opens the properties tab and
			// is filled from DefaultForm.
			if(!(File.Exists(CSV_File))) {
				tabControl1.SelectedTab = tabPage2;
			} else {
				tabControl1.SelectedTab = tabPage1;
			}
			
			if(!(File.Exists(CSV_File)) ) {
				InitItems(DefaultForm);
			} else {
				InitItems(CSV_File);
			}

			// The list and double-click handlers are attached only after InitItems has filled the
			// list.
			ListViewEle.Columns[2].ImageIndex = 3;
			ListViewEle.SelectedIndexChanged += new EventHandler(ListViewEle_SelectedIndexChanged);
			ListViewEle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(ListViewEle_MouseDoubleClick);
			
			// PerformClick runs OK's handler while Opacity is still 0, so a silent run never shows
			// the form.
			if(Data.SilentMode) {
				this.button1.PerformClick();
			} else {
				Opacity = 1.0;
			}
			
			// tabPage4 is created by the designer but removed from the tab control here, so it is
			// never shown.
			tabControl1.TabPages.Remove(tabPage4);
			tabControl1.Resize += new EventHandler(tabControl1_Resize);
			
			tabPage5.Resize += new EventHandler(tabPage5_Resize);
			
			panel7.Resize += new EventHandler(panel7_Resize);
			
			AutoSize = false;
			
			langEditor1.UpdateTextbox();
			timer2.Enabled = true;
			timer1.Enabled = true;
			
			checkBox4.Focus();
		}
		/// <summary>
		/// Replaces the thanks text in textBox9 with the chosen language's default, but only after
		/// the user confirms with "yes". The language short name comes from the clicked item's Tag.
		/// </summary>
		void toolStripDropDownButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			LangCtrl.LangCtrl  Lglc = new LangCtrl.LangCtrl(Data.PlugLang);
			SentraComponents.Confirm cc = new SentraComponents.Confirm();
			cc.Header = Lglc.GetMessages("_info");
			cc.Yes = Lglc.GetMessages("_yes");
			cc.No  = Lglc.GetMessages("_cancel");
			cc.Message = Lglc.GetMessages("_load_def_text");
			cc.ShowDialog();
			if(cc.Ret == "yes") {
			// A missing language entry or a missing "thanks" key throws, and the empty catch keeps
			// textBox9 unchanged in that case.
			try {
				string ll = (string)e.ClickedItem.Tag;
				Hashtable ht = (Hashtable)ErrorLang[ll];
				textBox9.Text = (string)ht["thanks"];
			} catch {}
		}
		}
		/// <summary>
		/// The three resize handlers keep langEditor1 the same size as panel7, whichever container
		/// changes size.
		/// </summary>
		void tabPage5_Resize(object sender, EventArgs e)
		{
			langEditor1.Width  = panel7.Width;
			langEditor1.Height = panel7.Height;
		}
		
		void panel7_Resize(object sender, EventArgs e)
		{
			langEditor1.Width  = panel7.Width;
			langEditor1.Height = panel7.Height;
			// Only a resize of panel7 also turns timer1 back on.
			timer1.Enabled = true;
		}
				
		void tabControl1_Resize(object sender, EventArgs e)
		{
			langEditor1.Width  = panel7.Width;
			langEditor1.Height = panel7.Height;
		}
		
		/// <summary>
		/// Returns the position of the first entry in Errors equal to language, or -1 when there is
		/// none. That position is also the matching comboBox9 item index.
		/// </summary>
		private int GetIndexofLang(string language) 
		{
			int id=-1;
			for(int t=0; t<Errors.Count; t++) {
				if(language == Errors[t]) {
					id= t;
					break;
				}
			}
			
			return id;
		}
		
		
		
		private string GetAktiveImage(Fieldset i)
		{
			return i.OrgImage;
		}
		
		/// <summary>
		/// Fills the list and xData from the given data file, then collects the non-empty OrgImage
		/// of every Fieldset element. The order follows the list rows.
		/// </summary>
		public List<string> GetUsedImagesDLL(PluginData Data) 
		{
			List<string> list = new List<string>();
			
			InitItems(Data.CsvFile);
			
			for(int i=0; i<ListViewEle.Items.Count; i++)  {
				// The row's Name is parsed as a number and used as the index into FrxData.
				int ind = Convert.ToInt16(ListViewEle.Items[i].Name);
				// The type test is an exact GetType match, so only objects whose type is exactly
				// Fieldset count.
				if( xData.FrxData[ind].GetType() == typeof (Fieldset) ) {
					if(GetAktiveImage((Fieldset)xData.FrxData[ind]) != "") list.Add(GetAktiveImage((Fieldset)xData.FrxData[ind]));
				}
			}
			langEditor1.UpdateTextbox();
			return list;
		}
		
		/// <summary>
		/// Writes a row's columns: 1 is the label, 2 shows "•" when r is true, 3 is the server
		/// variable and 4 is extra info. It then resets the background to white and scrolls the row
		/// into view.
		/// </summary>
		private void RefreshListItem(ListViewItem li, bool r, string l, string s, string add)
		{
			li.SubItems[1].Text   = l;
			li.SubItems[3].Text   = s;
			li.SubItems[4].Text   = add;
			li.SubItems[2].Text = "";
			if(r)  {
				li.SubItems[2].Text = "•";
			}
			li.BackColor = Color.White;
			li.EnsureVisible();
		}
		
		/// <summary>
		/// Opens the editor dialog that matches the selected element's exact type. Each branch
		/// works the same way: it passes the element and the language files, shows the dialog
		/// modally, and on "ok" stores cf.Data back at the same FrxData index and refreshes the
		/// row.
		/// </summary>
		private void EditElement() 
		{
			int i=0;
			// Takes the first selected row. If none is selected, ParaSelected keeps the row chosen
			// earlier.
			for(i=0; i<ListViewEle.Items.Count; i++) {
				 if(ListViewEle.Items[i].Selected) {
					ParaSelected = i;
					break;
				 }
			}
			
			// The row Name is converted with ToInt16, so it must be a whole number inside short's
			// range.
			short indx = System.Convert.ToInt16( ListViewEle.Items[ParaSelected].Name); 
			if( xData.FrxData[indx].GetType() == typeof (InputHidden) ) {
				InputHidden nd = (InputHidden)xData.FrxData[indx];
				Editors.HiddenEdit cf  = new Editors.HiddenEdit();				
				 cf.LangFile = _data.PlugLang;
					cf.Data = nd;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],false,"",cf.Data.ServerVar,cf.Data.DefaultValue);
				 } else {
					// A cancelled dialog removes the row only when FirstEdit is set; an existing
					// element keeps its row unchanged.
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			
			
			if( xData.FrxData[indx].GetType() == typeof (InputRecipientsSelector) ) {
				InputRecipientsSelector nd = (InputRecipientsSelector)xData.FrxData[indx];
				Editors.MailSelector cf  = new Editors.MailSelector();				
				 cf.LangFile = _data.PlugLang;
					cf.ErrorLangs = ErrorLang;
					cf.pData = Data;
					cf.Data = nd;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,"");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 
			
			if( xData.FrxData[indx].GetType() == typeof (InputRadioBox) ) {
				InputRadioBox nd = (InputRadioBox)xData.FrxData[indx];
				Editors.RadioBox cf  = new Editors.RadioBox();				
				 cf.LangFile = _data.PlugLang;
					cf.pData = Data;
					cf.Data = nd;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,"");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 
			  if( xData.FrxData[indx].GetType() == typeof (InputFile) ) {
				InputFile nd = (InputFile)xData.FrxData[indx];
				Editors.Upload cf  = new Editors.Upload();				
				 cf.LangFile = _data.PlugLang;
				 	cf.ErrorLangs = ErrorLang;
					cf.Data = nd;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,"");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 
			 if( xData.FrxData[indx].GetType() == typeof (CountrySelectBox) ) {
				CountrySelectBox nd = (CountrySelectBox)xData.FrxData[indx];
				Editors.CountryBox cf  = new Editors.CountryBox();	
				cf.ErrorLangs = ErrorLang;			
				 cf.LangFile = _data.PlugLang;
				 cf.Vcard    = Vcard;
				 cf.VcardOn  = checkBox4.Checked;
				 cf.Data = nd;				 
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					// Column 4 shows the vCard mapping built by MakeVardInfo from checkBox4, the
					// element's VCard value and the Vcard captions.
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,Libary.MakeVardInfo(checkBox4,cf.Data.VCard,Vcard));
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 if( xData.FrxData[indx].GetType() == typeof (InputSelectBox) ) {
				InputSelectBox nd = (InputSelectBox)xData.FrxData[indx];
				Editors.SelectBox cf  = new Editors.SelectBox();		
				
				 cf.LangFile = _data.PlugLang;
				 cf.ErrorLangs = ErrorLang;
				 cf.Vcard    = Vcard;
				 cf.VcardOn  = checkBox4.Checked;
				 cf.Data = nd;				 
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,Libary.MakeVardInfo(checkBox4,cf.Data.VCard,Vcard));
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 if( xData.FrxData[indx].GetType() == typeof (InputSimpleCheck) ) {
				InputSimpleCheck nd = (InputSimpleCheck)xData.FrxData[indx];
				Editors.SingleCheckBoxEdit cf  = new Editors.SingleCheckBoxEdit();
				
				
				 cf.LangFile = _data.PlugLang;
				 cf.ErrorLangs = ErrorLang;
					cf.Data = nd;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,"");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 if( xData.FrxData[indx].GetType() == typeof (Fieldset) ) {
			 	Fieldset nd = (Fieldset)xData.FrxData[indx];
				Editors.FieldsetEdit cf  = new Editors.FieldsetEdit();
				
				 cf.LangFile = _data.PlugLang;
				 cf.PData    = Data;
					cf.Data = nd;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],false,cf.Data.Label,"","");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			
			 if( xData.FrxData[indx].GetType() == typeof (SubmitButton) ) {
			 	SubmitButton nd = (SubmitButton)xData.FrxData[indx];
				Editors.SubmitEdit cf  = new Editors.SubmitEdit();
				cf.Data = nd;
				cf.pData = Data;
				
				 cf.LangFile = _data.PlugLang;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					// The submit row's column 4 comes from a message key built from the style. For
					// example, Style "btn-primary" gives the key "_primary". In design mode, rk is
					// set to the designer-submit message instead.
					string rk = "_"+cf.Data.Style.Replace("btn-","");
					if(cf.Data.DesignMode) rk = Lg.GetMessages("_designer_submit");
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],false,cf.Data.Label,cf.Data.ServerVar,Lg.GetMessages(rk));
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }
			 }
			 
			 if( xData.FrxData[indx].GetType() == typeof (InputMail) ) {
			 	InputMail nd = (InputMail)xData.FrxData[indx];
				Editors.Email cf  = new Editors.Email();				
				 cf.ErrorLangs = ErrorLang;
				 cf.Data = nd;
				 cf.Vcard = Vcard;
				 cf.VcardOn  = checkBox4.Checked;
				 cf.LangFile = _data.PlugLang;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,Libary.MakeVardInfo(checkBox4,cf.Data.VCard,Vcard));
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
			}
			
			if(  xData.FrxData[indx].GetType() == typeof (Captcha) ) {
			 	Captcha nd = (Captcha)xData.FrxData[indx];
				Editors.CaptchaEdit cf  = new Editors.CaptchaEdit();
				
				 cf.ErrorLangs = ErrorLang;
				 cf.Data = nd;
				 cf.pData    = Data;
				 // The captcha editor gets a clone of cData. Only on "ok" is cData replaced with a
				 // clone of the edited copy, so a cancel leaves the form settings unchanged.
				 cf.Fdata    = cData.Clone();
				 cf.LangFile = _data.PlugLang;
				 cf.SlangFile = _data.EditorLang;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					cData = cf.Fdata.Clone();
					// Captcha rows are always marked as required in column 2, and the
					// server-variable column is left empty.
					RefreshListItem(ListViewEle.Items[ParaSelected],true,cf.Data.Label,"","");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
			 
			 if( xData.FrxData[indx].GetType() == typeof (InputText) ) {
			 	InputText nd = (InputText)xData.FrxData[indx];
				Editors.Text cf  = new Editors.Text();				
				 cf.ErrorLangs = ErrorLang;
				 cf.Data = nd;
				 cf.Vcard = Vcard;
				 cf.VcardOn  = checkBox4.Checked;
				 cf.LangFile = _data.PlugLang;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
				 	string vardata = "";
				 	if(checkBox4.Checked) vardata = cf.Data.VCard.ToString();
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,Libary.MakeVardInfo(checkBox4,cf.Data.VCard,Vcard));
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 }
				 cf.Dispose();				 
			}
			
			if( xData.FrxData[indx].GetType() == typeof (InputTextArea) ) {
			 	InputTextArea nd = (InputTextArea)xData.FrxData[indx];
				Editors.TextArea cf  = new Editors.TextArea();				
				 cf.ErrorLangs = ErrorLang;
				 cf.Data = nd;		 
				 cf.LangFile = _data.PlugLang;
					cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],cf.Data.ChkRequired,cf.Data.Label,cf.Data.ServerVar,"");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();				 
			}
			 if( xData.FrxData[indx].GetType() == typeof (Comment) ) {
			 	Comment nd = (Comment)xData.FrxData[indx];
				Editors.CommentEdit cf  = new Editors.CommentEdit();
				
				
				cf.Data = nd;
				cf.pData = Data;
				cf.LangFile = _data.PlugLang;
				cf.EdLangFile = _data.EditorLang;
				cf.ToolLangFile = _data.ToolLang;
				cf.Prefile = _data.PreFile;
				cf.Cssfile = _data.CssFile;
				cf.TmpFile = Data.PreFile;
				cf.ShowDialog();
				 if(cf.Ret == "ok") {
					xData.FrxData[indx] = cf.Data;
					RefreshListItem(ListViewEle.Items[ParaSelected],false,cf.Data.Label,cf.Data.ServerVar,"");
				 } else {
					if(FirstEdit) ListViewEle.Items[ParaSelected].Remove();
				 	FirstEdit=false;
				 }				 
				 cf.Dispose();
			 }
		// Clearing FirstEdit here ensures the remove-on-cancel behaviour applies only to the first
		// dialog after an element is added.
		FirstEdit=false;		 
		}
		
		
		/// <summary>
		/// Flips the check state of the first selected row, records which row is selected, then
		/// opens its editor.
		/// </summary>
		void ListViewEle_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ListView.SelectedListViewItemCollection si = this.ListViewEle.SelectedItems;
			// With no row selected, si[0] throws and the empty catch skips the toggle; EditElement
			// then uses the previously stored ParaSelected.
			try {
				if(si[0].Checked) si[0].Checked = false;
				else si[0].Checked = true;
			} catch {}
			
			for(int i=0; i<ListViewEle.Items.Count; i++) {
				 if(ListViewEle.Items[i].Selected) {
					ParaSelected = i;
					break;
				 }
			}
			
			EditElement();
		}
	}
}
