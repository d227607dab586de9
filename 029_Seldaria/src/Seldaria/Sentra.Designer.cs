namespace Seldaria
{
    partial class Sentra
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vorschauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.werkzeugeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.UnDoButton = new System.Windows.Forms.ToolStripButton();
            this.ReDoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton75 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton74 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton55 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton65 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton34 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton31 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton39 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton61 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton62 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton56 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.treeToolStrip = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton23 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton38 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton43 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton57 = new System.Windows.Forms.ToolStripButton();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shadowcopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.hidenaviToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausblendentoolstrip = new System.Windows.Forms.ToolStripMenuItem();
            this.toogleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acticeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeitsteuerungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commonToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton24 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton27 = new System.Windows.Forms.ToolStripButton();
            this.commonContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.footerToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton44 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton45 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton46 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton47 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton48 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton50 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton42 = new System.Windows.Forms.ToolStripButton();
            this.footerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.paraToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton58 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton25 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton29 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton28 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton26 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton73 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton59 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton32 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton35 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton36 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton64 = new System.Windows.Forms.ToolStripButton();
            this.paraContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LinkRename = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyitemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ParaCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ParaCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ParaPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.EditorTrashEmpty = new System.Windows.Forms.ToolStripMenuItem();
            this.footerParaToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton60 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.footerParaContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.datenBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umbenennenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuesProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zuletztVerwendeteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelRecentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manbackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autobackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverFromServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.neueSeiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newUnterseiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umbenennenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umwandelnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschaftenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.neuerAbsatzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removedeletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.desinparameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designsaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigeneCSSDatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontawesomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eyecatcherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.designmanagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadDesignsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vorschaulastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewrefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showinbrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showsourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.seiteErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.momentaneSeiteNeuErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startDateiErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.letzteErstellungVeröffentlichenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exploreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.serverLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetIntServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grafikenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textResourcenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mydocsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorPickerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umalutconverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleTransToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.xmlsitemapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seoservertoolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seitenschutzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.mediatrashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paragraphtrahToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plugindaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.managedesignsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grafikBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neueKategorieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphiceditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconExtrahierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchresizerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchoptimizerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specgraficsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glowingboxesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polaroidshuffleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadCatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminpreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminpreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminwebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediatrashToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.recoverplugindataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderProgrammeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempfoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myfontsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpindexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpsearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.visitHomepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeitsteuerungKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zeitsteuerungEinfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupText = new System.Windows.Forms.GroupBox();
            this.flowText = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupShadow = new System.Windows.Forms.GroupBox();
            this.flowShadow = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupTab = new System.Windows.Forms.GroupBox();
            this.flowTab = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.groupSplit = new System.Windows.Forms.GroupBox();
            this.flowSplit = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupSlider = new System.Windows.Forms.GroupBox();
            this.flowSlider = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.groupAccordion = new System.Windows.Forms.GroupBox();
            this.flowAccordion = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.groupWells = new System.Windows.Forms.GroupBox();
            this.flowWells = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.parapghImages = new System.Windows.Forms.ImageList(this.components);
            this.notes = new Notes();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.SiteHeader = new System.Windows.Forms.Label();
            this.pageTree = new VistaStyle.TreeViewVista();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.commonList = new System.Windows.Forms.ListView();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.footerList = new System.Windows.Forms.ListView();
            this.ParagraphHeader = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitPara = new System.Windows.Forms.SplitContainer();
            this.paragraphList = new System.Windows.Forms.ListView();
            this.pluginGroup = new System.Windows.Forms.GroupBox();
            this.pluginList = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.columnCategory = new System.Windows.Forms.ColumnHeader();
            this.paraProps = new System.Windows.Forms.FlowLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.footerParaList = new System.Windows.Forms.ListView();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.menuStrip1.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitPara.SuspendLayout();
            this.pluginGroup.SuspendLayout();
            this.paraProps.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.treeToolStrip.SuspendLayout();
            this.commonToolStrip.SuspendLayout();
            this.footerToolStrip.SuspendLayout();
            this.paraToolStrip.SuspendLayout();
            this.footerParaToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.designToolStripMenuItem1,
            this.vorschauToolStripMenuItem,
            this.werkzeugeToolStripMenuItem,
            this.programToolStripMenuItem,
            this.hilfeToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UnDoButton,
            this.ReDoButton,
            this.toolStripSeparator1,
            this.toolStripButton75,
            this.toolStripButton74,
            this.toolStripButton55,
            this.toolStripButton65,
            this.toolStripButton34,
            this.toolStripButton31,
            this.toolStripButton39,
            this.toolStripSeparator2,
            this.toolStripButton61,
            this.toolStripButton62,
            this.toolStripButton56,
            this.toolStripButton21,
            this.toolStripLabel2});
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // 
            // treeToolStrip
            // 
            this.treeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.toolStripButton23,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton19,
            this.toolStripButton38,
            this.toolStripSeparator4,
            this.toolStripButton43,
            this.toolStripButton57});
            this.treeToolStrip.Name = "treeToolStrip";
            this.treeToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripSeparator5,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.shadowcopyToolStripMenuItem,
            this.toolStripSeparator6,
            this.hidenaviToolStripMenuItem,
            this.ausblendentoolstrip,
            this.toogleToolStripMenuItem,
            this.acticeToolStripMenuItem,
            this.zeitsteuerungToolStripMenuItem,
            this.toolStripSeparator7,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.toolStripMenuItem7,
            this.toolStripSeparator8,
            this.projectToolStripMenuItem});
            this.treeContextMenu.Name = "treeContextMenu";
            // 
            // commonToolStrip
            // 
            this.commonToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton24,
            this.toolStripButton27});
            this.commonToolStrip.Name = "commonToolStrip";
            this.commonToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // 
            // commonContextMenu
            // 
            this.commonContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem10});
            this.commonContextMenu.Name = "commonContextMenu";
            // 
            // footerToolStrip
            // 
            this.footerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton44,
            this.toolStripButton45,
            this.toolStripButton46,
            this.toolStripSeparator9,
            this.toolStripButton47,
            this.toolStripButton48,
            this.toolStripButton50,
            this.toolStripSeparator10,
            this.toolStripButton20,
            this.toolStripButton42});
            this.footerToolStrip.Name = "footerToolStrip";
            this.footerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // 
            // footerContextMenu
            // 
            this.footerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem4,
            this.toolStripMenuItem6});
            this.footerContextMenu.Name = "footerContextMenu";
            // 
            // paraToolStrip
            // 
            this.paraToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton58,
            this.toolStripButton25,
            this.toolStripButton29,
            this.toolStripButton28,
            this.toolStripButton26,
            this.toolStripButton73,
            this.toolStripSeparator11,
            this.toolStripButton59,
            this.toolStripButton32,
            this.toolStripButton16,
            this.toolStripButton35,
            this.toolStripButton36,
            this.toolStripButton64});
            this.paraToolStrip.Name = "paraToolStrip";
            this.paraToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // 
            // paraContextMenu
            // 
            this.paraContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem,
            this.editToolStripMenuItem,
            this.LinkRename,
            this.löschenToolStripMenuItem1,
            this.copyitemToolStripMenuItem,
            this.toolStripSeparator12,
            this.ParaCopy,
            this.ParaCut,
            this.ParaPaste,
            this.toolStripSeparator13,
            this.propertiesToolStripMenuItem1,
            this.toolStripMenuItem9,
            this.EditorTrashEmpty});
            this.paraContextMenu.Name = "paraContextMenu";
            // 
            // footerParaToolStrip
            // 
            this.footerParaToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton60,
            this.toolStripButton14,
            this.toolStripButton10,
            this.toolStripButton9});
            this.footerParaToolStrip.Name = "footerParaToolStrip";
            this.footerParaToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            // 
            // footerParaContextMenu
            // 
            this.footerParaContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datenBearbeitenToolStripMenuItem,
            this.umbenennenToolStripMenuItem1,
            this.löschenToolStripMenuItem2,
            this.toolStripSeparator14,
            this.kopierenToolStripMenuItem,
            this.ausschneidenToolStripMenuItem,
            this.einfügenToolStripMenuItem,
            this.toolStripSeparator15,
            this.newToolStripMenuItem,
            this.propertiesToolStripMenuItem});
            this.footerParaContextMenu.Name = "footerParaContextMenu";
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuesProjektToolStripMenuItem,
            this.openToolStripMenuItem,
            this.zuletztVerwendeteToolStripMenuItem,
            this.speichernToolStripMenuItem,
            this.saveasToolStripMenuItem,
            this.einstellungenToolStripMenuItem2,
            this.toolStripSeparator16,
            this.importToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.toolStripSeparator17,
            this.exitToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator18,
            this.neueSeiteToolStripMenuItem,
            this.newUnterseiteToolStripMenuItem,
            this.umbenennenToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.umwandelnToolStripMenuItem,
            this.eigenschaftenToolStripMenuItem,
            this.toolStripSeparator19,
            this.neuerAbsatzToolStripMenuItem,
            this.undeleteToolStripMenuItem,
            this.removedeletedToolStripMenuItem,
            this.toolStripSeparator20,
            this.searchToolStripMenuItem});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.designToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.designToolStripMenuItem,
            this.designBearbeitenToolStripMenuItem,
            this.desinparameterToolStripMenuItem,
            this.designsaveToolStripMenuItem,
            this.eigeneCSSDatenToolStripMenuItem,
            this.fontawesomeToolStripMenuItem,
            this.eyecatcherToolStripMenuItem,
            this.toolStripSeparator21,
            this.designmanagerToolStripMenuItem,
            this.reloadDesignsToolStripMenuItem});
            this.designToolStripMenuItem1.Name = "designToolStripMenuItem1";
            this.vorschauToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vorschaulastToolStripMenuItem,
            this.previewrefreshToolStripMenuItem,
            this.showinbrowserToolStripMenuItem,
            this.showsourceToolStripMenuItem,
            this.toolStripSeparator22,
            this.seiteErstellenToolStripMenuItem,
            this.momentaneSeiteNeuErstellenToolStripMenuItem,
            this.startDateiErstellenToolStripMenuItem,
            this.letzteErstellungVeröffentlichenToolStripMenuItem,
            this.exploreToolStripMenuItem,
            this.toolStripSeparator23,
            this.serverLogsToolStripMenuItem,
            this.resetIntServerToolStripMenuItem,
            this.einstellungenToolStripMenuItem1});
            this.vorschauToolStripMenuItem.Name = "vorschauToolStripMenuItem";
            this.werkzeugeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grafikenToolStripMenuItem,
            this.downloadsToolStripMenuItem,
            this.textResourcenToolStripMenuItem,
            this.mydocsToolStripMenuItem,
            this.colorPickerToolStripMenuItem,
            this.umalutconverterToolStripMenuItem,
            this.googleTransToolStripMenuItem,
            this.toolStripSeparator24,
            this.xmlsitemapToolStripMenuItem,
            this.seoservertoolsToolStripMenuItem,
            this.seitenschutzToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripSeparator25,
            this.mediatrashToolStripMenuItem,
            this.paragraphtrahToolStripMenuItem,
            this.plugindaToolStripMenuItem,
            this.recoverToolStripMenuItem,
            this.toolStripSeparator26,
            this.managedesignsToolStripMenuItem});
            this.werkzeugeToolStripMenuItem.Name = "werkzeugeToolStripMenuItem";
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spracheToolStripMenuItem,
            this.einstellungenToolStripMenuItem,
            this.folderProgrammeToolStripMenuItem,
            this.tempfoldersToolStripMenuItem,
            this.myfontsToolStripMenuItem,
            this.toolStripMenuItem1});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem17,
            this.helpindexToolStripMenuItem,
            this.helpsearchToolStripMenuItem,
            this.toolStripMenuItem18,
            this.toolStripMenuItem20,
            this.toolStripSeparator27,
            this.visitHomepageToolStripMenuItem,
            this.pluinToolStripMenuItem,
            this.versionToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.UnDoButton.Name = "UnDoButton";
            this.ReDoButton.Name = "ReDoButton";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripButton75.Name = "toolStripButton75";
            this.toolStripButton74.Name = "toolStripButton74";
            this.toolStripButton55.Name = "toolStripButton55";
            this.toolStripButton65.Name = "toolStripButton65";
            this.toolStripButton34.Name = "toolStripButton34";
            this.toolStripButton31.Name = "toolStripButton31";
            this.toolStripButton39.Name = "toolStripButton39";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripButton61.Name = "toolStripButton61";
            this.toolStripButton62.Name = "toolStripButton62";
            this.toolStripButton56.Name = "toolStripButton56";
            this.toolStripButton21.Name = "toolStripButton21";
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.newToolStripButton.Name = "newToolStripButton";
            this.toolStripButton23.Name = "toolStripButton23";
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton19.Name = "toolStripButton19";
            this.toolStripButton38.Name = "toolStripButton38";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripButton43.Name = "toolStripButton43";
            this.toolStripButton57.Name = "toolStripButton57";
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.shadowcopyToolStripMenuItem.Name = "shadowcopyToolStripMenuItem";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.hidenaviToolStripMenuItem.Name = "hidenaviToolStripMenuItem";
            this.ausblendentoolstrip.Name = "ausblendentoolstrip";
            this.toogleToolStripMenuItem.Name = "toogleToolStripMenuItem";
            this.acticeToolStripMenuItem.Name = "acticeToolStripMenuItem";
            this.zeitsteuerungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zeitsteuerungKopierenToolStripMenuItem,
            this.zeitsteuerungEinfügenToolStripMenuItem});
            this.zeitsteuerungToolStripMenuItem.Name = "zeitsteuerungToolStripMenuItem";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.designToolStripMenuItem2});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.toolStripButton24.Name = "toolStripButton24";
            this.toolStripButton27.Name = "toolStripButton27";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripButton44.Name = "toolStripButton44";
            this.toolStripButton45.Name = "toolStripButton45";
            this.toolStripButton46.Name = "toolStripButton46";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripButton47.Name = "toolStripButton47";
            this.toolStripButton48.Name = "toolStripButton48";
            this.toolStripButton50.Name = "toolStripButton50";
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripButton20.Name = "toolStripButton20";
            this.toolStripButton42.Name = "toolStripButton42";
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripButton58.Name = "toolStripButton58";
            this.toolStripButton25.Name = "toolStripButton25";
            this.toolStripButton29.Name = "toolStripButton29";
            this.toolStripButton28.Name = "toolStripButton28";
            this.toolStripButton26.Name = "toolStripButton26";
            this.toolStripButton73.Name = "toolStripButton73";
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripButton59.Name = "toolStripButton59";
            this.toolStripButton32.Name = "toolStripButton32";
            this.toolStripButton16.Name = "toolStripButton16";
            this.toolStripButton35.Name = "toolStripButton35";
            this.toolStripButton36.Name = "toolStripButton36";
            this.toolStripButton64.Name = "toolStripButton64";
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.LinkRename.Name = "LinkRename";
            this.löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
            this.copyitemToolStripMenuItem.Name = "copyitemToolStripMenuItem";
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.ParaCopy.Name = "ParaCopy";
            this.ParaCut.Name = "ParaCut";
            this.ParaPaste.Name = "ParaPaste";
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.propertiesToolStripMenuItem1.Name = "propertiesToolStripMenuItem1";
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.EditorTrashEmpty.Name = "EditorTrashEmpty";
            this.toolStripButton60.Name = "toolStripButton60";
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton9.Name = "toolStripButton9";
            this.datenBearbeitenToolStripMenuItem.Name = "datenBearbeitenToolStripMenuItem";
            this.umbenennenToolStripMenuItem1.Name = "umbenennenToolStripMenuItem1";
            this.löschenToolStripMenuItem2.Name = "löschenToolStripMenuItem2";
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.ausschneidenToolStripMenuItem.Name = "ausschneidenToolStripMenuItem";
            this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.neuesProjektToolStripMenuItem.Name = "neuesProjektToolStripMenuItem";
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.zuletztVerwendeteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelRecentToolStripMenuItem1});
            this.zuletztVerwendeteToolStripMenuItem.Name = "zuletztVerwendeteToolStripMenuItem";
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            this.einstellungenToolStripMenuItem2.Name = "einstellungenToolStripMenuItem2";
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.backupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manbackupToolStripMenuItem,
            this.autobackupToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.recoverFromServerToolStripMenuItem});
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.deleteSelRecentToolStripMenuItem1.Name = "deleteSelRecentToolStripMenuItem1";
            this.manbackupToolStripMenuItem.Name = "manbackupToolStripMenuItem";
            this.autobackupToolStripMenuItem.Name = "autobackupToolStripMenuItem";
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.recoverFromServerToolStripMenuItem.Name = "recoverFromServerToolStripMenuItem";
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.neueSeiteToolStripMenuItem.Name = "neueSeiteToolStripMenuItem";
            this.newUnterseiteToolStripMenuItem.Name = "newUnterseiteToolStripMenuItem";
            this.umbenennenToolStripMenuItem.Name = "umbenennenToolStripMenuItem";
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.umwandelnToolStripMenuItem.Name = "umwandelnToolStripMenuItem";
            this.eigenschaftenToolStripMenuItem.Name = "eigenschaftenToolStripMenuItem";
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.neuerAbsatzToolStripMenuItem.Name = "neuerAbsatzToolStripMenuItem";
            this.undeleteToolStripMenuItem.Name = "undeleteToolStripMenuItem";
            this.removedeletedToolStripMenuItem.Name = "removedeletedToolStripMenuItem";
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.designToolStripMenuItem.Name = "designToolStripMenuItem";
            this.designBearbeitenToolStripMenuItem.Name = "designBearbeitenToolStripMenuItem";
            this.desinparameterToolStripMenuItem.Name = "desinparameterToolStripMenuItem";
            this.designsaveToolStripMenuItem.Name = "designsaveToolStripMenuItem";
            this.eigeneCSSDatenToolStripMenuItem.Name = "eigeneCSSDatenToolStripMenuItem";
            this.fontawesomeToolStripMenuItem.Name = "fontawesomeToolStripMenuItem";
            this.eyecatcherToolStripMenuItem.Name = "eyecatcherToolStripMenuItem";
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.designmanagerToolStripMenuItem.Name = "designmanagerToolStripMenuItem";
            this.reloadDesignsToolStripMenuItem.Name = "reloadDesignsToolStripMenuItem";
            this.vorschaulastToolStripMenuItem.Name = "vorschaulastToolStripMenuItem";
            this.previewrefreshToolStripMenuItem.Name = "previewrefreshToolStripMenuItem";
            this.showinbrowserToolStripMenuItem.Name = "showinbrowserToolStripMenuItem";
            this.showsourceToolStripMenuItem.Name = "showsourceToolStripMenuItem";
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.seiteErstellenToolStripMenuItem.Name = "seiteErstellenToolStripMenuItem";
            this.momentaneSeiteNeuErstellenToolStripMenuItem.Name = "momentaneSeiteNeuErstellenToolStripMenuItem";
            this.startDateiErstellenToolStripMenuItem.Name = "startDateiErstellenToolStripMenuItem";
            this.letzteErstellungVeröffentlichenToolStripMenuItem.Name = "letzteErstellungVeröffentlichenToolStripMenuItem";
            this.exploreToolStripMenuItem.Name = "exploreToolStripMenuItem";
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.serverLogsToolStripMenuItem.Name = "serverLogsToolStripMenuItem";
            this.resetIntServerToolStripMenuItem.Name = "resetIntServerToolStripMenuItem";
            this.einstellungenToolStripMenuItem1.Name = "einstellungenToolStripMenuItem1";
            this.grafikenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grafikBrowserToolStripMenuItem,
            this.neueKategorieToolStripMenuItem,
            this.graphiceditToolStripMenuItem,
            this.iconExtrahierenToolStripMenuItem,
            this.batchresizerToolStripMenuItem,
            this.batchoptimizerToolStripMenuItem,
            this.specgraficsToolStripMenuItem});
            this.grafikenToolStripMenuItem.Name = "grafikenToolStripMenuItem";
            this.downloadsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadBrowserToolStripMenuItem,
            this.downloadCatsToolStripMenuItem});
            this.downloadsToolStripMenuItem.Name = "downloadsToolStripMenuItem";
            this.textResourcenToolStripMenuItem.Name = "textResourcenToolStripMenuItem";
            this.mydocsToolStripMenuItem.Name = "mydocsToolStripMenuItem";
            this.colorPickerToolStripMenuItem.Name = "colorPickerToolStripMenuItem";
            this.umalutconverterToolStripMenuItem.Name = "umalutconverterToolStripMenuItem";
            this.googleTransToolStripMenuItem.Name = "googleTransToolStripMenuItem";
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.xmlsitemapToolStripMenuItem.Name = "xmlsitemapToolStripMenuItem";
            this.seoservertoolsToolStripMenuItem.Name = "seoservertoolsToolStripMenuItem";
            this.seitenschutzToolStripMenuItem.Name = "seitenschutzToolStripMenuItem";
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminpreferencesToolStripMenuItem,
            this.adminpreviewToolStripMenuItem,
            this.adminwebToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.mediatrashToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mediatrashToolStripMenuItem1});
            this.mediatrashToolStripMenuItem.Name = "mediatrashToolStripMenuItem";
            this.paragraphtrahToolStripMenuItem.Name = "paragraphtrahToolStripMenuItem";
            this.plugindaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recoverplugindataToolStripMenuItem,
            this.importToolStripMenuItem1});
            this.plugindaToolStripMenuItem.Name = "plugindaToolStripMenuItem";
            this.recoverToolStripMenuItem.Name = "recoverToolStripMenuItem";
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.managedesignsToolStripMenuItem.Name = "managedesignsToolStripMenuItem";
            this.grafikBrowserToolStripMenuItem.Name = "grafikBrowserToolStripMenuItem";
            this.neueKategorieToolStripMenuItem.Name = "neueKategorieToolStripMenuItem";
            this.graphiceditToolStripMenuItem.Name = "graphiceditToolStripMenuItem";
            this.iconExtrahierenToolStripMenuItem.Name = "iconExtrahierenToolStripMenuItem";
            this.batchresizerToolStripMenuItem.Name = "batchresizerToolStripMenuItem";
            this.batchoptimizerToolStripMenuItem.Name = "batchoptimizerToolStripMenuItem";
            this.specgraficsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dBoxToolStripMenuItem,
            this.glowingboxesToolStripMenuItem,
            this.polaroidshuffleToolStripMenuItem});
            this.specgraficsToolStripMenuItem.Name = "specgraficsToolStripMenuItem";
            this.dBoxToolStripMenuItem.Name = "dBoxToolStripMenuItem";
            this.glowingboxesToolStripMenuItem.Name = "glowingboxesToolStripMenuItem";
            this.polaroidshuffleToolStripMenuItem.Name = "polaroidshuffleToolStripMenuItem";
            this.downloadBrowserToolStripMenuItem.Name = "downloadBrowserToolStripMenuItem";
            this.downloadCatsToolStripMenuItem.Name = "downloadCatsToolStripMenuItem";
            this.adminpreferencesToolStripMenuItem.Name = "adminpreferencesToolStripMenuItem";
            this.adminpreviewToolStripMenuItem.Name = "adminpreviewToolStripMenuItem";
            this.adminwebToolStripMenuItem.Name = "adminwebToolStripMenuItem";
            this.mediatrashToolStripMenuItem1.Name = "mediatrashToolStripMenuItem1";
            this.recoverplugindataToolStripMenuItem.Name = "recoverplugindataToolStripMenuItem";
            this.importToolStripMenuItem1.Name = "importToolStripMenuItem1";
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            this.folderProgrammeToolStripMenuItem.Name = "folderProgrammeToolStripMenuItem";
            this.tempfoldersToolStripMenuItem.Name = "tempfoldersToolStripMenuItem";
            this.myfontsToolStripMenuItem.Name = "myfontsToolStripMenuItem";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.helpindexToolStripMenuItem.Name = "helpindexToolStripMenuItem";
            this.helpsearchToolStripMenuItem.Name = "helpsearchToolStripMenuItem";
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.visitHomepageToolStripMenuItem.Name = "visitHomepageToolStripMenuItem";
            this.pluinToolStripMenuItem.Name = "pluinToolStripMenuItem";
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.zeitsteuerungKopierenToolStripMenuItem.Name = "zeitsteuerungKopierenToolStripMenuItem";
            this.zeitsteuerungEinfügenToolStripMenuItem.Name = "zeitsteuerungEinfügenToolStripMenuItem";
            this.designToolStripMenuItem2.Name = "designToolStripMenuItem2";
            // 
            // parapghImages
            // 
            this.parapghImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.parapghImages.ImageSize = new System.Drawing.Size(16, 16);
            this.parapghImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // notes
            // 
            this.notes.Dock = System.Windows.Forms.DockStyle.Right;
            this.notes.Name = "notes";
            this.notes.Size = new System.Drawing.Size(220, 400);
            this.notes.Visible = false;
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.pageTree);
            this.splitMain.Panel1.Controls.Add(this.treeToolStrip);
            this.splitMain.Panel1.Controls.Add(this.SiteHeader);
            this.splitMain.Panel1.Controls.Add(this.tabControl2);
            this.splitMain.Panel2.Controls.Add(this.tabControl1);
            this.splitMain.Panel2.Controls.Add(this.ParagraphHeader);
            this.splitMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitMain.Size = new System.Drawing.Size(1100, 670);
            this.splitMain.SplitterDistance = 300;
            // 
            // SiteHeader
            // 
            this.SiteHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.SiteHeader.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.SiteHeader.Name = "SiteHeader";
            this.SiteHeader.Padding = new System.Windows.Forms.Padding(3);
            this.SiteHeader.Size = new System.Drawing.Size(300, 22);
            // 
            // ParagraphHeader
            // 
            this.ParagraphHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ParagraphHeader.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.ParagraphHeader.Name = "ParagraphHeader";
            this.ParagraphHeader.Padding = new System.Windows.Forms.Padding(3);
            this.ParagraphHeader.Size = new System.Drawing.Size(300, 22);
            // 
            // pageTree
            // 
            this.pageTree.ContextMenuStrip = this.treeContextMenu;
            this.pageTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageTree.HideSelection = false;
            this.pageTree.Name = "pageTree";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(300, 220);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.commonList);
            this.tabPage9.Controls.Add(this.label6);
            this.tabPage9.Controls.Add(this.label5);
            this.tabPage9.Controls.Add(this.commonToolStrip);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(3);
            this.label5.Size = new System.Drawing.Size(300, 36);
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(3);
            this.label6.Size = new System.Drawing.Size(300, 36);
            // 
            // commonList
            // 
            this.commonList.ContextMenuStrip = this.commonContextMenu;
            this.commonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonList.HideSelection = false;
            this.commonList.Name = "commonList";
            this.commonList.View = System.Windows.Forms.View.List;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.footerList);
            this.tabPage10.Controls.Add(this.footerToolStrip);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // footerList
            // 
            this.footerList.ContextMenuStrip = this.footerContextMenu;
            this.footerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerList.HideSelection = false;
            this.footerList.Name = "footerList";
            this.footerList.SmallImageList = this.parapghImages;
            this.footerList.View = System.Windows.Forms.View.List;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitPara);
            this.tabPage1.Controls.Add(this.paraToolStrip);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitPara
            // 
            this.splitPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPara.Name = "splitPara";
            this.splitPara.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitPara.Panel1.Controls.Add(this.paragraphList);
            this.splitPara.Panel1.Controls.Add(this.pluginGroup);
            this.splitPara.Panel2.Controls.Add(this.paraProps);
            this.splitPara.Size = new System.Drawing.Size(790, 620);
            this.splitPara.SplitterDistance = 260;
            // 
            // paragraphList
            // 
            this.paragraphList.ContextMenuStrip = this.paraContextMenu;
            this.paragraphList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paragraphList.HideSelection = false;
            this.paragraphList.Name = "paragraphList";
            this.paragraphList.SmallImageList = this.parapghImages;
            this.paragraphList.View = System.Windows.Forms.View.List;
            // 
            // pluginGroup
            // 
            this.pluginGroup.Controls.Add(this.pluginList);
            this.pluginGroup.Dock = System.Windows.Forms.DockStyle.Right;
            this.pluginGroup.Name = "pluginGroup";
            this.pluginGroup.Size = new System.Drawing.Size(360, 260);
            // 
            // pluginList
            // 
            this.pluginList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnVersion,
            this.columnCategory});
            this.pluginList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pluginList.FullRowSelect = true;
            this.pluginList.Name = "pluginList";
            this.pluginList.SmallImageList = this.parapghImages;
            this.pluginList.View = System.Windows.Forms.View.Details;
            this.columnName.Width = 180;
            this.columnVersion.Width = 60;
            this.columnCategory.Width = 100;
            // 
            // paraProps
            // 
            this.paraProps.AutoScroll = true;
            this.paraProps.Controls.Add(this.label10);
            this.paraProps.Controls.Add(this.groupText);
            this.paraProps.Controls.Add(this.groupShadow);
            this.paraProps.Controls.Add(this.groupTab);
            this.paraProps.Controls.Add(this.groupSplit);
            this.paraProps.Controls.Add(this.groupSlider);
            this.paraProps.Controls.Add(this.groupAccordion);
            this.paraProps.Controls.Add(this.groupWells);
            this.paraProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paraProps.Name = "paraProps";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Visible = false;
            this.label10.Name = "label10";
            // 
            // groupText
            // 
            this.groupText.Controls.Add(this.flowText);
            this.groupText.AutoSize = true;
            this.groupText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupText.Name = "groupText";
            // 
            // flowText
            // 
            this.flowText.AutoSize = true;
            this.flowText.Controls.Add(this.label1);
            this.flowText.Controls.Add(this.textBox1);
            this.flowText.Controls.Add(this.checkBox2);
            this.flowText.Controls.Add(this.label3);
            this.flowText.Controls.Add(this.textBox2);
            this.flowText.Controls.Add(this.checkBox1);
            this.flowText.Controls.Add(this.checkBox6);
            this.flowText.Controls.Add(this.comboBox2);
            this.flowText.Controls.Add(this.checkBox8);
            this.flowText.Controls.Add(this.checkBox5);
            this.flowText.Controls.Add(this.button1);
            this.flowText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowText.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowText.Name = "flowText";
            this.flowText.WrapContents = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Size = new System.Drawing.Size(200, 20);
            this.textBox1.Name = "textBox1";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Name = "checkBox2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            // 
            // textBox2
            // 
            this.textBox2.Size = new System.Drawing.Size(200, 20);
            this.textBox2.Name = "textBox2";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Name = "checkBox1";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Name = "checkBox6";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Size = new System.Drawing.Size(200, 21);
            this.comboBox2.Name = "comboBox2";
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Name = "checkBox8";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Name = "checkBox5";
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Name = "button1";
            // 
            // groupShadow
            // 
            this.groupShadow.Controls.Add(this.flowShadow);
            this.groupShadow.AutoSize = true;
            this.groupShadow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupShadow.Name = "groupShadow";
            // 
            // flowShadow
            // 
            this.flowShadow.AutoSize = true;
            this.flowShadow.Controls.Add(this.label8);
            this.flowShadow.Controls.Add(this.label9);
            this.flowShadow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowShadow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowShadow.Name = "flowShadow";
            this.flowShadow.WrapContents = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Name = "label9";
            // 
            // groupTab
            // 
            this.groupTab.Controls.Add(this.flowTab);
            this.groupTab.AutoSize = true;
            this.groupTab.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupTab.Name = "groupTab";
            // 
            // flowTab
            // 
            this.flowTab.AutoSize = true;
            this.flowTab.Controls.Add(this.radioButton1);
            this.flowTab.Controls.Add(this.radioButton2);
            this.flowTab.Controls.Add(this.radioButton6);
            this.flowTab.Controls.Add(this.radioButton7);
            this.flowTab.Controls.Add(this.checkBox15);
            this.flowTab.Controls.Add(this.label2);
            this.flowTab.Controls.Add(this.textBox3);
            this.flowTab.Controls.Add(this.label7);
            this.flowTab.Controls.Add(this.textBox4);
            this.flowTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowTab.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowTab.Name = "flowTab";
            this.flowTab.WrapContents = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Name = "radioButton1";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Name = "radioButton2";
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Name = "radioButton6";
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Name = "radioButton7";
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Name = "checkBox15";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            // 
            // textBox3
            // 
            this.textBox3.Size = new System.Drawing.Size(200, 20);
            this.textBox3.Name = "textBox3";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            // 
            // textBox4
            // 
            this.textBox4.Size = new System.Drawing.Size(200, 20);
            this.textBox4.Name = "textBox4";
            // 
            // groupSplit
            // 
            this.groupSplit.Controls.Add(this.flowSplit);
            this.groupSplit.AutoSize = true;
            this.groupSplit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupSplit.Name = "groupSplit";
            // 
            // flowSplit
            // 
            this.flowSplit.AutoSize = true;
            this.flowSplit.Controls.Add(this.radioButton3);
            this.flowSplit.Controls.Add(this.radioButton4);
            this.flowSplit.Controls.Add(this.radioButton5);
            this.flowSplit.Controls.Add(this.comboBox4);
            this.flowSplit.Controls.Add(this.label16);
            this.flowSplit.Controls.Add(this.numericUpDown4);
            this.flowSplit.Controls.Add(this.label24);
            this.flowSplit.Controls.Add(this.numericUpDown1);
            this.flowSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowSplit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowSplit.Name = "flowSplit";
            this.flowSplit.WrapContents = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Name = "radioButton3";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Name = "radioButton4";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Name = "radioButton5";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Size = new System.Drawing.Size(200, 21);
            this.comboBox4.Name = "comboBox4";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown4.Name = "numericUpDown4";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Name = "label24";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown1.Name = "numericUpDown1";
            // 
            // groupSlider
            // 
            this.groupSlider.Controls.Add(this.flowSlider);
            this.groupSlider.AutoSize = true;
            this.groupSlider.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupSlider.Name = "groupSlider";
            // 
            // flowSlider
            // 
            this.flowSlider.AutoSize = true;
            this.flowSlider.Controls.Add(this.radioButton10);
            this.flowSlider.Controls.Add(this.radioButton11);
            this.flowSlider.Controls.Add(this.label15);
            this.flowSlider.Controls.Add(this.comboBox3);
            this.flowSlider.Controls.Add(this.label13);
            this.flowSlider.Controls.Add(this.numericUpDown2);
            this.flowSlider.Controls.Add(this.label14);
            this.flowSlider.Controls.Add(this.numericUpDown3);
            this.flowSlider.Controls.Add(this.checkBox9);
            this.flowSlider.Controls.Add(this.checkBox10);
            this.flowSlider.Controls.Add(this.checkBox11);
            this.flowSlider.Controls.Add(this.checkBox12);
            this.flowSlider.Controls.Add(this.checkBox13);
            this.flowSlider.Controls.Add(this.checkBox16);
            this.flowSlider.Controls.Add(this.checkBox17);
            this.flowSlider.Controls.Add(this.checkBox18);
            this.flowSlider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowSlider.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowSlider.Name = "flowSlider";
            this.flowSlider.WrapContents = false;
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Name = "radioButton10";
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Name = "radioButton11";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Name = "label15";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Size = new System.Drawing.Size(200, 21);
            this.comboBox3.Name = "comboBox3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown2.Name = "numericUpDown2";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown3.Name = "numericUpDown3";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Name = "checkBox9";
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Name = "checkBox10";
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Name = "checkBox11";
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Name = "checkBox12";
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Name = "checkBox13";
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Name = "checkBox16";
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Name = "checkBox17";
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Name = "checkBox18";
            // 
            // groupAccordion
            // 
            this.groupAccordion.Controls.Add(this.flowAccordion);
            this.groupAccordion.AutoSize = true;
            this.groupAccordion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupAccordion.Name = "groupAccordion";
            // 
            // flowAccordion
            // 
            this.flowAccordion.AutoSize = true;
            this.flowAccordion.Controls.Add(this.radioButton8);
            this.flowAccordion.Controls.Add(this.radioButton9);
            this.flowAccordion.Controls.Add(this.label12);
            this.flowAccordion.Controls.Add(this.textBox5);
            this.flowAccordion.Controls.Add(this.label11);
            this.flowAccordion.Controls.Add(this.comboBox1);
            this.flowAccordion.Controls.Add(this.label23);
            this.flowAccordion.Controls.Add(this.comboBox12);
            this.flowAccordion.Controls.Add(this.checkBox3);
            this.flowAccordion.Controls.Add(this.checkBox4);
            this.flowAccordion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAccordion.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowAccordion.Name = "flowAccordion";
            this.flowAccordion.WrapContents = false;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Name = "radioButton8";
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Name = "radioButton9";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            // 
            // textBox5
            // 
            this.textBox5.Size = new System.Drawing.Size(200, 20);
            this.textBox5.Name = "textBox5";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Size = new System.Drawing.Size(200, 21);
            this.comboBox1.Name = "comboBox1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            // 
            // comboBox12
            // 
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.Size = new System.Drawing.Size(200, 21);
            this.comboBox12.Name = "comboBox12";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Name = "checkBox3";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Name = "checkBox4";
            // 
            // groupWells
            // 
            this.groupWells.Controls.Add(this.flowWells);
            this.groupWells.AutoSize = true;
            this.groupWells.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupWells.Name = "groupWells";
            // 
            // flowWells
            // 
            this.flowWells.AutoSize = true;
            this.flowWells.Controls.Add(this.radioButton13);
            this.flowWells.Controls.Add(this.radioButton12);
            this.flowWells.Controls.Add(this.comboBox13);
            this.flowWells.Controls.Add(this.checkBox14);
            this.flowWells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowWells.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowWells.Name = "flowWells";
            this.flowWells.WrapContents = false;
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Name = "radioButton13";
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Name = "radioButton12";
            // 
            // comboBox13
            // 
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox13.Size = new System.Drawing.Size(200, 21);
            this.comboBox13.Name = "comboBox13";
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Name = "checkBox14";
            // 
            // comboBox4
            // 
            this.comboBox4.Items.AddRange(new object[] {
            "50% | 50%",
            "33% | 67%",
            "67% | 33%",
            "25% | 75%",
            "75% | 25%",
            "*"});
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.footerParaList);
            this.tabPage2.Controls.Add(this.footerParaToolStrip);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // footerParaList
            // 
            this.footerParaList.ContextMenuStrip = this.footerParaContextMenu;
            this.footerParaList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerParaList.HideSelection = false;
            this.footerParaList.Name = "footerParaList";
            this.footerParaList.SmallImageList = this.parapghImages;
            this.footerParaList.View = System.Windows.Forms.View.List;
            // 
            // Sentra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.notes);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Sentra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seldaria";
            this.Load += new System.EventHandler(this.Sentra_Load);
            this.reloadDesignsToolStripMenuItem.Click += new System.EventHandler(this.reloadDesignsToolStripMenuItem_Click);
            this.designmanagerToolStripMenuItem.Click += new System.EventHandler(this.designmanagerToolStripMenuItem_Click);
            this.managedesignsToolStripMenuItem.Click += new System.EventHandler(this.designmanagerToolStripMenuItem_Click);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.splitMain.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.splitPara.ResumeLayout(false);
            this.pluginGroup.ResumeLayout(false);
            this.pluginGroup.PerformLayout();
            this.paraProps.ResumeLayout(false);
            this.paraProps.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.treeToolStrip.ResumeLayout(false);
            this.treeToolStrip.PerformLayout();
            this.commonToolStrip.ResumeLayout(false);
            this.commonToolStrip.PerformLayout();
            this.footerToolStrip.ResumeLayout(false);
            this.footerToolStrip.PerformLayout();
            this.paraToolStrip.ResumeLayout(false);
            this.paraToolStrip.PerformLayout();
            this.footerParaToolStrip.ResumeLayout(false);
            this.footerParaToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem designToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem vorschauToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem werkzeugeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        public System.Windows.Forms.ToolStrip mainToolStrip;
        public System.Windows.Forms.ToolStripButton UnDoButton;
        public System.Windows.Forms.ToolStripButton ReDoButton;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton toolStripButton75;
        public System.Windows.Forms.ToolStripButton toolStripButton74;
        public System.Windows.Forms.ToolStripButton toolStripButton55;
        public System.Windows.Forms.ToolStripButton toolStripButton65;
        public System.Windows.Forms.ToolStripButton toolStripButton34;
        public System.Windows.Forms.ToolStripButton toolStripButton31;
        public System.Windows.Forms.ToolStripButton toolStripButton39;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton toolStripButton61;
        public System.Windows.Forms.ToolStripButton toolStripButton62;
        public System.Windows.Forms.ToolStripButton toolStripButton56;
        public System.Windows.Forms.ToolStripButton toolStripButton21;
        public System.Windows.Forms.ToolStripLabel toolStripLabel2;
        public System.Windows.Forms.ToolStrip treeToolStrip;
        public System.Windows.Forms.ToolStripButton newToolStripButton;
        public System.Windows.Forms.ToolStripButton toolStripButton23;
        public System.Windows.Forms.ToolStripButton toolStripButton1;
        public System.Windows.Forms.ToolStripButton toolStripButton2;
        public System.Windows.Forms.ToolStripButton toolStripButton3;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton toolStripButton4;
        public System.Windows.Forms.ToolStripButton toolStripButton5;
        public System.Windows.Forms.ToolStripButton toolStripButton19;
        public System.Windows.Forms.ToolStripButton toolStripButton38;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton toolStripButton43;
        public System.Windows.Forms.ToolStripButton toolStripButton57;
        public System.Windows.Forms.ContextMenuStrip treeContextMenu;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem shadowcopyToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripMenuItem hidenaviToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ausblendentoolstrip;
        public System.Windows.Forms.ToolStripMenuItem toogleToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem acticeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zeitsteuerungToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        public System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        public System.Windows.Forms.ToolStrip commonToolStrip;
        public System.Windows.Forms.ToolStripButton toolStripButton24;
        public System.Windows.Forms.ToolStripButton toolStripButton27;
        public System.Windows.Forms.ContextMenuStrip commonContextMenu;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        public System.Windows.Forms.ToolStrip footerToolStrip;
        public System.Windows.Forms.ToolStripButton toolStripButton44;
        public System.Windows.Forms.ToolStripButton toolStripButton45;
        public System.Windows.Forms.ToolStripButton toolStripButton46;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.ToolStripButton toolStripButton47;
        public System.Windows.Forms.ToolStripButton toolStripButton48;
        public System.Windows.Forms.ToolStripButton toolStripButton50;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        public System.Windows.Forms.ToolStripButton toolStripButton20;
        public System.Windows.Forms.ToolStripButton toolStripButton42;
        public System.Windows.Forms.ContextMenuStrip footerContextMenu;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        public System.Windows.Forms.ToolStrip paraToolStrip;
        public System.Windows.Forms.ToolStripButton toolStripButton58;
        public System.Windows.Forms.ToolStripButton toolStripButton25;
        public System.Windows.Forms.ToolStripButton toolStripButton29;
        public System.Windows.Forms.ToolStripButton toolStripButton28;
        public System.Windows.Forms.ToolStripButton toolStripButton26;
        public System.Windows.Forms.ToolStripButton toolStripButton73;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        public System.Windows.Forms.ToolStripButton toolStripButton59;
        public System.Windows.Forms.ToolStripButton toolStripButton32;
        public System.Windows.Forms.ToolStripButton toolStripButton16;
        public System.Windows.Forms.ToolStripButton toolStripButton35;
        public System.Windows.Forms.ToolStripButton toolStripButton36;
        public System.Windows.Forms.ToolStripButton toolStripButton64;
        public System.Windows.Forms.ContextMenuStrip paraContextMenu;
        public System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem LinkRename;
        public System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem copyitemToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        public System.Windows.Forms.ToolStripMenuItem ParaCopy;
        public System.Windows.Forms.ToolStripMenuItem ParaCut;
        public System.Windows.Forms.ToolStripMenuItem ParaPaste;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        public System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        public System.Windows.Forms.ToolStripMenuItem EditorTrashEmpty;
        public System.Windows.Forms.ToolStrip footerParaToolStrip;
        public System.Windows.Forms.ToolStripButton toolStripButton60;
        public System.Windows.Forms.ToolStripButton toolStripButton14;
        public System.Windows.Forms.ToolStripButton toolStripButton10;
        public System.Windows.Forms.ToolStripButton toolStripButton9;
        public System.Windows.Forms.ContextMenuStrip footerParaContextMenu;
        public System.Windows.Forms.ToolStripMenuItem datenBearbeitenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem umbenennenToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem2;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        public System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ausschneidenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        public System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem neuesProjektToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zuletztVerwendeteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saveasToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem2;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        public System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        public System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deleteSelRecentToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem manbackupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem autobackupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem recoverFromServerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        public System.Windows.Forms.ToolStripMenuItem neueSeiteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem newUnterseiteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem umbenennenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem umwandelnToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem eigenschaftenToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        public System.Windows.Forms.ToolStripMenuItem neuerAbsatzToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem undeleteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem removedeletedToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        public System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem designToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem designBearbeitenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem desinparameterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem designsaveToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem eigeneCSSDatenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem fontawesomeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem eyecatcherToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        public System.Windows.Forms.ToolStripMenuItem designmanagerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reloadDesignsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem vorschaulastToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem previewrefreshToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem showinbrowserToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem showsourceToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        public System.Windows.Forms.ToolStripMenuItem seiteErstellenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem momentaneSeiteNeuErstellenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem startDateiErstellenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem letzteErstellungVeröffentlichenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem exploreToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        public System.Windows.Forms.ToolStripMenuItem serverLogsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem resetIntServerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem grafikenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem downloadsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem textResourcenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mydocsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem colorPickerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem umalutconverterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem googleTransToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        public System.Windows.Forms.ToolStripMenuItem xmlsitemapToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem seoservertoolsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem seitenschutzToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        public System.Windows.Forms.ToolStripMenuItem mediatrashToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem paragraphtrahToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem plugindaToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem recoverToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        public System.Windows.Forms.ToolStripMenuItem managedesignsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem grafikBrowserToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem neueKategorieToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem graphiceditToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem iconExtrahierenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem batchresizerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem batchoptimizerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem specgraficsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dBoxToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem glowingboxesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem polaroidshuffleToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem downloadBrowserToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem downloadCatsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem adminpreferencesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem adminpreviewToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem adminwebToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mediatrashToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem recoverplugindataToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem spracheToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem folderProgrammeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tempfoldersToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem myfontsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        public System.Windows.Forms.ToolStripMenuItem helpindexToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem helpsearchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        public System.Windows.Forms.ToolStripMenuItem visitHomepageToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pluinToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zeitsteuerungKopierenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zeitsteuerungEinfügenToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem designToolStripMenuItem2;
        public System.Windows.Forms.GroupBox groupText;
        public System.Windows.Forms.FlowLayoutPanel flowText;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox checkBox6;
        public System.Windows.Forms.ComboBox comboBox2;
        public System.Windows.Forms.CheckBox checkBox8;
        public System.Windows.Forms.CheckBox checkBox5;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.GroupBox groupShadow;
        public System.Windows.Forms.FlowLayoutPanel flowShadow;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.GroupBox groupTab;
        public System.Windows.Forms.FlowLayoutPanel flowTab;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton6;
        public System.Windows.Forms.RadioButton radioButton7;
        public System.Windows.Forms.CheckBox checkBox15;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.GroupBox groupSplit;
        public System.Windows.Forms.FlowLayoutPanel flowSplit;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.ComboBox comboBox4;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.NumericUpDown numericUpDown1;
        public System.Windows.Forms.GroupBox groupSlider;
        public System.Windows.Forms.FlowLayoutPanel flowSlider;
        public System.Windows.Forms.RadioButton radioButton10;
        public System.Windows.Forms.RadioButton radioButton11;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.ComboBox comboBox3;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.NumericUpDown numericUpDown2;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.NumericUpDown numericUpDown3;
        public System.Windows.Forms.CheckBox checkBox9;
        public System.Windows.Forms.CheckBox checkBox10;
        public System.Windows.Forms.CheckBox checkBox11;
        public System.Windows.Forms.CheckBox checkBox12;
        public System.Windows.Forms.CheckBox checkBox13;
        public System.Windows.Forms.CheckBox checkBox16;
        public System.Windows.Forms.CheckBox checkBox17;
        public System.Windows.Forms.CheckBox checkBox18;
        public System.Windows.Forms.GroupBox groupAccordion;
        public System.Windows.Forms.FlowLayoutPanel flowAccordion;
        public System.Windows.Forms.RadioButton radioButton8;
        public System.Windows.Forms.RadioButton radioButton9;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBox5;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.ComboBox comboBox12;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.GroupBox groupWells;
        public System.Windows.Forms.FlowLayoutPanel flowWells;
        public System.Windows.Forms.RadioButton radioButton13;
        public System.Windows.Forms.RadioButton radioButton12;
        public System.Windows.Forms.ComboBox comboBox13;
        public System.Windows.Forms.CheckBox checkBox14;
        public System.Windows.Forms.ImageList parapghImages;
        public Notes notes;
        public System.Windows.Forms.SplitContainer splitMain;
        public System.Windows.Forms.Label SiteHeader;
        public VistaStyle.TreeViewVista pageTree;
        public System.Windows.Forms.TabControl tabControl2;
        public System.Windows.Forms.TabPage tabPage9;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.ListView commonList;
        public System.Windows.Forms.TabPage tabPage10;
        public System.Windows.Forms.ListView footerList;
        public System.Windows.Forms.Label ParagraphHeader;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.SplitContainer splitPara;
        public System.Windows.Forms.ListView paragraphList;
        public System.Windows.Forms.GroupBox pluginGroup;
        public System.Windows.Forms.ListView pluginList;
        public System.Windows.Forms.ColumnHeader columnName;
        public System.Windows.Forms.ColumnHeader columnVersion;
        public System.Windows.Forms.ColumnHeader columnCategory;
        public System.Windows.Forms.FlowLayoutPanel paraProps;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.ListView footerParaList;
        public System.Windows.Forms.NumericUpDown numericUpDown4;
    }
}
