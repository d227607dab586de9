/*
 * A Windows Forms dialog shows a page hierarchy as a tree, from the root page "n0" down to four
 * levels below it, and lets the user pick one page. On load it applies localized texts and then
 * builds the tree from the page dictionary. The children of each page are found by scanning the
 * dictionary for pages whose Parent matches and whose State is "0" or "1", ordered by their Sort
 * text. Selecting a node records its name in Page, and OK sets Ret to "ok" only when a page is
 * recorded. A double-click raises ParaChange and cancels the expand or collapse it would otherwise
 * cause.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastLinks
{
	public class Pageselector : System.Windows.Forms.Form
	{
		
		public event ParaChangeHandler ParaChange;
		public delegate void ParaChangeHandler(object sender, ParagraphChangeArgs par);
		
		System.Windows.Forms.TreeView PageStruct;
		System.Windows.Forms.Button button1;
		System.Windows.Forms.Button button2;
		System.Windows.Forms.Label label1;
		IContainer components = null;
		
		/// <summary>
		/// Static, so a structure assigned through PageStructure on one instance is seen by every
		/// Pageselector; DrawNodes needs the key "n0" in it.
		/// </summary>
		static Dictionary<string, Pages.Page> _pagestructure = new Dictionary<string, Pages.Page>();
		/// <summary>
		/// Stays "cancel" unless OK is pressed while a page is recorded.
		/// </summary>
		string _ret = "cancel";
		string _page = "";
		string _langfile = "";
		/// <summary>
		/// Set by a repeated mouse press and cleared by the next user expand or collapse, which it
		/// cancels.
		/// </summary>
		bool MouseDblClick = false;
		#region public properties
		public Pageselector()
		{
			InitializeComponent();
		}
		
		public string Ret {
			set {
				_ret = value;
			}
			get {
				return _ret;
			}
		}
		
		public string Page {
			set {
				_page = value;
			} 
			get {
				return _page;
			}
		}
		
		public string LangFile {
			set { _langfile = value; }
			get { return _langfile; }
		}
		
		public Dictionary<string, Pages.Page> PageStructure {
			set { _pagestructure = value; }
		}
		#endregion
		
		/// <summary>
		/// The mouse and expand handlers are attached only after DrawNodes, so the Expand calls
		/// made while building never reach them.
		/// </summary>
		void Pageselector_Load(object sender, EventArgs e)
		{
			LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl();
			lang.LangFile = _langfile;
			lang.Init();
			
			button1.Text = lang.GetMessages("_ok");
			button2.Text = lang.GetMessages("_close");
			this.Text = lang.GetMessages("_page_selector");
			label1.Text = lang.GetMessages("_page_sel_with_dblclick").Replace("<br>", Environment.NewLine);
			lang.Dispose();
			DrawNodes(_pagestructure);
			
			PageStruct.MouseDoubleClick += new MouseEventHandler(PageStruct_MouseDoubleClick);
			PageStruct.MouseDown +=new MouseEventHandler(PageStruct_MouseDown);
			PageStruct.BeforeCollapse += new TreeViewCancelEventHandler(PageStruct_BeforeCollapse);
			PageStruct.BeforeExpand += new TreeViewCancelEventHandler(PageStruct_BeforeExpand);
		}
		
		void PageStruct_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// Only expands started by the user are checked, and a pending double-click flag
			// cancels exactly one of them.
			if(e.Action == TreeViewAction.Expand){
				if(MouseDblClick){
					e.Cancel = true;
					MouseDblClick = false;
				}
			}
		}
		
		void PageStruct_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			if(e.Action == TreeViewAction.Collapse){
				if(MouseDblClick){
					e.Cancel = true;
					MouseDblClick = false;
				}
			}
		}
		
		void PageStruct_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Clicks > 1)
				MouseDblClick = true;
		}
		
		void PageStruct_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Uses the selected node, not the node under the cursor. It also stores the name in
			// _page, so a later OK returns this same page.
			TreeNode tn = PageStruct.SelectedNode;
			_page = tn.Name;
			if(this.ParaChange != null) {
				ParagraphChangeArgs pcea = new ParagraphChangeArgs(_page);
				this.ParaChange(this, pcea);
			}
		}

		
		/// <summary>
		/// Creat nodes and bind them to Treeview in _Pageselector_
		/// </summary>
		public void DrawNodes(Dictionary<string, Pages.Page> MainPages)
		{
			
			PageStruct.BeginUpdate();
			PageStruct.Nodes.Clear();
			
			TreeNode _rootNode = new TreeNode();
			
			// The root needs the key "n0". Its Tag is "0" like the level-one nodes, while deeper
			// nodes get "1".
			_rootNode.Text = MainPages["n0"].Caption;
			
			_rootNode.Tag = "0";
			_rootNode.Name = "n0";
			_rootNode.SelectedImageIndex = 0;
			_rootNode.ImageIndex = 0;
			PageStruct.Nodes.Add(_rootNode);
			
			NameValueCollection _pgid = GetPageID("n0", MainPages);
			
			int ImageIndex = 1;
			
			foreach(string l1 in _pgid){//level 1				
				TreeNode lvl1Child = new TreeNode();
				lvl1Child.Text = MainPages[_pgid[l1]].Caption;
				lvl1Child.Tag = "0";
				lvl1Child.Name = _pgid[l1];
				
				// The icon index is 2 for State "1" and 1 otherwise, and Mode "1" adds 2; e.g.
				// State "1", Mode "1" gives 4, and State "0", Mode "0" gives 1.
				if(MainPages[_pgid[l1]].State == "1")
					ImageIndex = 2;
				else
					ImageIndex = 1;
				
				if(MainPages[_pgid[l1]].Mode == "1")
					ImageIndex += 2;
				
				lvl1Child.SelectedImageIndex = ImageIndex;
				lvl1Child.ImageIndex = ImageIndex;
				
				_rootNode.Nodes.Add(lvl1Child);
				NameValueCollection _pglvl2 = GetPageID(_pgid[l1], MainPages); //level 2
				foreach(string l2 in _pglvl2) {
					
					TreeNode lvl2Child = new TreeNode();
					lvl2Child.Text = MainPages[_pglvl2[l2]].Caption;
					lvl2Child.Tag = "1";
					lvl2Child.Name = _pglvl2[l2];
					
					if(MainPages[_pglvl2[l2]].State == "1")
						ImageIndex = 2;
					else
						ImageIndex = 1;
					
					if(MainPages[_pglvl2[l2]].Mode == "1")
						ImageIndex += 2;
					
					lvl2Child.SelectedImageIndex = ImageIndex;
					lvl2Child.ImageIndex = ImageIndex;
					
					lvl1Child.Nodes.Add(lvl2Child);
					// This check runs inside the child loop, so a level-one page with IsExpandend
					// set but no children stays collapsed.
					if(MainPages[_pgid[l1]].IsExpandend)
						lvl1Child.Expand();
					
					
					NameValueCollection _pglvl3 = GetPageID(_pglvl2[l2], MainPages); //level 3
					if(_pglvl3.Count > 0) {
						foreach(string l3 in _pglvl3) {
							TreeNode lvl3Child = new TreeNode();
							lvl3Child.Text = MainPages[_pglvl3[l3]].Caption;
							lvl3Child.Tag = "1";
							lvl3Child.Name = _pglvl3[l3];
							
							if(MainPages[_pglvl3[l3]].State == "1")
								ImageIndex = 2;
							else
								ImageIndex = 1;
							
							if(MainPages[_pglvl3[l3]].Mode == "1")
								ImageIndex += 2;
							
							lvl3Child.SelectedImageIndex = ImageIndex;
							lvl3Child.ImageIndex = ImageIndex;
							
							lvl2Child.Nodes.Add(lvl3Child);
							// At this level the level-two parent expands when any one of its
							// level-three children has IsExpandend set.
							if(MainPages[_pglvl3[l3]].IsExpandend)
								lvl2Child.Expand();
							
							// Level four is the deepest level built; pages below it are not shown.
							NameValueCollection _pglvl4 = GetPageID(_pglvl3[l3], MainPages); //level 4
							foreach(string l4 in _pglvl4) {
								TreeNode lvl4Child = new TreeNode();
								lvl4Child.Text = MainPages[_pglvl4[l4]].Caption;
								lvl4Child.Tag = "1";
								lvl4Child.Name = _pglvl4[l4];
								
								if(MainPages[_pglvl4[l4]].State == "1")
									ImageIndex = 2;
								else
									ImageIndex = 1;
								
								if(MainPages[_pglvl4[l4]].Mode == "1")
									ImageIndex += 2;
								
								lvl4Child.SelectedImageIndex = ImageIndex;
								lvl4Child.ImageIndex = ImageIndex;
								
								lvl3Child.Nodes.Add(lvl4Child);
								if(MainPages[_pglvl4[l4]].IsExpandend)
									lvl3Child.Expand();
							}
						}
					}
				}
				
				_pglvl2.Clear();
			}
			
			PageStruct.EndUpdate();
			
			// Selecting the root fires AfterSelect, so _page becomes "n0" and OK works before the
			// user picks anything.
			TreeNode[] _startnode= PageStruct.Nodes.Find("n0", true);
			PageStruct.SelectedNode = _startnode[0];
			
			_pgid.Clear();
		}
		
		/// <summary>
		/// gives back an collection with the id and sortnr. of the sub Pages
		/// </summary>
		/// <param name="id">id of the parent page</param>
		/// <returns></returns>
		NameValueCollection GetPageID(string id, Dictionary<string, Pages.Page> MainPages)
		{
			Dictionary<string, Pages.Page>.KeyCollection pagekeys = MainPages.Keys;
			NameValueCollection pglvl = new NameValueCollection();
			
			foreach(string key in pagekeys) {
				// A page with any other State is skipped, and so is its whole subtree, because its
				// children are never looked up.
				if((MainPages[key].Parent == id) &&
				   ((MainPages[key].State == "0") || (MainPages[key].State == "1"))){
					// Children are keyed by Sort. A sibling with a Sort value already present is
					// keyed by Sort plus its page key, so each entry holds exactly one page key.
					string sortkey = MainPages[key].Sort;
					if(pglvl[sortkey] != null)
						sortkey += " " + key;
					pglvl.Add(sortkey, key);
				}
			}
			
			// A single entry needs no ordering.
			if(pglvl.Count > 1)
				pglvl = TopicSort(pglvl);
			return pglvl;
		}
		
		/// <summary>
		/// sort the topic name value collection of the sub topics
		/// </summary>
		/// <param name="name">the name value collection.</param>
		/// <returns></returns>
		NameValueCollection TopicSort(NameValueCollection name)
		{
			NameValueCollection sorted = new NameValueCollection(name.Count);
			string[] key = name.AllKeys;
			// The keys are sorted as text, so "10" comes before "2", and a duplicate key such as
			// "3 p7" follows "3".
			Array.Sort(key);
			foreach(string i in key) {
				sorted.Add(i, name[i]);
			}
			// The passed collection is refilled in place and returned, so the caller's instance
			// holds the sorted entries.
			name.Clear();
			name.Add(sorted);
			sorted.Clear();
			
			return name;
		}


		void button2_Click(object sender, EventArgs e)
		{
			// Closes without touching _ret, so Ret keeps its current value, "cancel" by default.
			Close();
		}
		void button1_Click(object sender, EventArgs e)
		{
			// Nothing happens while no page is recorded.
			if(_page != ""){
				_ret = "ok";
				Close();
			}
		}
		
		void PageStruct_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode tn = PageStruct.SelectedNode;
			_page = tn.Name;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.PageStruct = new System.Windows.Forms.TreeView();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// PageStruct
			// 
			this.PageStruct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PageStruct.FullRowSelect = true;
			this.PageStruct.HideSelection = false;
			this.PageStruct.Location = new System.Drawing.Point(12, 56);
			this.PageStruct.Name = "PageStruct";
			this.PageStruct.Size = new System.Drawing.Size(289, 283);
			this.PageStruct.TabIndex = 0;
			this.PageStruct.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.PageStruct_AfterSelect);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(145, 356);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 25);
			this.button1.TabIndex = 1;
			this.button1.Text = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(226, 356);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 25);
			this.button2.TabIndex = 2;
			this.button2.Text = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 14);
			this.label1.TabIndex = 3;
			this.label1.Text = "label1";
			// 
			// Pageselector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.AcceptButton = this.button1;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(312, 414);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.PageStruct);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Pageselector";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pageselector";
			this.Load += new System.EventHandler(this.Pageselector_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
	
	/// <summary>
	/// event args of the paragraph change event.
	/// </summary>
	public class ParagraphChangeArgs : EventArgs
	{
		private string parameter;
		
		public ParagraphChangeArgs(string para)
		{
			parameter = para;
		}
		
		/// <summary>
		/// Exposed as a method, not a property, so callers must invoke Parameter().
		/// </summary>
		public string Parameter()
		{
			return parameter;
		}
	}
}
