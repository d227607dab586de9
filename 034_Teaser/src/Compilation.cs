/*
 * Lets the user choose which pages a teaser collects, either automatically from a node picked in
 * the page tree or as a hand-ordered list of pages. The caller must set Lg, Data and iData before
 * the form loads, because Compilation_Load reads all three to translate captions, build both trees
 * from Data.PageStructure and refill the manual list from iData.ManualData. Both trees are filled
 * through GetPageID, which returns the visible children of one page in sorted order. Only
 * button1_Click writes choices back into iData and sets Ret to "ok"; closing the form any other
 * way leaves iData untouched and Ret as it was, "cancel" by default.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Structures;
using PluginIF;
using LangCtrl;
using SentraComponents;
using DragNDrop;

namespace Teaser
{
    /// <summary>
    /// Dialogbox für die Zusammenstellung der Teaser-Seiten
    /// </summary>
    public partial class Compilation : Form
    {
        /// <summary>
        /// Page set whose PageStructure dictionary, keyed by page key with the root under "n0",
        /// feeds both trees and the captions of list items; Errors, when not null, marks one page
        /// in the list.
        /// </summary>
        private PluginData _data = null;
        /// <summary>
        /// Teaser settings read on load and written back by OK: PageTyp, SelectMode, ManualMode and
        /// ManualData.
        /// </summary>
        private TeaserData _idata = null;
        /// <summary>
        /// Result for the caller; stays "cancel" unless button1_Click passes its checks and sets
        /// "ok".
        /// </summary>
        private string _ret = "cancel";
        /// <summary>
        /// Message lookup used for every caption and message box; it must be set before the form
        /// loads.
        /// </summary>
        private LangCtrl.LangCtrl _lg = null;


        #region Constructors


        /// <summary>
        /// Only builds the controls; data and translated captions are filled in Compilation_Load
        /// once the properties have been set.
        /// </summary>
        public Compilation()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public PluginData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public TeaserData iData
        {
            get { return _idata; }
            set { _idata = value; }
        }

        public string Ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        public LangCtrl.LangCtrl Lg
        {
            get { return _lg; }
            set { _lg = value; }
        }
        
        #endregion 

        #region Initializing
        private void Compilation_Load(object sender, EventArgs e)
        {
            button1.Text = _lg.GetMessages("_ok");
            button2.Text = _lg.GetMessages("_cancel");
            this.Text = _lg.GetMessages("_teaser_comp_edit");
            // Exactly two entries are added, in this order, so the index selected next from
            // PageTyp and the index saved by OK refer to the same entries.
            comboBox1.Items.Clear();
            comboBox1.Items.Add(_lg.GetMessages("_main_pages"));
            comboBox1.Items.Add(_lg.GetMessages("_sub_pages"));
            tabPage3.Text = _lg.GetMessages("_automatic");
            tabPage4.Text = _lg.GetMessages("_manual");
            label1.Text = _lg.GetMessages("_page_type");
            deleteToolStripMenuItem.Text = _lg.GetMessages("_delete");
            // ComboBox.SelectedIndex accepts only -1, 0 or 1 here; any other stored PageTyp makes
            // this setter throw.
            comboBox1.SelectedIndex =  _idata.PageTyp;
            // Both builders need a page with key "n0" in PageStructure, since each reads its
            // caption directly.
            DrawNodes(_data.PageStructure);
            DrawManNodes(_data.PageStructure);
            // Double-clicking a node in the manual tree adds it to the list, the same as button3.
            PageStruct1.MouseDoubleClick += new MouseEventHandler(PageStruct1_MouseDoubleClick);
            // Opens on the tab of the stored mode: index 1 is the manual tab, index 0 the
            // automatic one.
            if (iData.ManualMode == true) tabControl2.SelectedIndex = 1;
            else tabControl2.SelectedIndex = 0;
            dragAndDropListView1.Items.Clear();
            // ManualData holds page keys joined by '|', so "n3|n7" restores two items in that
            // order and an empty string leaves the list empty; every key must still exist in
            // PageStructure.
            if (iData.ManualData.Length > 0)
            {
                string[] pages = iData.ManualData.Split('|');
                foreach (string s in pages)
                    InsertPage(s);
            }
        }

        private void PageStruct1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            InsertPage();
        }

        /// <summary>
        /// Erstellt den Treeview für die Auswahl für den Automatischen Modus
        /// </summary>
        public void DrawNodes(Dictionary<string, Pages.Page> MainPages)
        {

            PageStruct.BeginUpdate();
            PageStruct.Nodes.Clear();
            // Three root nodes come first: "complete" and "current" with icon 5, which are not
            // keys of PageStructure, and the root page "n0" with icon 0.
            TreeNode can = new TreeNode();
            can.Text = _lg.GetMessages("_complete site");
            can.Tag = "0";
            can.Name = "complete";
            can.SelectedImageIndex = 5;
            can.ImageIndex = 5;
            PageStruct.Nodes.Add(can);
            can = new TreeNode();
            can.Text = _lg.GetMessages("_current site");
            can.Tag = "0";
            can.Name = "current";
            can.SelectedImageIndex = 5;
            can.ImageIndex = 5;
            PageStruct.Nodes.Add(can);
            can = new TreeNode();
            can.Text = MainPages["n0"].Caption;
            can.Tag = "0";
            can.Name = "n0";
            can.SelectedImageIndex = 0;
            can.ImageIndex = 0;
            PageStruct.Nodes.Add(can);
            // A page with GroupPage set or Mode "1" is skipped together with its whole subtree,
            // because its children are looked up only after its checks pass; pages more than four
            // levels below n0 never appear.
            NameValueCollection ss = GetPageID("n0", MainPages);
            int imgindex = 1;
            foreach (string p in ss)
            {
                if (MainPages[ss[p]].GroupPage == true) continue;
                if (MainPages[ss[p]].Mode == "1") continue;
                TreeNode tm = new TreeNode();
                tm.Text = MainPages[ss[p]].Caption;
                // Tag is "0" on the first level below n0 and "1" on every deeper level.
                tm.Tag = "0";
                tm.Name = ss[p];
                // Icon rule: 1 by default, 2 when State is "1", plus 2 when Mode is "1".
                imgindex = 1;
                if (MainPages[ss[p]].State == "1") imgindex = 2;
                if (MainPages[ss[p]].Mode == "1") imgindex += 2;
                tm.SelectedImageIndex = imgindex;
                tm.ImageIndex = imgindex;
                can.Nodes.Add(tm);
                NameValueCollection nubs = GetPageID(ss[p], MainPages);
                foreach (string snub in nubs)
                {
                    if (MainPages[nubs[snub]].GroupPage == true) continue;
                    if (MainPages[nubs[snub]].Mode == "1") continue;
                    TreeNode nub = new TreeNode();
                    nub.Text = MainPages[nubs[snub]].Caption;
                    nub.Tag = "1";
                    nub.Name = nubs[snub];
                    imgindex = 1;
                    if (MainPages[nubs[snub]].State == "1") imgindex = 2;
                    if (MainPages[nubs[snub]].Mode == "1") imgindex += 2;
                    nub.SelectedImageIndex = imgindex;
                    nub.ImageIndex = imgindex;
                    tm.Nodes.Add(nub);
                    // Expansion sits inside the child loop, so it only happens for a page that
                    // gets at least one visible child.
                    if (MainPages[ss[p]].IsExpandend == true) tm.Expand();
                    NameValueCollection ubs = GetPageID(nubs[snub], MainPages);
                    if (ubs.Count > 0)
                    {
                        foreach (string sub in ubs)
                        {
                            if (MainPages[ubs[sub]].GroupPage == true) continue;
                            if (MainPages[ubs[sub]].Mode == "1") continue;
                            TreeNode ub = new TreeNode();
                            ub.Text = MainPages[ubs[sub]].Caption;
                            ub.Tag = "1";
                            ub.Name = ubs[sub];
                            imgindex = 1;
                            if (MainPages[ubs[sub]].State == "1") imgindex = 2;
                            if (MainPages[ubs[sub]].Mode == "1") imgindex += 2;
                            ub.SelectedImageIndex = imgindex;
                            ub.ImageIndex = imgindex;
                            nub.Nodes.Add(ub);
                            if (MainPages[ubs[sub]].IsExpandend == true) nub.Expand();
                            NameValueCollection ub2 = GetPageID(ubs[sub], MainPages);
                            foreach (string sub2 in ub2)
                            {
                                if (MainPages[ub2[sub2]].GroupPage == true) continue;
                                if (MainPages[ub2[sub2]].Mode == "1") continue;
                                TreeNode ubitz = new TreeNode();
                                ubitz.Text = MainPages[ub2[sub2]].Caption;
                                ubitz.Tag = "1";
                                ubitz.Name = ub2[sub2];
                                imgindex = 1;
                                if (MainPages[ub2[sub2]].State == "1") imgindex = 2;
                                if (MainPages[ub2[sub2]].Mode == "1") imgindex += 2;
                                ubitz.SelectedImageIndex = imgindex;
                                ubitz.ImageIndex = imgindex;
                                ub.Nodes.Add(ubitz);
                                if (MainPages[ub2[sub2]].IsExpandend == true) nub.Expand();
                            }
                        }
                    }
                }
                nubs.Clear();
            }
            PageStruct.EndUpdate();
            // Restores the stored choice by node name across all levels; if SelectMode names no
            // node, for example a page now hidden, the root n0 is selected instead, so t holds at
            // least one node.
            TreeNode[] t = PageStruct.Nodes.Find(_idata.SelectMode, true);
            if (t.Length < 1)
            {
                t = PageStruct.Nodes.Find("n0", true);
            }
            PageStruct.SelectedNode = t[0];
            t[0].EnsureVisible();
            ss.Clear();
        }

        /// <summary>
        /// Erstellt den Treeview für die Auswahl für den Manuellen Modus
        /// </summary>
        public void DrawManNodes(Dictionary<string, Pages.Page> MainPages)
        {
            // Same walk as DrawNodes, but without the "complete" and "current" roots and without
            // skipping Mode "1" pages, so such pages appear here with icon 3 or 4.
            PageStruct1.BeginUpdate();
            PageStruct1.Nodes.Clear();
            TreeNode can = new TreeNode();
            can.Text = MainPages["n0"].Caption;
            can.Tag = "0";
            can.Name = "n0";
            can.SelectedImageIndex = 0;
            can.ImageIndex = 0;
            PageStruct1.Nodes.Add(can);
            NameValueCollection ss = GetPageID("n0", MainPages);
            int imgindex = 1;
            foreach (string p in ss)
            {
                if (MainPages[ss[p]].GroupPage == true) continue;
                TreeNode tm = new TreeNode();
                tm.Text = MainPages[ss[p]].Caption;
                tm.Tag = "0";
                tm.Name = ss[p];
                // Example: State "1" with Mode "1" gives 2 + 2 = 4; State "0" with Mode "1" gives
                // 1 + 2 = 3.
                imgindex = 1;
                if (MainPages[ss[p]].State == "1") imgindex = 2;
                if (MainPages[ss[p]].Mode == "1") imgindex += 2;
                tm.SelectedImageIndex = imgindex;
                tm.ImageIndex = imgindex;
                can.Nodes.Add(tm);
                NameValueCollection nubs = GetPageID(ss[p], MainPages);
                foreach (string snub in nubs)
                {
                    if (MainPages[nubs[snub]].GroupPage == true) continue;
                    TreeNode nub = new TreeNode();
                    nub.Text = MainPages[nubs[snub]].Caption;
                    nub.Tag = "1";
                    nub.Name = nubs[snub];
                    imgindex = 1;
                    if (MainPages[nubs[snub]].State == "1") imgindex = 2;
                    if (MainPages[nubs[snub]].Mode == "1") imgindex += 2;
                    nub.SelectedImageIndex = imgindex;
                    nub.ImageIndex = imgindex;
                    tm.Nodes.Add(nub);
                    if (MainPages[ss[p]].IsExpandend == true) tm.Expand();
                    NameValueCollection ubs = GetPageID(nubs[snub], MainPages);
                    if (ubs.Count > 0)
                    {
                        foreach (string sub in ubs)
                        {
                            if (MainPages[ubs[sub]].GroupPage == true) continue;
                            TreeNode ub = new TreeNode();
                            ub.Text = MainPages[ubs[sub]].Caption;
                            ub.Tag = "1";
                            ub.Name = ubs[sub];
                            imgindex = 1;
                            if (MainPages[ubs[sub]].State == "1") imgindex = 2;
                            if (MainPages[ubs[sub]].Mode == "1") imgindex += 2;
                            ub.SelectedImageIndex = imgindex;
                            ub.ImageIndex = imgindex;
                            nub.Nodes.Add(ub);
                            if (MainPages[ubs[sub]].IsExpandend == true) nub.Expand();
                            NameValueCollection ub2 = GetPageID(ubs[sub], MainPages);
                            foreach (string sub2 in ub2)
                            {
                                if (MainPages[ub2[sub2]].GroupPage == true) continue;
                                TreeNode ubitz = new TreeNode();
                                ubitz.Text = MainPages[ub2[sub2]].Caption;
                                ubitz.Tag = "1";
                                ubitz.Name = ub2[sub2];
                                imgindex = 1;
                                if (MainPages[ub2[sub2]].State == "1") imgindex = 2;
                                if (MainPages[ub2[sub2]].Mode == "1") imgindex += 2;
                                ubitz.SelectedImageIndex = imgindex;
                                ubitz.ImageIndex = imgindex;
                                ub.Nodes.Add(ubitz);
                                if (MainPages[ub2[sub2]].IsExpandend == true) nub.Expand();
                            }
                        }
                    }
                }
                nubs.Clear();
            }
            // This tree always opens with the root page selected; no stored selection is restored
            // here.
            TreeNode[] t = PageStruct1.Nodes.Find("n0", true);
            PageStruct1.SelectedNode = t[0];
            PageStruct1.EndUpdate();
            ss.Clear();
        }

        private NameValueCollection GetPageID(string id, Dictionary<string, Pages.Page> MainPages)
        {
            // Every call scans all pages in the dictionary, so building a tree walks the whole
            // dictionary once for each page whose children are looked up.
            Dictionary<string, Pages.Page>.KeyCollection ss = MainPages.Keys;
            NameValueCollection GroupPages = new NameValueCollection();
            foreach (string s in ss)
            {
                if (MainPages[s].Parent == id)
                {
                    // Only pages whose State is "0" or "1" become children. Other states are left
                    // out of both trees, together with everything below them. Each child is keyed
                    // by its Sort value followed by its page key and stores its page key as the value.
                    if(MainPages[s].State == "0" || MainPages[s].State == "1") GroupPages.Add(MainPages[s].Sort + " " + s, s);
                }
            }
            // Zero or one child needs no sorting.
            if (GroupPages.Count > 1) GroupPages = TopicSort(GroupPages);
            return GroupPages;
        }

        /// <summary>
        /// Orders entries by key text with Array.Sort's default string comparison, so Sort values
        /// order as text rather than numbers: "10 n3" comes before "2 n5". NameValueCollection
        /// keeps insertion order when enumerated, which is what lets the refilled collection carry
        /// the sorted order.
        /// </summary>
        private NameValueCollection TopicSort(NameValueCollection name)
        {
            NameValueCollection sortedCollection = new NameValueCollection(name.Count);
            var sortedKeys = name.AllKeys;
            Array.Sort(sortedKeys);
            foreach (var key in sortedKeys)
            {
                sortedCollection.Add(key, name[key]);
            }
            // The input is emptied and refilled from the sorted copy; the caller gets back the
            // same object it passed in.
            name.Clear();
            name.Add(sortedCollection);
            sortedCollection.Clear();
            return name;
        }
        #endregion Initializing

        #region Buttons
        private void button1_Click(object sender, EventArgs e)
        {
            // On the manual tab an empty list is refused with a message and the form stays open.
            if (tabControl2.SelectedIndex == 1 && dragAndDropListView1.Items.Count < 1)
            {
                InfoForm ff = new InfoForm();
                ff.OK = Lg.GetMessages("_ok");
                ff.Header = Lg.GetMessages("_info");
                ff.Message = Lg.GetMessages("_empty_manuel");
                ff.ShowDialog();
                return;
            }
            // The automatic tree's selection is read on both tabs, so SelectMode is saved even
            // when manual mode is chosen.
            TreeNode t = PageStruct.SelectedNode;
            if (tabControl2.SelectedIndex == 0)
            {
                // On the automatic tab a real page is accepted only when its State is "0"; State
                // "1" pages are shown in the tree but refused here, and the "complete" and
                // "current" entries skip the lookup since they are not page keys.
                if (t.Name != "complete" && t.Name != "current")
                {
                    if (_data.PageStructure[t.Name].State != "0")
                    {
                        InfoForm ff = new InfoForm();
                        ff.OK = Lg.GetMessages("_ok");
                        ff.Header = Lg.GetMessages("_info");
                        ff.Message = Lg.GetMessages("_invalid_page");
                        ff.ShowDialog();
                        return;
                    }
                }
            }
            // The list is saved on both tabs as item names joined by '|': items n3 and n7 build
            // "n3|n7|", trimmed to "n3|n7"; an empty list gives an empty string.
            iData.ManualData = "";
            for (int i = 0; i < dragAndDropListView1.Items.Count; i++)
            {
                iData.ManualData += dragAndDropListView1.Items[i].Name + "|";
            }
            iData.ManualData = iData.ManualData.TrimEnd('|');
            // PageTyp is the combo index, 0 or 1 for the two entries added on load.
            _idata.PageTyp = comboBox1.SelectedIndex;
            _idata.SelectMode = t.Name;
            if (tabControl2.SelectedIndex == 1)
            {
                _idata.ManualMode = true; 
            }
            else _idata.ManualMode = false;
            // Ret is set before Close so the caller reads "ok" once the form has closed.
            _ret = "ok";
            this.Close();
        }

        private bool CheckPageExists(string name)
        {
            // Returns true when the page may be added: when no list item has this name, or when it
            // is already listed and the user answers yes; answering no returns false. True
            // therefore means "go ahead", not "exists".
            bool check = false; 
            for (int i = 0; i < dragAndDropListView1.Items.Count; i++)
            {
                if (dragAndDropListView1.Items[i].Name == name)
                {
                    check = true;
                    break;
                }
            }
            if (check == false) return true;
            else
            {
                Confirm cc = new Confirm();
                cc.Header = Lg.GetMessages("_info");
                cc.Message = Lg.GetMessages("_already_exists");
                cc.Yes = Lg.GetMessages("_yes");
                cc.No = Lg.GetMessages("_no"); 
                cc.ShowDialog();
                if (cc.Ret == "yes") return true;
                else return false;
            }
        }

        /// <summary>
        /// Setzt den Menüpunkt in die Liste ein
        /// </summary>
        private void InsertPage(string index)
        {
            // Used when restoring the saved list; unlike the parameterless overload it adds
            // without state or duplicate checks, so saved duplicates and pages whose state has
            // changed come back as they were.
            ListViewItem it = new ListViewItem();
            it.Text = _data.PageStructure[index].Caption;
            it.Name = index;
            // Highlights the page named by Errors.Para1 when an error record is present.
            if (Data.Errors != null)
            {
                if (Data.Errors.Para1 == index) it.BackColor = Color.MistyRose;
            }
            // Icon 1 by default, switched to 3 for Mode "1" pages.
            it.StateImageIndex = 1;
            it.ImageIndex = 1;
            if (_data.PageStructure[index].Mode == "1")
            {
                it.StateImageIndex = 3;
                it.ImageIndex = 3;
            }
            // State is parsed as a number; any value above zero colours the row and switches
            // ImageIndex to 16, while StateImageIndex keeps 1 or 3.
            if (Convert.ToInt16(_data.PageStructure[index].State) > 0)
            {
                it.BackColor = Color.MistyRose;
                it.ImageIndex = 16;
            }
            dragAndDropListView1.Items.Add(it);
        }

        /// <summary>
        /// Löscht die Ausgewählt Seite
        /// </summary>
        private void DeletePage()
        {
            // Removes every selected item; reached from button4 and from the list's context menu.
            foreach (ListViewItem li in dragAndDropListView1.SelectedItems)
                dragAndDropListView1.Items.Remove(li);
        }

        private void InsertPage()
        {
            // Adds the page selected in the manual tree, reached by button3 and by double-click.
            // Only State "0" pages pass, so even the root n0 is refused unless its State is "0",
            // and State "1" pages are shown in the tree but rejected with a message.
            TreeNode t = PageStruct1.SelectedNode;
            if (_data.PageStructure[t.Name].State != "0")
            {
                InfoForm ff = new InfoForm();
                ff.OK = Lg.GetMessages("_ok");
                ff.Header = Lg.GetMessages("_info");
                ff.Message = Lg.GetMessages("_invalid_page");
                ff.ShowDialog();
                return;
            }
            // A page already in the list is added a second time only if the user confirms.
            if (CheckPageExists(t.Name))
            {
                // The State-based highlight of the other overload is left out here, as only State
                // "0" pages reach this point.
                ListViewItem it = new ListViewItem();
                it.Text = _data.PageStructure[t.Name].Caption;
                it.Name = t.Name;
                it.StateImageIndex = 1;
                it.ImageIndex = 1;
                if (_data.PageStructure[t.Name].Mode == "1")
                {
                    it.StateImageIndex = 3;
                    it.ImageIndex = 3;
                }
                dragAndDropListView1.Items.Add(it);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            InsertPage();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            DeletePage();
        }
        #endregion

        #region ContextMenu
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeletePage();
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Moves the selected items to the top. The selection is first copied into a plain list,
        /// because SelectedItems reflects the list's current state and would change while items are
        /// being moved.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // While IgnoreSelection is true, dragAndDropListView1_SelectedIndexChanged returns at
            // once for events raised during the move; after the move the handler is called once by
            // hand.
            IgnoreSelection = true;
            ListView.SelectedListViewItemCollection selectedItems = dragAndDropListView1.SelectedItems;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in selectedItems)
            {
                items.Add(item);
            }
            StringArray.MoveListViewItems(dragAndDropListView1, items, StringArray.Direction.Top);
            IgnoreSelection = false;
            dragAndDropListView1_SelectedIndexChanged(null, null);
            // Focus goes back to the list so further keyboard input acts on the moved items.
            dragAndDropListView1.Focus();
        }

        /// <summary>
        /// Set only by the four move buttons, around their call to StringArray.MoveListViewItems.
        /// </summary>
        private bool IgnoreSelection = false;
        private void dragAndDropListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IgnoreSelection) return;
        }

        /// <summary>
        /// Same steps as button5_Click, using the Bottom direction.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            IgnoreSelection = true;
            ListView.SelectedListViewItemCollection selectedItems = dragAndDropListView1.SelectedItems;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in selectedItems)
            {
                items.Add(item);
            }
            StringArray.MoveListViewItems(dragAndDropListView1, items, StringArray.Direction.Bottom);
            IgnoreSelection = false;
            dragAndDropListView1_SelectedIndexChanged(null, null);
            dragAndDropListView1.Focus();
        }

        /// <summary>
        /// Same steps as button5_Click, using the Up direction.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            IgnoreSelection = true;
            ListView.SelectedListViewItemCollection selectedItems = dragAndDropListView1.SelectedItems;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in selectedItems)
            {
                items.Add(item);
            }
            StringArray.MoveListViewItems(dragAndDropListView1, items, StringArray.Direction.Up);
            IgnoreSelection = false;
            dragAndDropListView1_SelectedIndexChanged(null, null);
            dragAndDropListView1.Focus();
        }

        /// <summary>
        /// Same steps as button5_Click, using the Down direction.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            IgnoreSelection = true;
            ListView.SelectedListViewItemCollection selectedItems = dragAndDropListView1.SelectedItems;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in selectedItems)
            {
                items.Add(item);
            }
            StringArray.MoveListViewItems(dragAndDropListView1, items, StringArray.Direction.Down);
            IgnoreSelection = false;
            dragAndDropListView1_SelectedIndexChanged(null, null);
            dragAndDropListView1.Focus();
        }
        #endregion
    }


}
