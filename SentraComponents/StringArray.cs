using System.Collections.Generic;
using System.Windows.Forms;

namespace SentraComponents
{
    /// <summary>Moves items within their list view.</summary>
    public static class StringArray
    {
        public enum Direction { Top, Up, Down, Bottom }

        /// <summary>
        /// Moves the items to the top or the bottom, or one place up or down. They keep their order and stay
        /// selected; an item at the edge, or held there by the moved items before it, stays where it is.
        /// </summary>
        public static void MoveListViewItems(ListView list, List<ListViewItem> items, Direction direction)
        {
            if (direction == Direction.Top) { MoveTo(list, items, 0); return; }
            if (direction == Direction.Bottom) { MoveTo(list, items, list.Items.Count); return; }
            int step = direction == Direction.Up ? -1 : 1;
            List<ListViewItem> sorted = new List<ListViewItem>(items);
            sorted.Sort((a, b) => step * b.Index.CompareTo(a.Index));
            int edge = step < 0 ? 0 : list.Items.Count - 1;
            list.BeginUpdate();
            foreach (ListViewItem item in sorted)
            {
                int i = item.Index;
                if (i == edge) { edge -= step; continue; }
                list.Items.RemoveAt(i);
                list.Items.Insert(i + step, item);
                item.Selected = true;
            }
            list.EndUpdate();
        }

        /// <summary>Puts the items, in their present order, before the item now at index (Count: at the end).</summary>
        internal static void MoveTo(ListView list, List<ListViewItem> items, int index)
        {
            List<ListViewItem> sorted = new List<ListViewItem>(items);
            sorted.Sort((a, b) => a.Index.CompareTo(b.Index));
            foreach (ListViewItem item in sorted)
                if (item.Index < index) index--;
            list.BeginUpdate();
            foreach (ListViewItem item in sorted) list.Items.Remove(item);
            foreach (ListViewItem item in sorted)
            {
                list.Items.Insert(index++, item);
                item.Selected = true;
            }
            list.EndUpdate();
        }
    }
}
