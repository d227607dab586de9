/*
 * Lets the user reorder the selected items of the list by dragging them within it. OnItemDrag
 * starts a drag that carries the list itself and keeps DragActive true until DoDragDrop returns,
 * so the other drag handlers act only on drags that began in this list. OnDragOver turns the
 * pointer's Y into an insert index and draws a marker there through ShowLine. OnDragDrop hands the
 * selected items and that index to StringArray.MoveTo, and _line holds the marked index so that
 * ShowLine redraws only when the index changes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SentraComponents;

namespace DragNDrop
{
    /// <summary>
    /// A ListView whose selected items can be dragged to another place in the same list (AllowReorder); while
    /// they are dragged (DragActive) a line in LineColor marks where they will be put.
    /// </summary>
    public class DragAndDropListView : ListView
    {
        /// <summary>
        /// Index the marker is drawn at, or -1 when none is drawn.
        /// </summary>
        int _line = -1;

        public DragAndDropListView()
        {
            AllowReorder = true;
            LineColor = Color.Red;
        }

        public bool AllowReorder { get; set; }
        public bool DragActive { get; set; }
        public Color LineColor { get; set; }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!AllowReorder) return;
            DragActive = true;
            // DoDragDrop does not return until the drop or cancel, so the flag and the marker
            // clean-up below run after the whole drag.
            DoDragDrop(this, DragDropEffects.Move);
            DragActive = false;
            ShowLine(-1);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (DragActive) e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!DragActive) return;
            e.Effect = DragDropEffects.Move;
            // Screen coordinates are turned into client ones before the index is computed.
            ShowLine(InsertIndex(PointToClient(new Point(e.X, e.Y)).Y));
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            ShowLine(-1);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (!DragActive) return;
            int index = InsertIndex(PointToClient(new Point(e.X, e.Y)).Y);
            ShowLine(-1);
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in SelectedItems) items.Add(item);
            StringArray.MoveTo(this, items, index);
        }

        // The index the dragged items go before: that of the first item whose middle lies below y.
        int InsertIndex(int y)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Rectangle b = Items[i].Bounds;
                // For example, with items 20 px high starting at Top 0, y = 25 lies above item 1's
                // middle at 30, so the index is 1.
                if (y < b.Top + b.Height / 2) return i;
            }
            return Items.Count;
        }

        void ShowLine(int index)
        {
            // Skipping an unchanged index avoids a full repaint on every DragOver event.
            if (index == _line) return;
            _line = index;
            // Invalidate followed by Update repaints at once and erases the old line. The marker
            // is drawn straight onto the control and is not kept, so any later repaint removes it
            // too.
            Invalidate();
            Update();
            if (index < 0 || Items.Count == 0) return;
            // An index equal to Count draws the line under the last item rather than above a
            // missing one.
            int y = index < Items.Count ? Items[index].Bounds.Top : Items[Items.Count - 1].Bounds.Bottom;
            using (Graphics g = CreateGraphics())
            using (Pen pen = new Pen(LineColor, 2))
                g.DrawLine(pen, 0, y, ClientSize.Width, y);
        }
    }
}
