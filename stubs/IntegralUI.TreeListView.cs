// Stand-in for the LidorSystems IntegralUI TreeListView (commercial control, not to be had here), with only
// the members 030 SeoTools XmlSitemap calls, built on WinForms panels: a header of columns over a
// scrolling panel of rows. Each row is a node of the tree (indent, +/- box, image) whose cells show their
// sub-item's text or host the control put into the sub-item; the controls show on the current row (the
// one last clicked), elsewhere a check box is drawn with its state and other cells show their text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LidorSystems.IntegralUI
{
    public enum FadingSpeed { Fast }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    /// <summary>
    /// Empty in this stub, whereas IntegralUI's ObjectEventArgs carries the affected item in its
    /// Object property, so AfterSelect handlers here get no node.
    /// </summary>
    public class ObjectEventArgs : EventArgs
    {
    }
}

namespace LidorSystems.IntegralUI.Lists
{
    public enum DropMarkerType { None }
    public enum ScrollStep { Pixel }
    public enum ColumnContentType { Control }
    public enum ContentControlVisibility { OnFocusAndSelection, OnSelection }

    public class TreeListViewColumnStyle
    {
        public ContentAlignment HeaderTextAlign { get; set; } = ContentAlignment.MiddleLeft;
        public HorizontalAlignment ContentAlign { get; set; } = HorizontalAlignment.Left;
    }

    public class TreeListViewColumn
    {
        public string HeaderText { get; set; } = "";
        public string FooterText { get; set; } = "";
        public RectangleF HeaderRect { get; set; }
        public RectangleF FooterRect { get; set; }
        public int Width { get; set; } = 100;
        public bool StyleFromParent { get; set; } = true;
        public ColumnContentType ContentType { get; set; }
        public ContentControlVisibility ContentControlVisibility { get; set; }
        public TreeListViewColumnStyle FormatStyle { get; } = new TreeListViewColumnStyle();
    }

    public class TreeListViewSubItem
    {
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public string Name { get; set; } = "";
        public Control Control { get; set; }
    }

    public class TreeListViewNode
    {
        internal TreeListView View;
        internal TreeListViewNode ParentNode;
        internal bool Expanded;
        internal int Row = -1;

        public TreeListViewNode()
        {
            Nodes = new TreeListViewNodeCollection(null, this);
        }

        public string Name { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public int SelectedImageIndex { get; set; } = -1;
        public List<TreeListViewSubItem> SubItems { get; } = new List<TreeListViewSubItem>();
        public TreeListViewNodeCollection Nodes { get; }

        internal TreeListView TreeListView => View ?? ParentNode?.TreeListView;
        internal int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
    }

    public class TreeListViewNodeCollection : Collection<TreeListViewNode>
    {
        readonly TreeListView view;
        readonly TreeListViewNode owner;

        internal TreeListViewNodeCollection(TreeListView view, TreeListViewNode owner)
        {
            this.view = view;
            this.owner = owner;
        }

        protected override void InsertItem(int index, TreeListViewNode item)
        {
            item.View = view;
            item.ParentNode = owner;
            base.InsertItem(index, item);
            (view ?? owner.TreeListView)?.Relayout();
        }

        /// <summary>
        /// Only insert and clear trigger Relayout here. Removing or replacing a single node leaves
        /// the shown rows and hosted controls unchanged until the next relayout, whereas the
        /// IntegralUI control updates its view when a node is removed.
        /// </summary>
        protected override void ClearItems()
        {
            base.ClearItems();
            (view ?? owner.TreeListView)?.Relayout();
        }
    }

    public class TreeListViewColumnCollection : Collection<TreeListViewColumn>
    {
        readonly TreeListView view;

        internal TreeListViewColumnCollection(TreeListView view)
        {
            this.view = view;
        }

        public void AddRange(TreeListViewColumn[] columns)
        {
            foreach (TreeListViewColumn c in columns) Items.Add(c);
            view.Relayout();
        }

        protected override void InsertItem(int index, TreeListViewColumn item)
        {
            base.InsertItem(index, item);
            view.Relayout();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            view.Relayout();
        }
    }

    public class TreeListView : Control, ISupportInitialize
    {
        const int Indent = 16;
        readonly Panel header = new Panel();
        readonly List<TreeListViewNode> rows = new List<TreeListViewNode>();
        readonly Dictionary<Control, TreeListViewNode> hosted = new Dictionary<Control, TreeListViewNode>();
        TreeListViewNode current;
        bool initializing;

        public event ObjectEventHandler AfterSelect;

        public TreeListView()
        {
            Columns = new TreeListViewColumnCollection(this);
            Nodes = new TreeListViewNodeCollection(this, null);
            ContentPanel = new RowPanel { Dock = DockStyle.Fill, AutoScroll = true };
            ContentPanel.Paint += PaintRows;
            ContentPanel.MouseDown += RowMouseDown;
            ContentPanel.Scroll += (s, e) => header.Invalidate();
            header.Dock = DockStyle.Top;
            header.Paint += PaintHeader;
            Controls.Add(ContentPanel);
            Controls.Add(header);
        }

        public TreeListViewColumnCollection Columns { get; }
        public TreeListViewNodeCollection Nodes { get; }
        public Panel ContentPanel { get; }
        public ImageList ImageList { get; set; }
        public TreeListViewColumn ExpandingColumn { get; set; }
        public int ColumnSpacing { get; set; }
        public int NodeSpacing { get; set; }
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
        /// <summary>
        /// AllowSubItemFocus, DragDropReorder, DropMarkerType, FadingSpeed, Footer,
        /// ScrollBarUseTheme and ScrollStep are only stored and read by nothing in this stub. So no
        /// footer row is drawn and nodes cannot be reordered by dragging, as the IntegralUI control
        /// allows when these are set.
        /// </summary>
        public bool AllowSubItemFocus { get; set; }
        public bool DragDropReorder { get; set; }
        public DropMarkerType DropMarkerType { get; set; }
        public FadingSpeed FadingSpeed { get; set; }
        public bool Footer { get; set; }
        public bool ScrollBarUseTheme { get; set; }
        public ScrollStep ScrollStep { get; set; }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Relayout();
        }

        public void ExpandAll()
        {
            SetExpanded(Nodes, true);
        }

        public void CollapseAll()
        {
            SetExpanded(Nodes, false);
        }

        void SetExpanded(TreeListViewNodeCollection nodes, bool expanded)
        {
            foreach (TreeListViewNode n in nodes)
            {
                n.Expanded = expanded;
                SetExpanded(n.Nodes, expanded);
            }
            Relayout();
        }

        /// <summary>Shows the hosted controls of the current row and hides the others.</summary>
        public void UpdateControlVisibility()
        {
            foreach (KeyValuePair<Control, TreeListViewNode> h in hosted)
                h.Key.Visible = h.Value.Row >= 0 && h.Value == current;
            ContentPanel.Invalidate();
        }

        int RowHeight => Math.Max(22, Math.Max(Font.Height + 6, ImageList == null ? 0 : ImageList.ImageSize.Height + 4));
        int Pitch => RowHeight + NodeSpacing;

        int ColumnLeft(int index)
        {
            int x = 0;
            for (int i = 0; i < index; i++) x += Columns[i].Width + ColumnSpacing;
            return x;
        }

        int TreeColumn => Math.Max(0, Columns.IndexOf(ExpandingColumn));

        /// <summary>Lists the shown rows, hosts every sub-item's control in the panel and places it in its cell.</summary>
        internal void Relayout()
        {
            if (initializing) return;
            rows.Clear();
            AddRows(Nodes);
            Dictionary<Control, TreeListViewNode> wanted = new Dictionary<Control, TreeListViewNode>();
            CollectControls(Nodes, wanted);
            ContentPanel.SuspendLayout();
            foreach (Control c in hosted.Keys)
                if (!wanted.ContainsKey(c)) ContentPanel.Controls.Remove(c);
            hosted.Clear();
            Point scroll = ContentPanel.AutoScrollPosition;
            foreach (KeyValuePair<Control, TreeListViewNode> w in wanted)
            {
                hosted.Add(w.Key, w.Value);
                if (w.Key.Parent != ContentPanel) ContentPanel.Controls.Add(w.Key);
                if (w.Value.Row < 0) continue;
                int col = w.Value.SubItems.FindIndex(s => s.Control == w.Key);
                if (col >= Columns.Count) continue;
                Rectangle cell = CellBounds(w.Value, col);
                int width = Math.Min(w.Key.Width, cell.Width - 2);
                HorizontalAlignment align = Columns[col].FormatStyle.ContentAlign;
                int x = align == HorizontalAlignment.Center ? cell.X + (cell.Width - width) / 2
                    : align == HorizontalAlignment.Right ? cell.Right - width - 1 : cell.X + 1;
                w.Key.SetBounds(x + scroll.X, cell.Y + (cell.Height - w.Key.Height) / 2 + scroll.Y, width, w.Key.Height);
            }
            ContentPanel.AutoScrollMinSize = new Size(ColumnLeft(Columns.Count), rows.Count * Pitch);
            ContentPanel.ResumeLayout();
            header.Height = RowHeight;
            header.Invalidate();
            UpdateControlVisibility();
        }

        void AddRows(TreeListViewNodeCollection nodes)
        {
            foreach (TreeListViewNode n in nodes)
            {
                n.Row = rows.Count;
                rows.Add(n);
                if (n.Expanded) AddRows(n.Nodes); else HideRows(n.Nodes);
            }
        }

        static void HideRows(TreeListViewNodeCollection nodes)
        {
            foreach (TreeListViewNode n in nodes)
            {
                n.Row = -1;
                HideRows(n.Nodes);
            }
        }

        static void CollectControls(TreeListViewNodeCollection nodes, Dictionary<Control, TreeListViewNode> into)
        {
            foreach (TreeListViewNode n in nodes)
            {
                foreach (TreeListViewSubItem s in n.SubItems)
                    if (s.Control != null) into[s.Control] = n;
                CollectControls(n.Nodes, into);
            }
        }

        /// <summary>A cell in panel coordinates without scrolling; the tree column's cell starts after indent, box and image.</summary>
        Rectangle CellBounds(TreeListViewNode n, int col)
        {
            int x = ColumnLeft(col), w = Columns[col].Width;
            if (col == TreeColumn)
            {
                int lead = n.Level * Indent + Indent + (ImageList == null ? 0 : ImageList.ImageSize.Width + 2);
                x += lead;
                w -= lead;
            }
            return new Rectangle(x, n.Row * Pitch, Math.Max(0, w), RowHeight);
        }

        static TextFormatFlags Flags(HorizontalAlignment a)
        {
            return TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (a == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : a == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
        }

        void PaintHeader(object sender, PaintEventArgs e)
        {
            int sx = ContentPanel.AutoScrollPosition.X;
            for (int i = 0; i < Columns.Count; i++)
            {
                Rectangle r = new Rectangle(ColumnLeft(i) + sx, 0, Columns[i].Width, header.Height);
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                int a = (int)Columns[i].FormatStyle.HeaderTextAlign;
                HorizontalAlignment h = (a & 0x222) != 0 ? HorizontalAlignment.Center : (a & 0x444) != 0 ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                r.Inflate(-3, 0);
                TextRenderer.DrawText(e.Graphics, Columns[i].HeaderText, Font, r, ForeColor, Flags(h));
            }
        }

        void PaintRows(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TranslateTransform(ContentPanel.AutoScrollPosition.X, ContentPanel.AutoScrollPosition.Y);
            foreach (TreeListViewNode n in rows)
            {
                int y = n.Row * Pitch;
                if (n == current && SelectionMode != SelectionMode.None)
                    g.FillRectangle(SystemBrushes.Highlight, 0, y, ColumnLeft(Columns.Count), RowHeight);
                Color fore = n == current && SelectionMode != SelectionMode.None ? SystemColors.HighlightText : ForeColor;
                for (int col = 0; col < Columns.Count; col++)
                {
                    Rectangle cell = CellBounds(n, col);
                    if (col == TreeColumn)
                    {
                        int bx = cell.X - Indent - (ImageList == null ? 0 : ImageList.ImageSize.Width + 2);
                        if (n.Nodes.Count > 0)
                        {
                            Rectangle box = new Rectangle(bx + 3, y + RowHeight / 2 - 4, 8, 8);
                            g.DrawRectangle(SystemPens.ControlDark, box);
                            g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                            if (!n.Expanded) g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
                        }
                        int img = n == current ? n.SelectedImageIndex : n.ImageIndex;
                        if (ImageList != null && img >= 0 && img < ImageList.Images.Count)
                            g.DrawImage(ImageList.Images[img], bx + Indent, y + (RowHeight - ImageList.ImageSize.Height) / 2);
                    }
                    if (col >= n.SubItems.Count) continue;
                    TreeListViewSubItem s = n.SubItems[col];
                    if (s.Control != null && s.Control.Visible) continue;
                    if (s.Control is CheckBox chk)
                    {
                        Rectangle glyph = new Rectangle(cell.X + (cell.Width - 13) / 2, y + (RowHeight - 13) / 2, 13, 13);
                        ControlPaint.DrawCheckBox(g, glyph, chk.Checked ? ButtonState.Checked : ButtonState.Normal);
                    }
                    else
                    {
                        TextRenderer.DrawText(g, s.Text, Font, cell, fore, Flags(col == TreeColumn ? HorizontalAlignment.Left : Columns[col].FormatStyle.ContentAlign));
                    }
                }
            }
        }

        /// <summary>A click makes its row the current one; a click on the +/- box opens or closes the row.</summary>
        void RowMouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X - ContentPanel.AutoScrollPosition.X, e.Y - ContentPanel.AutoScrollPosition.Y);
            int row = p.Y / Pitch;
            if (row >= rows.Count) return;
            TreeListViewNode n = rows[row];
            int box = ColumnLeft(TreeColumn) + n.Level * Indent;
            if (n.Nodes.Count > 0 && p.X >= box && p.X < box + Indent)
            {
                n.Expanded = !n.Expanded;
                Relayout();
            }
            if (n == current) return;
            current = n;
            UpdateControlVisibility();
            AfterSelect?.Invoke(this, new ObjectEventArgs());
        }

        /// <summary>The rows' panel: may be transparent, paints double-buffered.</summary>
        class RowPanel : Panel
        {
            public RowPanel()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            }
        }
    }
}
