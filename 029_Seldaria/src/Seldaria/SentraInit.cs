/*
 * Runs the startup sequence behind a borderless splash form: about a second after the form loads,
 * a one-shot timer sets the shared paths in Settings, creates or refreshes the per-user folder
 * tree under Sentra.Data, and then loads the UI language, the designs, the plugins and the fonts
 * before closing the form. LanguageLoading reads the chosen language code, derives the per-area
 * ini paths, and pushes localized text into the parent Sentra form's controls and into shared
 * Settings message strings. InitDesigns scans the design folders, checks each one against its
 * config.ini, registers those that pass in Settings.Designs and records each rejection in
 * DesignErrors. RefreshPlugins rebuilds Sentra.xPlugins from two sources: simple plugins, which
 * arrive as handler events, and advanced plugins loaded from DLLs; their icons are appended to the
 * parent's image list. The slider shows progress, and the three loading phases cap it at 50, 70
 * and 100.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using LangCtrl;
using System.Text.RegularExpressions;
using PluginHandler;
using System.Text;
using PluginIF;
using StrDesCtrls;

namespace Seldaria
{
    public partial class SentraInit : Form
    {
        /// <summary>
        /// The main form. LanguageLoading relabels its menus, buttons and labels, and the plugin
        /// loaders append icons to its parapghImages list. Set once by the constructor.
        /// </summary>
        Sentra _parent;
        /// <summary>
        /// Result of the startup run, read through Ret. It stays "ok" unless InitDesigns finds no
        /// usable design, in which case timer2_Tick sets it to "false".
        /// </summary>
        private string _ret = "ok";
        string init = "";
        public String Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        /// <summary>
        /// The parent form must be passed in, because the startup work writes straight into its
        /// controls and image list. A null form makes the first _parent access in LanguageLoading
        /// throw.
        /// </summary>
        public SentraInit(Sentra form)
        {
            // InitializeComponent builds the splash controls and wires Load and the timer ticks
            // before the parent reference is stored.
            InitializeComponent();
            _parent = form;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resolves the UI language and applies it. The trimmed first line of Settings.LanguageFile
        /// becomes Settings.Language; if that file is missing or unreadable, the catch keeps
        /// whatever Language already held (timer2_Tick sets "de" beforehand). The code then selects
        /// the folder language\&lt;code&gt;\ for every per-area ini file, and the texts read from
        /// them relabel the parent form and fill the shared Settings message strings. It must run
        /// after timer2_Tick has set the Settings paths, because LoadCommonNames reads
        /// Settings.PreviewSetFile.
        /// </summary>
        public void LanguageLoading()
        {
            FileStream langStream;
            StreamReader sr;
            try
            {
                // Only the first line counts. For example, a file whose first line is " en "
                // yields Language "en".
                langStream = new FileStream(Settings.LanguageFile, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(langStream);
                Settings.Language = sr.ReadLine();
                Settings.Language = Settings.Language.Trim();
                langStream.Close();
                langStream.Dispose();
            }
            catch
            {
            }

            string p1 = Directory.GetCurrentDirectory();
            Settings.SentraLang = p1 + "\\language\\" + Settings.Language + "\\sentra.ini";
            Settings.EditorLang = p1 + "\\language\\" + Settings.Language + "\\s_editor.ini";
            Settings.ApacheLang = p1 + "\\language\\" + Settings.Language + "\\serverctrl.ini";
            Settings.ToolLang = p1 + "\\language\\" + Settings.Language + "\\tools.ini";
            Settings.GenLang = p1 + "\\language\\" + Settings.Language + "\\genctrl.ini";
            Settings.FtpLang = p1 + "\\language\\" + Settings.Language + "\\s_ftp.ini";
            Settings.ErrorLang = p1 + "\\language\\" + Settings.Language + "\\s_errors.ini";
            Settings.PropLang = p1 + "\\language\\" + Settings.Language + "\\adv_properties.ini";
            Settings.ImageEditLang = p1 + "\\language\\" + Settings.Language + "\\imageeditor.ini";
            // Three of the paths are also copied into Pathes.SystemPathes, so the same values are
            // available from that second shared store.
            Pathes.SystemPathes.ToolLang = Settings.ToolLang;
            Pathes.SystemPathes.EditLang = Settings.EditorLang;
            Pathes.SystemPathes.ImageEditLang = Settings.ImageEditLang;

            // HelpFileTemplate holds a {{Lang}} marker that is replaced by the language code. The
            // result is used as a folder prefix, so hp + "index.ini" and hp + "Sentra.chm" name
            // files inside it. If the chosen language has no index.ini, the German help ("de") is
            // used instead.
            string hp = Pathes.SystemPathes.HelpFileTemplate;
            hp = hp.Replace("{{Lang}}", Settings.Language);
            if (!File.Exists(hp + "index.ini"))
            {
                hp = Pathes.SystemPathes.HelpFileTemplate.Replace("{{Lang}}", "de");
            }
            // The help index is read through LangCtrl, like the language files, and stored in
            // Pathes.SystemProperties next to the path of the compiled help file.
            Pathes.SystemProperties.HelpIndexes = new LangCtrl.LangCtrl(hp + "index.ini");
            Pathes.SystemPathes.HelpFile = hp + "Sentra.chm";

            // sentra.ini supplies the main texts. tools.ini is opened as a second source only for
            // the design-manager menu entry further down.
            LangCtrl.LangCtrl list = new LangCtrl.LangCtrl(Settings.SentraLang);
            // Shows the initializing-language status on the splash label and keeps the bare
            // "_init" text in the init field.
            label1.Text = list.GetMessages("_init") + "  " + list.GetMessages("_language");
            init = list.GetMessages("_init");
            LangCtrl.LangCtrl toollist = new LangCtrl.LangCtrl(Settings.ToolLang);

            // Each parent control gets the text for its key from sentra.ini. One key can feed
            // several controls; for example, "_gen_all" labels both a menu item and a toolbar
            // button.
            _parent.spracheToolStripMenuItem.Text = list.GetMessages("_language");
            _parent.checkBox1.Text = list.GetMessages("_justrender");
            _parent.checkBox6.Text = list.GetMessages("_pre_space");
            _parent.dateiToolStripMenuItem.Text = list.GetMessages("_file");
            _parent.label1.Text = list.GetMessages("_h2_caption");
            _parent.label3.Text = list.GetMessages("_description");
            _parent.toolStripMenuItem17.Text = list.GetMessages("_help_start");
            _parent.helpindexToolStripMenuItem.Text = list.GetMessages("_help_index");
            _parent.helpsearchToolStripMenuItem.Text = list.GetMessages("_help_search");
            _parent.showinbrowserToolStripMenuItem.Text = list.GetMessages("_show_in_systembrowser");
            _parent.showsourceToolStripMenuItem.Text = list.GetMessages("_show_sourcecode");
            _parent.exitToolStripMenuItem.Text = list.GetMessages("_exit");
            _parent.einstellungenToolStripMenuItem.Text = list.GetMessages("_setting");
            _parent.einstellungenToolStripMenuItem1.Text = list.GetMessages("_setting");
            _parent.vorschauToolStripMenuItem.Text = list.GetMessages("_preview");
            _parent.toolStripButton34.Text = list.GetMessages("_show_last_errorlist");
            _parent.openToolStripMenuItem.Text = list.GetMessages("_open_project");
            _parent.seiteErstellenToolStripMenuItem.Text = list.GetMessages("_gen_all");
            _parent.toolStripButton75.Text = list.GetMessages("_gen_all");
            _parent.serverLogsToolStripMenuItem.Text = list.GetMessages("_logfiles");
            _parent.resetIntServerToolStripMenuItem.Text = list.GetMessages("_serverreset");
            _parent.vorschaulastToolStripMenuItem.Text = list.GetMessages("_preview_last");
            _parent.vorschaulastToolStripMenuItem.ToolTipText = list.GetMessages("_no_preview");
            _parent.werkzeugeToolStripMenuItem.Text = list.GetMessages("_tools");
            _parent.letzteErstellungVeröffentlichenToolStripMenuItem.Text = list.GetMessages("_publish_last");
            _parent.toolStripMenuItem1.Text = list.GetMessages("_notes");
            _parent.ParagraphHeader.Text = list.GetMessages("_paragraph_header");
            _parent.SiteHeader.Text = list.GetMessages("_site_header");
            _parent.startDateiErstellenToolStripMenuItem.Text = list.GetMessages("_startupfile");
            _parent.folderProgrammeToolStripMenuItem.Text = list.GetMessages("_globalsettings");
            _parent.recoverToolStripMenuItem.Text = list.GetMessages("_recover");
            _parent.tabPage9.Text = list.GetMessages("_common_pages");
            _parent.tempfoldersToolStripMenuItem.Text = list.GetMessages("_temp_folders");
            _parent.toolStripButton43.Text = list.GetMessages("_copy");
            _parent.removedeletedToolStripMenuItem.Text = list.GetMessages("_empty_paratrash");
            _parent.shadowcopyToolStripMenuItem.Text = list.GetMessages("_shadowcopy");
            _parent.checkBox2.Text = list.GetMessages("_hide_H2");
            _parent.label8.Text = list.GetMessages("_shadowheader");
            _parent.label9.Text = list.GetMessages("_shadowerror");
            _parent.toolStripButton24.Text = list.GetMessages("_all_common_pages");
            _parent.importToolStripMenuItem.Text = list.GetMessages("_import");
            _parent.importToolStripMenuItem1.Text = list.GetMessages("_import");
            _parent.downloadsToolStripMenuItem.Text = list.GetMessages("_downloads");
            _parent.toolStripButton27.Text = list.GetMessages("_user_def_common");
            _parent.label5.Text = list.GetMessages("_all_common_info");
            _parent.label6.Text = list.GetMessages("_no_data");
            _parent.toolStripButton56.Text = list.GetMessages("_disable_online_plugins");
            _parent.toolStripButton32.Text = list.GetMessages("_copy_data");
            _parent.checkBox8.Text = list.GetMessages("_no_background");
            _parent.iconExtrahierenToolStripMenuItem.Text = list.GetMessages("_icon_extract");
            _parent.saveasToolStripMenuItem.Text = list.GetMessages("_saveas");
            _parent.colorPickerToolStripMenuItem.Text = list.GetMessages("_colorpicker");
            _parent.visitHomepageToolStripMenuItem.Text = list.GetMessages("_visit_home");
            _parent.restoreToolStripMenuItem.Text = list.GetMessages("_restore");
            _parent.backupToolStripMenuItem.Text = list.GetMessages("_backup");
            _parent.autobackupToolStripMenuItem.Text = list.GetMessages("_auto_backup");
            _parent.recoverFromServerToolStripMenuItem.Text = list.GetMessages("_recover_head");
            _parent.toolStripMenuItem3.Text = list.GetMessages("_adminpages");
            _parent.adminpreferencesToolStripMenuItem.Text = list.GetMessages("_admin_pref");
            _parent.adminpreviewToolStripMenuItem.Text = list.GetMessages("_admin_preview");
            _parent.adminwebToolStripMenuItem.Text = list.GetMessages("_admin_web");
            _parent.tabPage10.Text = list.GetMessages("_footer");
            _parent.toolStripButton45.Text = list.GetMessages("_delete");
            _parent.toolStripMenuItem6.Text = list.GetMessages("_delete");
            _parent.toolStripMenuItem4.Text = list.GetMessages("_properties");
            _parent.toolStripButton46.Text = list.GetMessages("_properties");
            _parent.toolStripButton44.Text = list.GetMessages("_new_footer_part");
            _parent.toolStripMenuItem5.Text = list.GetMessages("_new_footer_part");
            _parent.toolStripButton47.Text = list.GetMessages("_edit_template");
            _parent.toolStripButton48.Text = list.GetMessages("_edit_container");
            _parent.toolStripButton50.Text = list.GetMessages("_preview");
            _parent.myfontsToolStripMenuItem.Text = list.GetMessages("_my_fonts");
            _parent.eyecatcherToolStripMenuItem.Text = list.GetMessages("_eyecatcher");
            _parent.label2.Text = list.GetMessages("_tab_text");
            _parent.label7.Text = list.GetMessages("_tab_class");
            _parent.batchresizerToolStripMenuItem.Text = list.GetMessages("_batch_resizer");
            _parent.glowingboxesToolStripMenuItem.Text = list.GetMessages("_glowing_boxes");
            _parent.batchoptimizerToolStripMenuItem.Text = list.GetMessages("_batch_jpg_optimizer");
            _parent.toolStripButton64.Text = list.GetMessages("_extented_paras");
            _parent.radioButton1.Text = list.GetMessages("_tab_new");
            _parent.radioButton2.Text = list.GetMessages("_tab_close");
            _parent.radioButton10.Text = list.GetMessages("_slide_new");
            _parent.radioButton11.Text = list.GetMessages("_slide_close");
            _parent.radioButton3.Text = list.GetMessages("_split_left");
            _parent.radioButton4.Text = list.GetMessages("_split_right");
            _parent.radioButton5.Text = list.GetMessages("_split_close");
            _parent.label10.Text = list.GetMessages("_online_plugins_off");
            _parent.radioButton6.Text = list.GetMessages("_sub_tab");
            _parent.radioButton7.Text = list.GetMessages("_close_sub_tab");
            _parent.designsaveToolStripMenuItem.Text = list.GetMessages("_design_save");
            _parent.toolStripButton55.Text = list.GetMessages("_preview_halfwidth");
            _parent.umalutconverterToolStripMenuItem.Text = list.GetMessages("_umlautconverter");
            _parent.recoverplugindataToolStripMenuItem.Text = list.GetMessages("_recover_plugindata");
            _parent.plugindaToolStripMenuItem.Text = list.GetMessages("_plugindata");
            _parent.desinparameterToolStripMenuItem.Text = list.GetMessages("_substyle_parameter");
            _parent.toolStripButton59.Text = list.GetMessages("_import_from_other_project");
            _parent.toolStripButton60.Text = list.GetMessages("_import_from_other_project");
            _parent.checkBox15.Text = list.GetMessages("_tab_new_instance");
            _parent.radioButton13.Text = list.GetMessages("_wells_open");
            _parent.radioButton12.Text = list.GetMessages("_wells_close");
            // The credits entry keeps a fixed English caption in every language.
            _parent.versionToolStripMenuItem.Text = "Credits";
            _parent.pluinToolStripMenuItem.Text = list.GetMessages("_sentra_info");
            // The list is cleared before it is refilled, so repeated calls of LanguageLoading
            // replace the entries instead of appending a second set. The item order is fixed by
            // the order of the Add calls.
            _parent.comboBox13.Items.Clear();
            _parent.comboBox13.Items.Add(list.GetMessages("_wells_default"));
            _parent.comboBox13.Items.Add(list.GetMessages("_wells_sticky"));
            _parent.comboBox13.Items.Add(list.GetMessages("_wells_info"));
            _parent.comboBox13.Items.Add(list.GetMessages("_wells_warning"));
            _parent.toolStripMenuItem18.Text = list.GetMessages("_help_glossar");
            _parent.toolStripMenuItem20.Text = list.GetMessages("_help_firststeps");
            _parent.label16.Text = list.GetMessages("_column_count");
            _parent.checkBox16.Text = list.GetMessages("_ls_thumbnavi");
            _parent.checkBox17.Text = list.GetMessages("_ls_hidecontenth2");
            _parent.checkBox18.Text = list.GetMessages("_ls_touchswipe");

            // These strings go into shared Settings fields rather than onto controls, so messages
            // built later can use the active language. Some of them are also copied onto controls
            // below.
            Settings.MsgClose = list.GetMessages("_close");
            Settings.MsgNotes = list.GetMessages("_notes");
            Settings.MsgWarning = list.GetMessages("_warnings");
            // The notes panel takes its header and close text from the Settings values just
            // assigned, so these lines must stay after the MsgNotes and MsgClose assignments.
            _parent.notes.Header = Settings.MsgNotes;
            _parent.notes.TxtClose = Settings.MsgClose;
            Settings.MsgCancel = list.GetMessages("_cancel");
            Settings.MsgOk = list.GetMessages("_ok");
            Settings.MsgYouSure = list.GetMessages("_youaresure");
            Settings.MsgRename = list.GetMessages("_rename");
            Settings.MsgDelete = list.GetMessages("_delete");
            Settings.MsgProperties = list.GetMessages("_properties");
            Settings.MsgNewPage = list.GetMessages("_newpage");
            Settings.MsgInfo = list.GetMessages("_info");
            Settings.MsgMaxDepth = list.GetMessages("_maxdeptherror");
            Settings.MsgSaveing = list.GetMessages("_saveing");
            Settings.MsgLoading = list.GetMessages("_loading");
            Settings.MsgStartupFailure = list.GetMessages("_start_failure");
            Settings.MsgAlreadyOpen = list.GetMessages("_already_open");
            Settings.MsgOwnBar = list.GetMessages("_ownbar");
            Settings.MsgNoBar = list.GetMessages("_nobar");
            Settings.MsgTrashCreated = list.GetMessages("_trash_created");
            Settings.MsgParentBar = list.GetMessages("_parentbar");
            Settings.MsgParaText = list.GetMessages("_para_text");
            Settings.MsgParaShadow = list.GetMessages("_shadowcopy");
            Settings.MsgParaHTML = list.GetMessages("_para_html");
            Settings.MsgParaAccordion = list.GetMessages("_para_accord");
            Settings.MsgParaAccDescription = list.GetMessages("_para_accord_desc");
            Settings.MsgMain2Sub = list.GetMessages("_main2sub");
            Settings.MsgSub2Main = list.GetMessages("_sub2main");
            Settings.MsgParaTab = list.GetMessages("_para_tab");
            Settings.MsgParaSplit = list.GetMessages("_para_split");
            Settings.MsgParaSlider = list.GetMessages("_para_slider");
            Settings.MsgParaSliderDescription = list.GetMessages("_para_slider_desc");
            Settings.MsgParaTabDescription = list.GetMessages("_para_tab_desc");
            Settings.MsgParaSplitDescription = list.GetMessages("_para_split_desc");
            Settings.MsgParaWells = list.GetMessages("_para_wells");
            Settings.MsgParaWellsDescription = list.GetMessages("_para_wells_desc");
            Settings.MsgParaTXTDescription = list.GetMessages("_text");
            Settings.MsgParaHTMLDescription = list.GetMessages("_html");
            Settings.MsgInvalidVersion = list.GetMessages("_invalid_version");
            Settings.MsgFirstStart = list.GetMessages("_firststart_afterupdate");
            Settings.MsgUndefined = list.GetMessages("_undefined");
            Settings.MsgPreparePreview = list.GetMessages("_prepare_preview");
            Settings.MsgDefaultFooter = list.GetMessages("_default_footer");
            Settings.MsgDefaultEyecatcher = list.GetMessages("_default_eyecatcher");
            Settings.MsgNoImage = list.GetMessages("_no_image");

            _parent.bearbeitenToolStripMenuItem.Text = list.GetMessages("_edit");
            // Settings.MsgProperties, MsgNewPage, MsgRename and MsgDelete are reused for several
            // controls from here on, so they must be assigned in the block above before these
            // lines run.
            _parent.toolStripMenuItem11.Text = Settings.MsgProperties;
            _parent.undoToolStripMenuItem.Text = list.GetMessages("_undo");
            _parent.redoToolStripMenuItem.Text = list.GetMessages("_redo");
            // TextUpdate on the notes panel is called only after Header and TxtClose have received
            // their localized values.
            _parent.notes.TextUpdate();
            _parent.newToolStripButton.Text = Settings.MsgNewPage;

            _parent.toolStripButton1.Text = Settings.MsgRename;
            _parent.toolStripButton2.Text = Settings.MsgDelete;
            _parent.momentaneSeiteNeuErstellenToolStripMenuItem.Text = list.GetMessages("_make_selected");
            _parent.toolStripButton74.Text = list.GetMessages("_make_selected");
            // The undo and redo buttons copy the captions of the menu items. These lines therefore
            // depend on the two menu assignments a few lines above.
            _parent.UnDoButton.Text = _parent.undoToolStripMenuItem.Text;
            _parent.ReDoButton.Text = _parent.redoToolStripMenuItem.Text;
            _parent.eigenschaftenToolStripMenuItem.Text = Settings.MsgProperties;
            _parent.toolStripButton3.Text = Settings.MsgProperties;
            _parent.umbenennenToolStripMenuItem.Text = Settings.MsgRename;
            _parent.toolStripMenuItem10.Text = Settings.MsgRename;
            _parent.toolStripMenuItem8.Text = Settings.MsgRename;
            _parent.löschenToolStripMenuItem.Text = Settings.MsgDelete;
            _parent.neueSeiteToolStripMenuItem.Text = list.GetMessages("_newpage");
            _parent.toolStripButton4.Text = list.GetMessages("_allopen");
            _parent.toolStripButton5.Text = list.GetMessages("_allclose");
            _parent.toolStripButton61.Text = list.GetMessages("_online_search");
            _parent.toolStripButton62.Text = list.GetMessages("_online_user_control");
            _parent.googleTransToolStripMenuItem.Text = list.GetMessages("_googletrans");

            _parent.openToolStripMenuItem.Text = list.GetMessages("_open_project");
            _parent.zuletztVerwendeteToolStripMenuItem.Text = list.GetMessages("_recent");
            _parent.neuesProjektToolStripMenuItem.Text = list.GetMessages("_new_project");
            _parent.einstellungenToolStripMenuItem2.Text = list.GetMessages("_properties");
            _parent.speichernToolStripMenuItem.Text = list.GetMessages("_save");
            _parent.designToolStripMenuItem.Text = list.GetMessages("_design");
            _parent.designToolStripMenuItem2.Text = list.GetMessages("_design");
            _parent.designBearbeitenToolStripMenuItem.Text = list.GetMessages("_design_edit");
            _parent.designmanagerToolStripMenuItem.Text = list.GetMessages("_design_manager");
            _parent.designToolStripMenuItem1.Text = list.GetMessages("_design_menu");
            _parent.toogleToolStripMenuItem.Text = list.GetMessages("_toogle");
            _parent.ausblendentoolstrip.Text = list.GetMessages("_page_active");
            _parent.acticeToolStripMenuItem.Text = list.GetMessages("_group_active");
            _parent.toolStripButton14.Text = list.GetMessages("_edit_data");
            _parent.datenBearbeitenToolStripMenuItem.Text = list.GetMessages("_edit_data");
            _parent.downloadCatsToolStripMenuItem.Text = list.GetMessages("_edit_cats");
            _parent.neueKategorieToolStripMenuItem.Text = list.GetMessages("_edit_cats");
            _parent.toolStripButton9.Text = list.GetMessages("_delete");
            _parent.EditorTrashEmpty.Text = list.GetMessages("_del_trash");
            _parent.toolStripButton36.Text = list.GetMessages("_recent_paras");
            _parent.toolStripButton58.Text = list.GetMessages("_new_paragraph");
            _parent.toolStripButton65.Text = list.GetMessages("_mobile_device");
            
            _parent.previewrefreshToolStripMenuItem.Text = list.GetMessages("_refresh_preview");
            _parent.ParaCopy.Text = list.GetMessages("_copy");
            _parent.toolStripButton43.Text = list.GetMessages("_copy");
            _parent.toolStripButton57.Text = list.GetMessages("_paste");
            _parent.copyToolStripMenuItem.Text = list.GetMessages("_copy");
            _parent.pasteToolStripMenuItem.Text = list.GetMessages("_paste");
            _parent.fontawesomeToolStripMenuItem.Text = list.GetMessages("_awesomeedit");
            _parent.ParaCut.Text = list.GetMessages("_cut");
            _parent.ParaPaste.Text = list.GetMessages("_paste");
            _parent.propertiesToolStripMenuItem1.Text = list.GetMessages("_properties");
            _parent.hidenaviToolStripMenuItem.Text = list.GetMessages("_hidefromnavi");
            // The spacing sizes and slider easing modes are rebuilt from the language file. Unlike
            // comboBox1 and comboBox12 below, their selection is not saved first, and clearing the
            // items also clears the selection.
            _parent.comboBox2.Items.Clear();
            _parent.comboBox2.Items.Add(list.GetMessages("_sp_small"));
            _parent.comboBox2.Items.Add(list.GetMessages("_sp_medium"));
            _parent.comboBox2.Items.Add(list.GetMessages("_sp_large"));
            _parent.comboBox2.Items.Add(list.GetMessages("_sp_xl_large"));
            _parent.comboBox3.Items.Clear();
            _parent.comboBox3.Items.Add(list.GetMessages("_sl_std"));
            _parent.comboBox3.Items.Add(list.GetMessages("_sl_expo"));
            _parent.comboBox3.Items.Add(list.GetMessages("_sl_back"));
            _parent.comboBox3.Items.Add(list.GetMessages("_sl_sinus"));
            _parent.checkBox9.Text = list.GetMessages("_ls_autoheight");
            _parent.checkBox10.Text = list.GetMessages("_ls_showmenu");
            _parent.checkBox11.Text = list.GetMessages("_ls_autoslide");
            _parent.checkBox12.Text = list.GetMessages("_ls_hoverpause");
            _parent.label13.Text = list.GetMessages("_ls_shifttime");
            _parent.label14.Text = list.GetMessages("_ls_holdtime");
            _parent.label15.Text = list.GetMessages("_ls_mode");

            _parent.seitenschutzToolStripMenuItem.Text = list.GetMessages("_access_control");
            _parent.toolStripButton10.Text = list.GetMessages("_rename");
            _parent.toolStripButton16.Text = list.GetMessages("_timecontrol");
            _parent.polaroidshuffleToolStripMenuItem.Text = list.GetMessages("_polaroid_shuffler");

            _parent.exploreToolStripMenuItem.Text = list.GetMessages("_explore_last");
            _parent.hilfeToolStripMenuItem.Text = list.GetMessages("_help");
            _parent.grafikenToolStripMenuItem.Text = list.GetMessages("_images");
            _parent.toolStripButton23.Text = list.GetMessages("_newsubpage");
            _parent.newUnterseiteToolStripMenuItem.Text = list.GetMessages("_newsubpage");
            _parent.umwandelnToolStripMenuItem.Text = Settings.MsgMain2Sub;
            _parent.toolStripButton19.Text = list.GetMessages("_lock_struc");
            _parent.toolStripButton31.Text = list.GetMessages("_css_refresh");
            _parent.eigeneCSSDatenToolStripMenuItem.Text = list.GetMessages("_own_css");
            _parent.grafikBrowserToolStripMenuItem.Text = list.GetMessages("_image_browser");
            _parent.downloadBrowserToolStripMenuItem.Text = list.GetMessages("_dl_browser");
            _parent.toolStripButton21.Text = list.GetMessages("_txt_resources");
            _parent.textResourcenToolStripMenuItem.Text = list.GetMessages("_txt_resources");
            _parent.toolStripButton35.Text = list.GetMessages("_refresh_para");
            _parent.graphiceditToolStripMenuItem.Text = list.GetMessages("_graphic_edit");
            _parent.manbackupToolStripMenuItem.Text = list.GetMessages("_man_backup");
            _parent.label24.Text = list.GetMessages("_grid_padding");
            _parent.deleteSelRecentToolStripMenuItem1.Text = list.GetMessages("_del_sel_recent");
            _parent.löschenToolStripMenuItem2.Text = list.GetMessages("_delete");
            _parent.zeitsteuerungToolStripMenuItem.Text = list.GetMessages("_timecontrol");
            _parent.neuerAbsatzToolStripMenuItem.Text = list.GetMessages("_new_paragraph");
            _parent.umbenennenToolStripMenuItem1.Text = list.GetMessages("_rename");
            _parent.kopierenToolStripMenuItem.Text = list.GetMessages("_copy");
            _parent.ausschneidenToolStripMenuItem.Text = list.GetMessages("_cut");
            _parent.einfügenToolStripMenuItem.Text = list.GetMessages("_paste");
            _parent.zeitsteuerungEinfügenToolStripMenuItem.Text = list.GetMessages("_tc_paste");
            _parent.zeitsteuerungKopierenToolStripMenuItem.Text = list.GetMessages("_tc_copy");
            _parent.mydocsToolStripMenuItem.Text = list.GetMessages("_mydocs");
            _parent.toolStripMenuItem7.Text = list.GetMessages("_goto_parent_page");
            _parent.toolStripMenuItem9.Text = list.GetMessages("_goto_parent_page");

            _parent.tabPage1.Text = list.GetMessages("_paragraph_header");
            _parent.tabPage2.Text = list.GetMessages("_footer_header");
            _parent.radioButton8.Text = list.GetMessages("_accord_new");
            _parent.radioButton9.Text = list.GetMessages("_accord_end");
            _parent.checkBox3.Text = list.GetMessages("_accord_autoclose");
            _parent.checkBox4.Text = list.GetMessages("_accord_closelink");
            _parent.label12.Text = list.GetMessages("_accord_title");
            _parent.newToolStripMenuItem.Text = list.GetMessages("_new_separator");
            _parent.propertiesToolStripMenuItem.Text = list.GetMessages("_properties");
            _parent.toolStripMenuItem12.Text = list.GetMessages("_delete");
            _parent.toolStripMenuItem2.Text = list.GetMessages("_add_pages");
            _parent.reloadDesignsToolStripMenuItem.Text = list.GetMessages("_reload_designs");
            _parent.toolStripButton38.Text = list.GetMessages("_show_adv_tree");
            _parent.searchToolStripMenuItem.Text = list.GetMessages("_search");
            // This one caption comes from tools.ini through toollist, not from sentra.ini.
            _parent.managedesignsToolStripMenuItem.Text = toollist.GetMessages("_design_manager");
            _parent.programToolStripMenuItem.Text = list.GetMessages("_program");
            _parent.projectToolStripMenuItem.Text = list.GetMessages("_file");

            _parent.toolStripMenuItem13.Text = list.GetMessages("_move_totop");
            _parent.toolStripMenuItem14.Text = list.GetMessages("_move_up");
            _parent.toolStripMenuItem15.Text = list.GetMessages("_move_down");
            _parent.toolStripMenuItem16.Text = list.GetMessages("_move_tobottom");

            // The selected index is saved before the items are cleared and restored afterwards, so
            // switching language keeps the chosen effect. With nothing selected (-1), the first
            // entry, slide, is chosen. For example, a saved index of 2 selects the localized show
            // entry again.
            int si = _parent.comboBox1.SelectedIndex;
            _parent.comboBox1.Items.Clear();
            _parent.comboBox1.Items.Add(list.GetMessages("_accord_slide"));
            _parent.comboBox1.Items.Add(list.GetMessages("_accord_fade"));
            _parent.comboBox1.Items.Add(list.GetMessages("_accord_show"));
            if (si == -1) { _parent.comboBox1.SelectedIndex = 0; }
            else { _parent.comboBox1.SelectedIndex = si; }

            // The speed list gets the same save-and-restore, but its fallback is index 1, the
            // normal speed, rather than the first entry.
            si = _parent.comboBox12.SelectedIndex;
            _parent.comboBox12.Items.Clear();
            _parent.comboBox12.Items.Add(list.GetMessages("_accord_slow"));
            _parent.comboBox12.Items.Add(list.GetMessages("_accord_normal"));
            _parent.comboBox12.Items.Add(list.GetMessages("_accord_fast"));
            if (si == -1) { _parent.comboBox12.SelectedIndex = 1; }
            else { _parent.comboBox12.SelectedIndex = si; }

            // Removes the entry at index 5 and appends the localized "_own" text at the end, so at
            // least six items must already exist. With exactly six items this replaces the last
            // one. Because each call removes one item and adds one, repeated calls keep the count
            // unchanged.
            _parent.comboBox4.Items.RemoveAt(5);
            _parent.comboBox4.Items.Add(list.GetMessages("_own"));

            _parent.label11.Text = list.GetMessages("_accord_effect");
            _parent.label23.Text = list.GetMessages("_accord_speed");

            _parent.checkBox14.Text = list.GetMessages("_para_wells_large");
            _parent.undeleteToolStripMenuItem.Text = list.GetMessages("_recover_para");
            _parent.mediatrashToolStripMenuItem.Text = list.GetMessages("_cleanup_database");
            _parent.mediatrashToolStripMenuItem1.Text = list.GetMessages("_trash_media");
            _parent.dBoxToolStripMenuItem.Text = list.GetMessages("_3d_box"); ;
            _parent.specgraficsToolStripMenuItem.Text = list.GetMessages("_graph_gens");
            _parent.checkBox5.Text = list.GetMessages("_force_open_state");
            _parent.toolStripButton39.Text = list.GetMessages("_delete_previews");
            _parent.toolStripButton20.Text = list.GetMessages("_footer_standard");
            _parent.toolStripButton42.Text = list.GetMessages("_footer_image");
            _parent.checkBox13.Text = list.GetMessages("_slider_arrows");
            _parent.button1.Text = list.GetMessages("_all_settings");
            // Empties the status label on the parent's tool strip.
            _parent.toolStripLabel2.Text = "";
            // Also reads serverctrl.ini and hands Settings.PreviewSetFile to ApacheProps, so that
            // path must already be set.
            LoadCommonNames();
            // The main language reader is released here. The remaining captions come from the
            // editor language file opened next.
            list.Dispose();
            // This reader is configured through LangFile followed by Init, rather than the path
            // constructor used above. Editor captions such as new, rename, edit and delete come
            // from s_editor.ini.
            LangCtrl.LangCtrl elang = new LangCtrl.LangCtrl();
            elang.LangFile = Settings.EditorLang;
            elang.Init();
            _parent.toolStripButton25.Text = elang.GetMessages("_new");
            _parent.neuToolStripMenuItem.Text = elang.GetMessages("_new");
            _parent.toolStripButton28.Text = elang.GetMessages("_rename");
            _parent.LinkRename.Text = elang.GetMessages("_rename");
            _parent.toolStripButton29.Text = elang.GetMessages("_edit");
            _parent.editToolStripMenuItem.Text = elang.GetMessages("_edit");
            _parent.toolStripButton26.Text = elang.GetMessages("_delete");
            _parent.löschenToolStripMenuItem1.Text = elang.GetMessages("_delete");
            _parent.copyitemToolStripMenuItem.Text = elang.GetMessages("_duplicate_item");
            _parent.toolStripButton73.Text = elang.GetMessages("_duplicate_item");
            _parent.paragraphtrahToolStripMenuItem.Text = elang.GetMessages("_paragraph_trash");
            _parent.xmlsitemapToolStripMenuItem.Text = elang.GetMessages("_xml_sitemap");
            _parent.seoservertoolsToolStripMenuItem.Text = elang.GetMessages("_seo_tools");
            elang.Dispose();
        }

        /// <summary>
        /// Shows the version at once and enables timer2. Its 1000 ms interval delays the startup
        /// work by about a second, so the splash is on screen before the blocking work starts on
        /// the UI thread.
        /// </summary>
        private void SentraInit_Load(object sender, EventArgs e)
        {
            label3.Text = Settings.ShowingVersion;
            timer2.Enabled = true;


        }

        /// <summary>
        /// Runs the whole startup once. Disabling the timer first stops a second tick from
        /// restarting the work while the Application.DoEvents calls in the loaders process
        /// messages. The order matters: paths first, then folders, then language, designs, plugins
        /// and fonts, and finally Settings.StartUp is cleared and the splash closes.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // German is the fallback. LanguageLoading replaces it with the code from
            // Settings.LanguageFile when that file can be read.
            Settings.Language = "de";
            label3.Text = Settings.ShowingVersion;
            // MySentraDocs is the per-user data root, derived from MyWorkPath, and most settings
            // files below live in its settings subfolder. Templates and projects go under the
            // user's Personal folder instead.
            Settings.MySentraDocs = Settings.MyWorkPath + "\\Sentra.Data";
            Settings.MyTemplates = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Sentra.Designs";
            Pathes.SystemPathes.ScintillaSetupFile = Settings.MySentraDocs + "\\settings\\Hedit.ini";
            Settings.ImageImportSetupFile = Settings.MySentraDocs + "\\settings\\img_import_set.xml";
            Settings.ImageBrowserSetupFile = Settings.MySentraDocs + "\\settings\\img_browser_set.xml";
            Settings.DLImportSetupFile = Settings.MySentraDocs + "\\settings\\dl_import_set.xml";
            Settings.DLBrowserSetupFile = Settings.MySentraDocs + "\\settings\\dl_browser_set.xml";
            Settings.PreviewSetFile = Settings.MySentraDocs + "\\settings\\settings.xml";
            // LanguageFile sits under MyFlagPath and is the file LanguageLoading reads. SentraLang
            // gets a value here that LanguageLoading later overwrites with the path inside the
            // language folder.
            Settings.LanguageFile = Settings.MyFlagPath + "\\lang.ini";
            Settings.SentraLang = Settings.MySentraDocs + "\\settings\\lang.ini";
            Settings.FolderProgsFile = Settings.MyFlagPath + "\\folder.xml";
            // LangRoot and PHPBinPath are based on the current directory, while NoTemplImage is
            // based on MyExePath.
            Settings.LangRoot = Directory.GetCurrentDirectory() + "\\language";
            Settings.PHPBinPath = Directory.GetCurrentDirectory() + "\\php_lib";
            Settings.ProjectRoot = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString() + "\\Sentra.Projects";
            Settings.NoTemplImage = Settings.MyExePath + "\\defaults\\images\\nopreview.jpg";
            Settings.PrePluginHTML = Settings.MySentraDocs + "\\settings\\plugin.html";

            Pathes.SystemPathes.Path2Presets = Settings.MySentraDocs + "\\plugin-presets\\";

            // The image editor's history and preset folders are passed to
            // Pathes.ImageEditorPathes. They are created further down if the image editor folder
            // is missing.
            Pathes.ImageEditorPathes.HistoryPath = Settings.MyImageEditHistory;
            Pathes.ImageEditorPathes.PresetPath = Settings.MyImageEditPresets;

            #region initalize myfolder
            // On first run the data root does not exist yet. The default Sentra.Data tree from
            // defaults\folders is copied in, and the language is loaded at once with German as the
            // fallback.
            if (!Directory.Exists(Settings.MySentraDocs))
            {
                Sentra.CopyFolder(Settings.MyExePath + "\\defaults\\folders\\Sentra.Data", Settings.MySentraDocs);
                Settings.Language = "de";
                LanguageLoading();
            }

            // Each check that follows creates a folder only when it is missing, so existing
            // folders and their content are left as they are.
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\font-awesome\\"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\font-awesome\\");
            }

            // These two copies run on every start with overwriting allowed. frame.html and
            // jquery.js in the settings folder are therefore replaced by the shipped defaults each
            // time, and edits made to them there do not survive a restart.
            File.Copy(Settings.MyExePath + "\\defaults\\templates\\frame.html", Settings.MySentraDocs + "\\settings\\frame.html", true);
            File.Copy(Settings.MyExePath + "\\defaults\\script_archive\\jquery.js", Settings.MySentraDocs + "\\settings\\jquery.js", true);
            // The shipped font-awesome folder is copied into settings\font-awesome on each start;
            // the target folder was ensured just above.
            Sentra.CopyFolder(Settings.MyExePath + "\\defaults\\font-awesome", Settings.MySentraDocs + "\\settings\\font-awesome\\");

            if (!Directory.Exists(Settings.MyTemplates))
            {
                Directory.CreateDirectory(Settings.MyTemplates);
            }
            if (!Directory.Exists(Settings.ProjectRoot))
            {
                 Directory.CreateDirectory(Settings.ProjectRoot);
            }

            // The history and presets subfolders are created only when the image editor folder
            // itself is missing.
            if (!Directory.Exists(Settings.MyImageEditPath))
            {
                Directory.CreateDirectory(Settings.MyImageEditPath);
                Directory.CreateDirectory(Settings.MyImageEditHistory);
                Directory.CreateDirectory(Settings.MyImageEditPresets);
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\plugin-presets"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\plugin-presets");
            }

            if (!Directory.Exists(Settings.MySyncPath))
            {
                Directory.CreateDirectory(Settings.MySyncPath);
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\fonts"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\fonts");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\i-copy"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\i-copy");
            }

            // ImageCopyPath is set on every start, after the folder it points to has been ensured.
            Settings.ImageCopyPath = Settings.MySentraDocs + "\\i-copy";

            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\apache_logs"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\\\settings\\apache_logs");
            }

            if (!Directory.Exists(Settings.MySentraDocs + "\\temp"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\temp");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\resized-images"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\resized-images");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\opti-images"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\opti-images");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\deco-images"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\deco-images");

            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\deco-images\\actions"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\deco-images\\actions");

            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\plugin_cache"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\plugin_cache");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\plugin_images"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\plugin_images");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\preview_temp"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\preview_temp");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\fonts"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\fonts");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\template_images"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\template_images");
            }
            // When the assets\images folder is first created, a blank GIF is copied in from
            // defaults. The source path is relative to the current directory. The copy does not
            // allow overwriting, but the folder is new, so the target cannot exist yet.
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\assets\\images"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\\\assets\\images");
                File.Copy("./defaults/assets/assets/images/_blank.gif", Settings.MySentraDocs + "\\settings\\assets\\images\\_blank.gif");
            }
            if (!Directory.Exists(Settings.MySentraDocs + "\\settings\\assets\\i"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\settings\\\\assets\\i");
                File.Copy("./defaults/assets/assets/images/_blank.gif", Settings.MySentraDocs + "\\settings\\assets\\i\\_blank.gif");
            }
            // The trash folder gets its index subfolder only when the trash folder itself is
            // created.
            if (!Directory.Exists(Settings.MySentraDocs + "\\media_trash"))
            {
                Directory.CreateDirectory(Settings.MySentraDocs + "\\media_trash");
                Directory.CreateDirectory(Settings.MySentraDocs + "\\media_trash\\index");
            }
            // Unlike frame.html and jquery.js, the web font is copied only when it is missing, so
            // an existing copy is kept.
            if (!File.Exists(Settings.MySentraDocs + "\\settings\\fontawesome-webfont.woff"))
            {
                File.Copy(Settings.MyExePath + "\\defaults\\fonts\\fontawesome-webfont.woff", Settings.MySentraDocs + "\\settings\\fontawesome-webfont.woff");
            }
            #endregion

            // The progress bar starts from zero before the three loading phases, which cap it at
            // 50 for designs, 70 for simple plugins and 100 for advanced plugins.
            strVert100Slider1.Value = 0;
            // The language must be loaded before the designs, because InitDesigns stores
            // Settings.Language in each design.
            LanguageLoading();
            // If InitDesigns returns false, Ret becomes "false" so the caller can tell that no
            // design was usable, and the form is closed.
            Settings.Designs.Clear();
            if (!InitDesigns(true))
            {
                _ret = "false";
                this.Close();

            }
            // Plugins load after the designs and continue the progress value from where the design
            // phase left it.
            RefreshPlugins();
            // Only files directly inside temp are removed; subfolders stay. A file that is locked
            // is skipped and stays in temp.
            string[] files = Directory.GetFiles(Settings.MySentraDocs + "\\temp\\", "*.*");
            FileInfo f;
            foreach (string file in files)
            {
                f = new FileInfo(file);
                try { File.Delete(f.FullName); }
                catch (IOException) { }
            }

            #region Read sentra font data
            // FontHandler works on the parent's font array. It receives the current array, scans
            // the shipped fonts folder, and the updated array is written back to the parent.
            SentraComponents.Classes.FontHandler ff = new SentraComponents.Classes.FontHandler();
            ff.FontArray = _parent.SentraFonts;
            ff.ScanSentraFonts(Settings.MyExePath + "\\defaults\\fonts\\",false);
            _parent.SentraFonts = ff.FontArray;
            #endregion
            // Clearing StartUp stops InitDesigns from moving the splash progress bar on later
            // calls, for example when designs are reloaded after startup.
            Settings.StartUp = false;

            this.Close();
        }

        /// <summary>
        /// Rebuilds the plugin registry from scratch. The parent's image list is trimmed back to
        /// its built-in icons and Sentra.xPlugins is cleared. Simple plugins from plugins.xml then
        /// arrive through PluginFound events, advanced DLL plugins are added by LoadAdvPlugins and
        /// registered with the handler, and the handler's list is saved back to plugins.xml.
        /// Finally the registry and image list are published through Pathes.SystemProperties.
        /// </summary>
        public void RefreshPlugins()
        {
            int oldimg, toolimg;
            // Settings.ImageCount holds how many images the parent list had before any plugin icon
            // was added. The first call only records it; later calls remove every image past that
            // count. For example, with 40 built-in images and 52 after a load, the loop runs 12
            // times. Each pass removes index 40 because the following images shift down, leaving
            // 40.
            if (Settings.ImageCount == 0)
            {
                Settings.ImageCount = _parent.parapghImages.Images.Count;
            }
            else
            {
                int i1, i2;
                oldimg = Settings.ImageCount;
                i2 = _parent.parapghImages.Images.Count;
                for (i1 = oldimg; i1 < i2; i1++)
                {
                    _parent.parapghImages.Images.RemoveAt(oldimg);
                }
            }

            // The registry is emptied so the loaders below rebuild every entry. Each icon is
            // appended again, and its ImgIndex is taken from its position in the trimmed list.
            Sentra.xPlugins.Clear();
            PluginHandler.Plugin pa = new PluginHandler.Plugin();
            // The handler receives the host language, the event handler and the XML path before
            // GetCount and Init are called.
            pa.HostLang = Settings.Language;
            pa.PluginFound += new PluginHandler.Plugin.ChangingHandler(pa_PluginFound);
            pa.PluginXmlFile = Settings.MySentraDocs + "\\plugins.xml";
            // SimplePluginCount is set before Init because pa_PluginFound divides the progress
            // share by it. Init runs only when GetCount reports at least one simple plugin.
            SimplePluginCount = pa.GetCount();
            if (SimplePluginCount > 0)
            {
                pa.Init();
            }
            // The event handler is detached right after Init, so later calls on pa no longer reach
            // pa_PluginFound.
            pa.PluginFound -= new PluginHandler.Plugin.ChangingHandler(pa_PluginFound);

            // The same handler is passed on, so each accepted advanced plugin can be added to it
            // before the list is saved.
            LoadAdvPlugins(pa);

            // The handler's plugin list is written back to the same plugins.xml it was read from.
            pa.SavePluginXML(Settings.MySentraDocs + "\\plugins.xml");

            Pathes.SystemProperties.xPlugins = Sentra.xPlugins;
            Pathes.SystemProperties.xPluginImages = _parent.parapghImages;
            Pathes.SystemPathes.StartPath = Settings.MyExePath;
            Pathes.SystemPathes.HTMLEditPropertiesSave = Settings.MySentraDocs + "\\settings\\Hedit.ini";
            pa.Dispose();
        }

        /// <summary>
        /// Holds the field array of the latest PluginFound event; the initial 20-element array is
        /// replaced on every event. The handler reads indices up to 24, so the array from Message
        /// must have at least 25 entries.
        /// </summary>
        string[] temp = new string[20];
        /// <summary>
        /// Number of simple plugins reported by GetCount. It is used to split the progress share
        /// among them.
        /// </summary>
        private int SimplePluginCount;
        /// <summary>
        /// Turns one simple plugin, described by positional fields, into a Pages.Plugins entry
        /// stored under the key in field 2. A yes/no field counts as true only when its text equals
        /// "yes" in any letter case. An empty name in field 0 skips the event. Each accepted plugin
        /// moves the slider by 20 / SimplePluginCount, at least 1, capped at 70. For example, 4
        /// plugins give 5 each, and 30 plugins give 0, raised to 1.
        /// </summary>
        private void pa_PluginFound(object sender, PlugArgs pa)
        {
            string xkey = "";
            temp = pa.Message();
            int numP = 20 / SimplePluginCount;
            if (numP < 1) { numP = 1; }
            if (temp[0] != "")
            {
                // The entry is added first and then filled through the indexer, so every following
                // line addresses the stored object by xkey.
                Pages.Plugins plugin = new Pages.Plugins();
                xkey = temp[2];
                plugin.Removeable = true;
                Sentra.xPlugins.Add(xkey, plugin);
                Sentra.xPlugins[xkey].Name = temp[0];
                Sentra.xPlugins[xkey].Previewable = false;
                if (temp[4].ToLower() == "yes") { Sentra.xPlugins[xkey].Previewable = true; }
                Sentra.xPlugins[xkey].Editable = false;
                if (temp[5].ToLower() == "yes") { Sentra.xPlugins[xkey].Editable = true; }
                Sentra.xPlugins[xkey].Serverscript = false;
                if (temp[9].ToLower() == "yes") { Sentra.xPlugins[xkey].Serverscript = true; }
                Sentra.xPlugins[xkey].ID = temp[2];
                Sentra.xPlugins[xkey].Path = temp[3];
                Sentra.xPlugins[xkey].Lang = temp[7];
                Sentra.xPlugins[xkey].EditScript = temp[6];
                Sentra.xPlugins[xkey].Description = temp[8];
                Sentra.xPlugins[xkey].Version = temp[11];
                Sentra.xPlugins[xkey].PlugLang = temp[10];
                Sentra.xPlugins[xkey].GoesOnline = false;
                Sentra.xPlugins[xkey].Author = temp[12];
                Sentra.xPlugins[xkey].Authorwww = temp[13];
                Sentra.xPlugins[xkey].Authorwww1 = temp[17];
                Sentra.xPlugins[xkey].Category = temp[16];
                Sentra.xPlugins[xkey].General = false;
                Sentra.xPlugins[xkey].Footer = false;
                Sentra.xPlugins[xkey].Header = false;
                Sentra.xPlugins[xkey].HeaderAdv = false;
                Sentra.xPlugins[xkey].HideShadow = false;
                // The icon comes from the plugin's folder under plugins\simple next to the
                // executable. When present, it is appended to the parent's list and ImgIndex
                // records its position; for example, the 41st image gets index 40. Without an
                // icon, ImgIndex is not set here.
                string iconpath = Path.GetDirectoryName(Application.ExecutablePath) + "\\plugins\\simple\\" + temp[3] + "\\icon.png";
                if (File.Exists(iconpath))
                {
                    _parent.parapghImages.Images.Add(Image.FromFile(iconpath.Replace("\\", "/")));
                    Sentra.xPlugins[xkey].ImgIndex = _parent.parapghImages.Images.Count - 1;
                }
                if (temp[14].ToLower() == "yes") { Sentra.xPlugins[xkey].General = true; }
                if (temp[21].ToLower() == "yes") { Sentra.xPlugins[xkey].GoesOnline = true; }
                Sentra.xPlugins[xkey].JustFooter = false;
                if (temp[24].ToLower() == "yes") { Sentra.xPlugins[xkey].JustFooter = true; }
                if (temp[22].ToLower() == "yes") { Sentra.xPlugins[xkey].FlashRequired = true; }
                if (temp[23].ToLower() == "yes") { Sentra.xPlugins[xkey].Responsive = true; }
                if (temp[15].ToLower() == "yes") { Sentra.xPlugins[xkey].Footer = true; }
                if (temp[19].ToLower() == "yes") { Sentra.xPlugins[xkey].Header = true; }
                if (temp[20].ToLower() == "yes") { Sentra.xPlugins[xkey].HeaderAdv = true; }
                // The status line shows the plugin name translated through the plugin's own
                // language file, chosen by PlugLang (field 10). This path is relative to the
                // current directory, unlike the icon path.
                TranslateLangKeys xlang = new TranslateLangKeys();
                xlang.LangFile = "./plugins/simple/" + Sentra.xPlugins[xkey].Path + "/languages/" + Sentra.xPlugins[xkey].PlugLang + ".ini";
                string ttt = xlang.GetTranslated(Sentra.xPlugins[xkey].Name);
                label1.Text = "Plugin: " + ttt;
                // DoEvents lets the splash repaint the label and slider while loading runs on the
                // UI thread.
                Application.DoEvents();
                strVert100Slider1.Value = strVert100Slider1.Value + numP;
                if (strVert100Slider1.Value > 70)
                {
                    strVert100Slider1.Value = 70;
                }
            }
        }

        /// <summary>
        /// Loads advanced plugins. Each subfolder of plugins\advanced under the current directory
        /// is searched for DLLs, and every type in them that implements SentraPlugin is created
        /// with its parameterless constructor. A type whose Init returns true is registered under
        /// "p999" plus its ID. If its required version is not above the interface version, its
        /// details are copied from GetAllInfos and it is added to pl. The slider grows by 30 /
        /// folder count per folder, at least 1, capped at 100.
        /// </summary>
        private void LoadAdvPlugins(PluginHandler.Plugin pl)
        {
            string[] dirx;
            DirectoryInfo d = new DirectoryInfo(@".\plugins\advanced\");
            DirectoryInfo[] subDirs = d.GetDirectories();
            // The guard prevents a division by zero when the plugins folder is empty. For example,
            // 4 folders give 7 each, and 40 folders give 0, raised to 1.
            int numP = subDirs.Length > 0 ? 30 / subDirs.Length : 1;
            if (numP < 1) { numP = 1; }
            foreach (DirectoryInfo dir in subDirs)
            {
                dirx = Directory.GetFiles(@".\plugins\advanced\" + dir.Name + "\\", "*.dll");
                foreach (string cpath in dirx)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(cpath);
                        Assembly pluginAssembly = Assembly.LoadFrom(fi.FullName);
                        System.Type[] pluginTypes = pluginAssembly.GetTypes();
                        System.Type typeWanted = typeof(SentraPlugin);

                        string xkey = "";
                        foreach (System.Type pluginType in pluginTypes)
                        {
                            // A type qualifies when SentraPlugin is among the interfaces it
                            // implements. Other types in the same DLL are ignored, and one DLL may
                            // yield several plugins.
                            if (System.Array.IndexOf<System.Type>(pluginType.GetInterfaces(), typeWanted) >= 0)
                            {
                                SentraPlugin p1 = (SentraPlugin)Activator.CreateInstance(pluginType);
                                PluginData PlugDetails = new PluginData();

                                // Init must return true before the plugin gets a key; a false
                                // result skips the type without a message.
                                if (p1.Init())
                                {
                                    // Every advanced plugin key carries the "p999" prefix, and ID
                                    // is set to the same prefixed key.
                                    xkey = "p999" + p1.GetID();
                                    Pages.Plugins plugin = new Pages.Plugins();
                                    // A key that already exists, from a simple plugin or an
                                    // earlier DLL, is not overwritten. The duplicate is reported
                                    // with both folder names instead.
                                    if (!Sentra.xPlugins.ContainsKey(xkey))
                                    {
                                        Sentra.xPlugins.Add(xkey, plugin);
                                        Sentra.xPlugins[xkey].Path = dir.Name;
                                        Sentra.xPlugins[xkey].Category = "";
                                        Sentra.xPlugins[xkey].ID = xkey;
                                        PlugDetails = p1.GetAllInfos();
                                        // RVersion and IVersion are parsed as 16-bit integers, and
                                        // text that is not a number throws, which the outer catch
                                        // reports as an incompatible DLL. When RVersion is larger,
                                        // the entry stays in xPlugins with only Path, Category and
                                        // ID set and is not added to pl.
                                        if (Convert.ToInt16(PlugDetails.RVersion) <= Convert.ToInt16(PlugDetails.IVersion))
                                        {
                                            Sentra.xPlugins[xkey].Name = PlugDetails.Name;
                                            Sentra.xPlugins[xkey].Responsive = PlugDetails.Responsive;
                                            Sentra.xPlugins[xkey].CsvTrash = PlugDetails.CsvTrash;
                                            Sentra.xPlugins[xkey].CsvDatTrash = PlugDetails.CsvDatTrash;
                                            Sentra.xPlugins[xkey].Description = PlugDetails.Description;
                                            Sentra.xPlugins[xkey].GoesOnline = PlugDetails.OnlinePlugin;
                                            Sentra.xPlugins[xkey].FlashRequired = PlugDetails.FlashRequired;
                                            Sentra.xPlugins[xkey].HideIfMobile = PlugDetails.HideIfMobile;
                                            Sentra.xPlugins[xkey].JustFooter = PlugDetails.JustFooter;
                                            Sentra.xPlugins[xkey].JustHeader = PlugDetails.JustHeader;
                                            Sentra.xPlugins[xkey].Serverscript = PlugDetails.Serverscript;
                                            Sentra.xPlugins[xkey].UseH2Text = PlugDetails.UseH2Text;
                                            // Lang starts empty. It is set from "_lang" in
                                            // lang.ini when that file exists, then replaced by the
                                            // list of language files when a languages folder
                                            // contains any.
                                            Sentra.xPlugins[xkey].Lang = "";
                                            Application.DoEvents();
                                            if (File.Exists(@".\plugins\advanced\" + dir.Name + "\\lang.ini"))
                                            {
                                                LangCtrl.LangCtrl pluginLang = new LangCtrl.LangCtrl();
                                                pluginLang.LangFile = @".\plugins\advanced\" + dir.Name + "\\lang.ini";
                                                pluginLang.Init();
                                                Sentra.xPlugins[xkey].Lang = pluginLang.GetMessages("_lang");
                                                pluginLang.Dispose();
                                            }
                                            if (Directory.Exists(@".\plugins\advanced\" + dir.Name + "\\languages\\"))
                                            {
                                                // Builds a '|'-separated list of language codes from
                                                // the ini file names; for example, de.ini and en.ini
                                                // give "de|en" once the trailing separator is
                                                // removed. The Length check keeps Remove from
                                                // running on an empty string.
                                                string[] dirxxlang = Directory.GetFiles(@".\plugins\advanced\" + dir.Name + "\\languages\\", "*.ini");
                                                string xxlangs = "";
                                                if (dirxxlang.Length > 0)
                                                {
                                                    foreach (string cpathlang in dirxxlang)
                                                    {
                                                        FileInfo fila = new FileInfo(cpathlang);
                                                        xxlangs = xxlangs + fila.Name.Replace(".ini", "") + "|";
                                                    }
                                                    xxlangs = xxlangs.Remove(xxlangs.Length - 1);
                                                    Sentra.xPlugins[xkey].Lang = xxlangs;
                                                }
                                            }



                                            // An optional cookie-cat.txt supplies the plugin's
                                            // CookieCat value, trimmed of surrounding whitespace.
                                            string cookiecat = @".\plugins\advanced\" + dir.Name + "\\cookie-cat.txt";
                                            if (File.Exists(cookiecat))
                                            {
                                                string xcookies = File.ReadAllText(cookiecat);
                                                xcookies = xcookies.Trim();
                                                Sentra.xPlugins[xkey].CookieCat = xcookies;
                                            }




                                            // GetTemplateLang picks PlugLang from the Lang list,
                                            // and the same value selects the translation file for
                                            // the status line below.
                                            Sentra.xPlugins[xkey].PlugLang = GetTemplateLang(Sentra.xPlugins[xkey].Lang, dir);
                                            Sentra.xPlugins[xkey].Version = PlugDetails.PluginVersion;
                                            Sentra.xPlugins[xkey].Author = PlugDetails.Author;
                                            Sentra.xPlugins[xkey].Authorwww = PlugDetails.AuthorWWW;
                                            Sentra.xPlugins[xkey].Authorwww1 = PlugDetails.AuthorWWW1;
                                            Sentra.xPlugins[xkey].Path = dir.Name;
                                            Sentra.xPlugins[xkey].Advanced = "adv";
                                            Sentra.xPlugins[xkey].Previewable = PlugDetails.Previewable;
                                            Sentra.xPlugins[xkey].Editable = PlugDetails.Editable;
                                            Sentra.xPlugins[xkey].General = PlugDetails.General;
                                            Sentra.xPlugins[xkey].Responsive = PlugDetails.Responsive;
                                            // EditScript holds the DLL's file name, and Advanced
                                            // is set to "adv".
                                            Sentra.xPlugins[xkey].EditScript = fi.Name;
                                            Sentra.xPlugins[xkey].Category = PlugDetails.Category;
                                            Sentra.xPlugins[xkey].UpdatePath = PlugDetails.UpdatePath;
                                            Sentra.xPlugins[xkey].UpdateAttr = PlugDetails.UpdateAttr;
                                            Sentra.xPlugins[xkey].Footer = PlugDetails.Footer;
                                            Sentra.xPlugins[xkey].Header = PlugDetails.Header;
                                            Sentra.xPlugins[xkey].HideFromSelector = PlugDetails.HideFromSelector;
                                            Sentra.xPlugins[xkey].Removeable = PlugDetails.Removeable;
                                            Sentra.xPlugins[xkey].HideShadow = PlugDetails.HideShadow;
                                            Sentra.xPlugins[xkey].HeaderAdv = PlugDetails.HeaderAdv;
                                            Sentra.xPlugins[xkey].IeNet = PlugDetails.IeNet;
                                            Sentra.xPlugins[xkey].CanFullWidth = PlugDetails.CanFullWidth;
                                            Sentra.xPlugins[xkey].AllowNaviagtion = PlugDetails.AllowNavigation;
                                            // As with simple plugins, the icon is appended to the
                                            // parent's image list and ImgIndex keeps its position.
                                            string iconpath = Path.GetDirectoryName(Application.ExecutablePath) + "\\plugins\\advanced\\" + dir.Name + "\\icon.png";
                                            if (File.Exists(iconpath))
                                            {
                                                _parent.parapghImages.Images.Add(Image.FromFile(iconpath.Replace("\\", "/")));
                                                Sentra.xPlugins[xkey].ImgIndex = _parent.parapghImages.Images.Count - 1;
                                            }
                                            TranslateLangKeys xlang = new TranslateLangKeys();
                                            xlang.LangFile = "./plugins/advanced/" + Sentra.xPlugins[xkey].Path + "/languages/" + Sentra.xPlugins[xkey].PlugLang + ".ini";
                                            string ttt = xlang.GetTranslated(Sentra.xPlugins[xkey].Name);
                                            label1.Text = "Plugin: " + ttt;
                                            // Only plugins that passed the version check are
                                            // handed to the handler whose list RefreshPlugins
                                            // saves.
                                            pl.PluginAdd(Sentra.xPlugins[xkey]);
                                        }
                                    }
                                    else
                                    {
                                        // The message lists the key and the folder names of the
                                        // existing plugin and the new one, taken from the stored
                                        // Path and the current folder.
                                        DirectoryInfo d1 = new DirectoryInfo(Sentra.xPlugins[xkey].Path);
                                        DirectoryInfo d2 = new DirectoryInfo(dir.Name);
                                        MessageBox.Show("Duplicate PluginKey" + Environment.NewLine + xkey + Environment.NewLine + d1.Name + Environment.NewLine + d2.Name);
                                    }
                                }
                            }
                        }



                    }
                    catch (Exception zex)
                    {
                        // Load failures, type-loading errors and exceptions thrown by the plugin's
                        // own Init or GetAllInfos all end here. The message names the DLL, and the
                        // loop continues with the next file.
                        MessageBox.Show(zex.Message + Environment.NewLine + "Plugin-DLL" + Environment.NewLine + cpath + Environment.NewLine + "is not compatible, and can't be loaded", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Progress advances once per plugin folder, whether or not any DLL in it loaded,
                // and never past 100.
                int k1;
                k1 = strVert100Slider1.Value;
                k1 = k1 + numP;
                if (k1 > 100) { k1 = 100; }
                strVert100Slider1.Value = k1;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads the "_ie" text from serverctrl.ini into ApacheProps.Parameter.IEName and points
        /// ApacheProps at the preview settings file.
        /// </summary>
        private void LoadCommonNames()
        {
            LangCtrl.LangCtrl apache = new LangCtrl.LangCtrl();
            apache.LangFile = Settings.ApacheLang;
            apache.Init();
            ApacheProps.Parameter.IEName = apache.GetMessages("_ie");
            apache.Dispose();
            ApacheProps.Parameter.PropFile = Settings.PreviewSetFile;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Scans every folder under Settings.MyTemplates and keeps those that pass these checks in
        /// order: Design-Version 1.00 in config.ini, an allowed folder name, at least one substyle
        /// with main.php, VTD set to true, and a matching Hash. Every rejection except a missing or
        /// false VTD adds a DesignLoadErrors entry, and exceptions are recorded as Unknown. Returns
        /// false when there is no design folder or none passes. With BootSentra true it then runs
        /// the update check, which calls this method again with false.
        /// </summary>
        public bool InitDesigns(bool BootSentra)
        {
            DesignErrors.Clear();
            bool primeDesign = true;
            string[] xdir = Directory.GetDirectories(Settings.MyTemplates);
            // Without any design folder the method returns false right away, before
            // Settings.Designs is cleared.
            if (xdir.Length < 1) { return false; }
            // Each design folder advances the slider by 40 / folder count, at least 1, and the
            // value is capped at 50. For example, 3 folders give 13 each.
            int numP = 40 / xdir.Length;
            if (numP < 1) { numP = 1; }
            Settings.Designs.Clear();

            // Each design folder is handled in its own try block, so one broken design does not
            // stop the scan.
            foreach (string cpath in xdir)
            {
                DirectoryInfo dir = new DirectoryInfo(cpath);

                try
                {
                    if (CheckVersion(cpath))
                    {
                        // Names with characters outside AlphaCheck's set are rejected before
                        // anything is added to Settings.Designs.
                        if (!AlphaCheck(dir.Name))
                        {
                            DesignLoadErrors e = new DesignLoadErrors();
                            e.ErrorType = DesignErrorTypes.IllegalTemplateName;
                            e.Template = dir.Name;
                            DesignErrors.Add(e);
                            continue;
                        }
                        Pages.Designs dd = new Pages.Designs();

                        // The design is registered under its folder name before the remaining
                        // checks, and each later rejection removes it again by the same key.
                        Settings.Designs.Add(dir.Name, dd);
                        // An editor.ini marks the design editable. For VTD designs this flag is
                        // recomputed further down from design.vtd.
                        if (File.Exists(dir.FullName + "\\editor.ini"))
                        {
                            Settings.Designs[dir.Name].Editable = true;
                        }
                        // firstDesign is reset before ReadTemplates, which sets it to the first
                        // valid substyle. SelStyle below therefore gets this design's substyle,
                        // not one left over from the previous folder.
                        firstDesign = "";
                        Settings.Designs[dir.Name].Substyles = ReadTemplates(dir.Name);

                        // A design without a valid substyle is recorded as ZeroDesigns and removed
                        // again.
                        if (Settings.Designs[dir.Name].Substyles.Count == 0) /** no substyles found **/
                        {
                            DesignLoadErrors e = new DesignLoadErrors();
                            e.ErrorType = DesignErrorTypes.ZeroDesigns;
                            e.Template = dir.Name;
                            DesignErrors.Add(e);
                            Settings.Designs.Remove(dir.Name);
                            continue;
                        }

                        LangCtrl.LangCtrl testlang = new LangCtrl.LangCtrl();
                        testlang.LangFile = Settings.MyTemplates + "\\" + dir.Name + "\\config.ini";
                        testlang.Init();
                        // The code treats a GetMessages result equal to the key itself as "key not
                        // present" and then keeps the default; the same pattern repeats for every
                        // setting below. A VTD value that Convert.ToBoolean cannot parse, such as
                        // "yes", is ignored by the empty catch.
                        if (testlang.GetMessages("VTD") != "VTD")
                        {
                            try { Settings.Designs[dir.Name].VTD = Convert.ToBoolean(testlang.GetMessages("VTD")); }catch { }
                        }
                        // Designs whose VTD flag is not true are dropped without an error entry.
                        if (!Settings.Designs[dir.Name].VTD) { Settings.Designs.Remove(dir.Name); continue; }
                        Settings.Designs[dir.Name].SelStyle = firstDesign;
                        // The first design to get this far, in the order GetDirectories returns,
                        // becomes the default design with its first substyle.
                        if (primeDesign)
                        {
                            primeDesign = false;
                            Settings.DefaultDesign = dir.Name;
                            Settings.DefaultSubDesign = Settings.Designs[dir.Name].Substyles[0];
                        }
                        // Shows the design name on the splash while loading.
                        label1.Text = "Design: " + dir.Name;
                        Application.DoEvents();
                        if (testlang.GetMessages("Author") != "Author")
                        {
                            Settings.Designs[dir.Name].Author = testlang.GetMessages("Author");
                        }
                        // Each optional flag follows the same rule: it is read only if the key is
                        // present, parsed with Convert.ToBoolean, and left unchanged on a parse
                        // error because of the empty catch. For example, "True" or "false" parse,
                        // but "1" does not.
                        if (testlang.GetMessages("HideFonts") != "HideFonts")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].CanFont =
                                Convert.ToBoolean(testlang.GetMessages("HideFonts"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("HTML5") != "HTML5")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].HTML5 =
                                Convert.ToBoolean(testlang.GetMessages("HTML5"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Jquery") != "Jquery")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].Jquery =
                                Convert.ToBoolean(testlang.GetMessages("Jquery"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Column Order") != "Column Order")
                        {
                            try { Settings.Designs[dir.Name].DesignCols = testlang.GetMessages("Column Order"); }
                            catch { }
                        }
                        if (testlang.GetMessages("ColOrder") != "ColOrder")
                        {
                            try { Settings.Designs[dir.Name].ColOrder = Convert.ToBoolean(testlang.GetMessages("ColOrder")); }
                            catch { }
                        }
                        if (testlang.GetMessages("org_authorurl") != "org_authorurl")
                        {
                            try { Settings.Designs[dir.Name].OrgVendorUrl = testlang.GetMessages("org_authorurl"); }
                            catch { }
                        }
                        if (testlang.GetMessages("org_author") != "org_author")
                        {
                            try { Settings.Designs[dir.Name].OrgAuthor = testlang.GetMessages("org_author"); }
                            catch { }
                        }
                        if (testlang.GetMessages("License") != "License")
                        {
                            try { Settings.Designs[dir.Name].License = testlang.GetMessages("License"); }
                            catch { }
                        }
                        if (testlang.GetMessages("LicenseUrl") != "LicenseUrl")
                        {
                            try { Settings.Designs[dir.Name].LicenseUrl = testlang.GetMessages("LicenseUrl"); }
                            catch { }
                        }
                        if (testlang.GetMessages("Topicbar") != "Topicbar")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].TopicBar =
                                Convert.ToBoolean(testlang.GetMessages("Topicbar"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("ImgFooter") != "ImgFooter")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].ImgFooter =
                                Convert.ToBoolean(testlang.GetMessages("ImgFooter"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Sidebar") != "Sidebar")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].SideBar =
                               Convert.ToBoolean(testlang.GetMessages("Sidebar"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("T_required") != "T_required")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].TopicRequired =
                                Convert.ToBoolean(testlang.GetMessages("T_required"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("S_required") != "S_required")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].SideRequired =
                                Convert.ToBoolean(testlang.GetMessages("S_required"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Topbar") != "Topbar")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].TopBar =
                                Convert.ToBoolean(testlang.GetMessages("Topbar"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("TO_required") != "TO_required")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].TopRequired =
                                Convert.ToBoolean(testlang.GetMessages("TO_required"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("BO_required") != "BO_required")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].BottomRequired =
                                Convert.ToBoolean(testlang.GetMessages("BO_required"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("CanFullWidth") != "CanFullWidth")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].CanFullWidth =
                                Convert.ToBoolean(testlang.GetMessages("CanFullWidth"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("IsOnePage") != "IsOnePage")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].IsOnePage =
                                Convert.ToBoolean(testlang.GetMessages("IsOnePage"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("CanOnePage") != "CanOnePage")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].CanOnePage =
                                Convert.ToBoolean(testlang.GetMessages("CanOnePage"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Bottombar") != "Bottombar")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].BottomBar =
                                Convert.ToBoolean(testlang.GetMessages("Bottombar"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Mt_grouppages") != "Mt_grouppages")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].GroupMT =
                                Convert.ToBoolean(testlang.GetMessages("Mt_grouppages"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Tp_grouppages") != "Tp_grouppages")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].GroupT =
                                Convert.ToBoolean(testlang.GetMessages("Tp_grouppages"));
                            }
                            catch { }
                        }
                        // The build number is read with its dots removed, so "1.2.30" becomes
                        // 1230, and the original text is kept in BuiltString. A missing key sets
                        // Build to -1; unparsable text leaves both fields unchanged.
                        if (testlang.GetMessages("build") != "build")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].Build =
                                Convert.ToInt64(
                                    testlang.GetMessages("build").Replace(".", "")
                                );
                                Settings.Designs[dir.Name].BuiltString = testlang.GetMessages("build");
                            }
                            catch { }
                        }
                        else
                        {
                            Settings.Designs[dir.Name].Build = -1;
                        }
                        if (testlang.GetMessages("St_grouppages") != "St_grouppages")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].GroupST =
                                Convert.ToBoolean(testlang.GetMessages("St_grouppages"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Responsive") != "Responsive")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].Responsive =
                               Convert.ToBoolean(testlang.GetMessages("Responsive"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("LicenseFile") != "LicenseFile")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].LicenseFile =
                                Convert.ToBoolean(testlang.GetMessages("LicenseFile"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Fluid") != "Fluid")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].Fluid =
                                Convert.ToBoolean(testlang.GetMessages("Fluid"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("Modal") != "Modal")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].Modal =
                                Convert.ToBoolean(testlang.GetMessages("Modal"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("IconBar") != "IconBar")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].IconBar =
                                Convert.ToBoolean(testlang.GetMessages("IconBar"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("VTD-Version") != "VTD-Version")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].VtdVersion =
                                testlang.GetMessages("VTD-Version");
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("CanIcons") != "CanIcons")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].CanIcons =
                                Convert.ToBoolean(testlang.GetMessages("CanIcons"));
                            }
                            catch { }
                        }

                        if (testlang.GetMessages("ModalSearch") != "ModalSearch")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].ModalSearch =
                                Convert.ToBoolean(testlang.GetMessages("ModalSearch"));
                            }
                            catch { }
                        }
                        if (testlang.GetMessages("NaviSearch") != "NaviSearch")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].NaviSearch =
                                Convert.ToBoolean(testlang.GetMessages("NaviSearch"));
                            }
                            catch { }
                        }
                        // Version, VendorUrl and Description are plain strings and need no
                        // parsing. Like Author, Build and the license fields, they feed the hash
                        // check below.
                        if (testlang.GetMessages("Version") != "Version")
                        {
                            Settings.Designs[dir.Name].Version = testlang.GetMessages("Version");
                        }
                        if (testlang.GetMessages("VendorUrl") != "VendorUrl")
                        {
                            Settings.Designs[dir.Name].VendorUrl = testlang.GetMessages("VendorUrl");
                        }
                        if (testlang.GetMessages("Description") != "Description")
                        {
                            Settings.Designs[dir.Name].Description = testlang.GetMessages("Description");
                        }
                        // Path2Template stores the design's full folder path.
                        Settings.Designs[dir.Name].Path2Template = dir.FullName;
                        // The configured NavDepth is stored one lower, so NavDepth=3 becomes 2. A
                        // value that cannot be parsed as a 16-bit integer shows a message and
                        // falls back to 2, the same as a missing key.
                        if (testlang.GetMessages("NavDepth") != "NavDepth")
                        {
                            try
                            {
                                Settings.Designs[dir.Name].NavDepth =
                                Convert.ToInt16(testlang.GetMessages("NavDepth"));
                                Settings.Designs[dir.Name].NavDepth =
                                Settings.Designs[dir.Name].NavDepth - 1;
                            }
                            catch
                            {
                                MessageBox.Show(dir.FullName + " Navigationstiefe Fehler  Wert 3 wird angenommen", "Design: " + dir.Name);
                                Settings.Designs[dir.Name].NavDepth = 2;
                            }
                        }
                        else
                        {
                            Settings.Designs[dir.Name].NavDepth = 2;
                        }
                        // When the current project uses this design, its NavDepth is copied into
                        // ProjectProps before the one-page override below. A one-page design
                        // therefore hands the project its configured depth rather than -1.
                        if (ProjectProps.Design == dir.Name)
                        {
                            ProjectProps.NavDepth = Settings.Designs[dir.Name].NavDepth;
                        }
                        // Each design records the UI language that was active when it was loaded.
                        Settings.Designs[dir.Name].Language = Settings.Language;
                        // One-page designs get NavDepth -1.
                        if (Settings.Designs[dir.Name].IsOnePage)
                        {
                            Settings.Designs[dir.Name].NavDepth = -1;
                        }

                        if (Settings.Designs[dir.Name].VTD)
                        {
                            // For VTD designs, editability depends only on design.vtd and replaces
                            // the result of the editor.ini check.
                            string hash = "";
                            Settings.Designs[dir.Name].Editable = false;
                            if (File.Exists(dir.FullName + "\\design.vtd"))
                            {
                                Settings.Designs[dir.Name].Editable = true;
                            }

                            #region vtd--hash-------------------------
                            // A VTD design needs a Hash entry of exactly 32 characters. A missing,
                            // empty or wrong-length value is recorded as HashCodeManipulation, and
                            // the design is removed.
                            if (testlang.GetMessages("Hash") != "Hash")
                            {
                                hash = testlang.GetMessages("Hash");
                                if (hash == "" || hash.Length != 32)
                                {
                                    DesignLoadErrors e = new DesignLoadErrors();
                                    e.ErrorType = DesignErrorTypes.HashCodeManipulation;
                                    e.Template = dir.Name;
                                    DesignErrors.Add(e);
                                    Settings.Designs.Remove(dir.Name);
                                    continue;
                                }
                                // The expected hash is an MD5 over the concatenation of Author,
                                // VendorUrl, OrgAuthor, OrgVendorUrl, License, LicenseUrl, the
                                // LicenseFile flag as text, Build, Version and a fixed suffix,
                                // encoded with the system default encoding. Changing any of these
                                // fields in config.ini changes the hash. Build enters as its
                                // number, so a missing build key contributes "-1".
                                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                                byte[] buffer = System.Text.Encoding.Default.GetBytes(
                                  Settings.Designs[dir.Name].Author +
                                  Settings.Designs[dir.Name].VendorUrl +
                                  Settings.Designs[dir.Name].OrgAuthor +
                                  Settings.Designs[dir.Name].OrgVendorUrl +
                                  Settings.Designs[dir.Name].License +
                                  Settings.Designs[dir.Name].LicenseUrl +
                                  Settings.Designs[dir.Name].LicenseFile.ToString() +
                                  Settings.Designs[dir.Name].Build +
                                  Settings.Designs[dir.Name].Version +
                                  "DESIGN_HASH_SALT_PLACEHOLDER"
                                );
                                byte[] hashalg = md5.ComputeHash(buffer);
                                // BitConverter gives uppercase hex pairs joined by dashes;
                                // removing the dashes leaves 32 hex characters.
                                string hashn = System.BitConverter.ToString(hashalg).Replace("-", "");
                                // The stored form reorders that string: characters 16 to 29 (14 of
                                // them), then characters 0 to 17 (18 of them), again 32 in total.
                                // The result therefore starts with position 16 and ends with
                                // position 17. The comparison is case-sensitive, so the config
                                // value must use uppercase hex.
                                string ihash = hashn.Substring(16, 14) + hashn.Substring(0, 18);
                                if (ihash != hash)
                                {
                                    DesignLoadErrors e = new DesignLoadErrors();
                                    e.ErrorType = DesignErrorTypes.HashCodeManipulation;
                                    e.Template = dir.Name;
                                    DesignErrors.Add(e);
                                    Settings.Designs.Remove(dir.Name);
                                    continue;
                                }
                            }
                            else
                            {
                                DesignLoadErrors e = new DesignLoadErrors();
                                e.ErrorType = DesignErrorTypes.HashCodeManipulation;
                                e.Template = dir.Name;
                                DesignErrors.Add(e);
                                Settings.Designs.Remove(dir.Name);
                                continue;
                            }
                            #endregion

                        }
                        // The config reader is released once the design has passed all checks.
                        testlang.Dispose();
                    }
                    else   /** Version Error **/
                    {
                        // A config.ini without Design-Version 1.00 gives InvalidVersion. The
                        // design was never added, so nothing needs to be removed.
                        DesignLoadErrors e = new DesignLoadErrors();
                        e.ErrorType = DesignErrorTypes.InvalidVersion;
                        e.Template = dir.Name;
                        DesignErrors.Add(e);
                    }
                }
                catch
                {
                    // Any exception for one design, for example a missing substyles folder in
                    // ReadTemplates, is recorded as Unknown, and the scan continues with the next
                    // folder.
                    DesignLoadErrors e = new DesignLoadErrors();
                    e.ErrorType = DesignErrorTypes.Unknown;
                    e.Template = dir.Name;
                    DesignErrors.Add(e);
                }
                // The slider moves only during startup; once Settings.StartUp is cleared, reloads
                // leave it alone.
                if (Settings.StartUp)
                {
                    strVert100Slider1.Value = strVert100Slider1.Value + numP;
                    if (strVert100Slider1.Value > 50) { strVert100Slider1.Value = 50; }
                    Application.DoEvents();
                }
            }
            // updatet.dat in the templates folder is deleted after each scan, whatever the
            // outcome.
            if (File.Exists(Settings.MyTemplates + "\\updatet.dat")) { File.Delete(Settings.MyTemplates + "\\updatet.dat"); }
            // Returning false here means design folders existed but none passed the checks.
            if (Settings.Designs.Count < 1)
            {
                return false;
            }
            Application.DoEvents();
            // Only the boot call checks for design updates. The nested call passes false, so the
            // reload does not check again.
            if (BootSentra)
            {
                CheckDesignUpdate();
            }
            return true;
        }

        /// <summary>
        /// Runs the design manager's update check and then rescans all designs, so Settings.Designs
        /// and DesignErrors reflect the folders as they are after that check.
        /// </summary>
        void CheckDesignUpdate()
        {
            DesignManagerChecker.UpdateRequired();
            InitDesigns(false);
        }



        /// <summary>
        /// Chooses one language code from a '|'-separated list. A single entry is returned as is.
        /// Otherwise the active Settings.Language wins when listed, then "en" if listed, and
        /// failing both an empty string is returned. For example, "de|en|fr" gives "fr" with
        /// Language "fr" and "en" with Language "it", while "de|fr" with Language "it" gives "".
        /// </summary>
        public string GetTemplateLang(string xlangs, DirectoryInfo fdir)
        {
            bool iseng = false;
            string ilang = "";
            string[] lcodes = xlangs.Split(new char[] { '|' });
            if (lcodes.Length == 1)
            {
                return lcodes[0];
            }
            foreach (string cpath in lcodes)
            {

                // The loop returns on the first exact match with the active language. The
                // comparison is case-sensitive, so "DE" does not match "de".
                if (Settings.Language == cpath)
                {
                    return cpath;
                }
                if (cpath == "en")
                {
                    iseng = true;
                }
            }
            if (ilang != "")
            {
                return ilang;
            }
            if (iseng)
            {
                return "en";
            }
            return "";

        }
        /// <summary>
        /// Set by ReadTemplates to the first valid substyle of the design being read, then copied
        /// into that design's SelStyle.
        /// </summary>
        string firstDesign = "";
        /// <summary>
        /// Collects the rejections of one InitDesigns run. It is cleared at the start of each run,
        /// so after startup it holds the results of the rescan done by CheckDesignUpdate.
        /// </summary>
        internal List<DesignLoadErrors> DesignErrors = new List<DesignLoadErrors>();
        /// <summary>
        /// Returns the names of the design's substyle folders that have an allowed name and contain
        /// main.php, in the order GetDirectories yields them. Folders failing either test are
        /// logged as IllegalDesignName or InvalidSubFolder. The substyles folder must exist;
        /// otherwise GetDirectories throws and InitDesigns records the design as Unknown.
        /// </summary>
        private List<String> ReadTemplates(string Template)
        {
            List<string> substyles = new List<string>();
            string[] xdir = Directory.GetDirectories(Settings.MyTemplates + "\\" + Template + "\\substyles");
            bool Prime = true;
            foreach (string cpath in xdir)
            {
                DirectoryInfo dir = new DirectoryInfo(cpath);
                if (!AlphaCheck(dir.Name))
                {
                    DesignLoadErrors e = new DesignLoadErrors();
                    e.ErrorType = DesignErrorTypes.IllegalDesignName;
                    e.Template = Template;
                    e.Design = dir.Name;
                    DesignErrors.Add(e);
                    continue;
                }
                if (File.Exists(dir.FullName + "\\\\main.php"))
                {

                    substyles.Add(dir.Name);
                    // Only the first accepted substyle is stored in firstDesign.
                    if (Prime)
                    {
                        firstDesign = dir.Name;
                    }
                    Prime = false;
                    continue;
                }
                else
                {
                    DesignLoadErrors e = new DesignLoadErrors();
                    e.ErrorType = DesignErrorTypes.InvalidSubFolder;
                    e.Template = Template;
                    e.Design = dir.Name;
                    DesignErrors.Add(e);
                }
            }
            return substyles;
        }

        /// <summary>
        /// Returns true when the name contains no character outside the allowed set, which includes
        /// ASCII letters, digits, space, '.', '(', ')' and '!'. For example, "Blue Sky (2)" passes,
        /// while "Design#1" or a name with an umlaut fails.
        /// </summary>
        bool AlphaCheck(string strToCheck)
        {
            Regex objAlphaPattern = new Regex("[^a-zA-Z-_. 0-9()!]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        /// <summary>
        /// A design is accepted only if config.ini holds Design-Version exactly "1.00" as returned
        /// by GetMessages; "1.0" or "2.00" fail. The reader is disposed on both paths.
        /// </summary>
        bool CheckVersion(string designPath)
        {
            string configFile = designPath + "\\config.ini";
            LangCtrl.LangCtrl mylang = new LangCtrl.LangCtrl();
            mylang.LangFile = configFile;
            mylang.Init();
            if (mylang.GetMessages("Design-Version") == "1.00")
            {
                mylang.Dispose();
                return true;
            }
            mylang.Dispose();
            return false;
        }
    }
}
