/*
 * Compares two ListViewItems by the text of one column, ignoring case, and returns that result as
 * is, negated, or zero depending on the sort order. Callers set SortColumn and Order on one
 * instance, which then serves as an IComparer. The defaults are column 0 and SortOrder.None.
 */
namespace PluginHandler {
    public class ListViewColumnSorter : System.Collections.IComparer
    {
        private int ColumnToSort;

        private System.Windows.Forms.SortOrder OrderOfSort;

        private System.Collections.CaseInsensitiveComparer ObjectCompare;

		
        public ListViewColumnSorter()
        {
            ColumnToSort = 0;

            OrderOfSort = System.Windows.Forms.SortOrder.None;

            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

		
		public int Compare(object x, object y) 
		{

			int compareResult;

			System.Windows.Forms.ListViewItem listviewX , listviewY;

			listviewX = (System.Windows.Forms.ListViewItem) x; 
			listviewY = (System.Windows.Forms.ListViewItem) y; 
			
			// Both items must have a sub-item at ColumnToSort; index 0 is the item's own text.
			compareResult = ObjectCompare.Compare (listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
		
			if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
			{
				// Jeśli sortujemy rosnąco to zwracamy co jest rezultatem porównania
				return compareResult;
			}
			else if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
			{
				//w przeciwnym wypadku zwracamy wynik odwrotnie wskazujący
				return (-compareResult);
			}
			else
			{
				// With SortOrder.None every pair compares equal, so a sort has nothing to order
				// by.
				return 0;
			}
		}
		
        
        public int SortColumn  {
            set   {
                ColumnToSort = value;
            }
            get  {
                return ColumnToSort;
            }
        }
        
        public System.Windows.Forms.SortOrder Order   {
            set  {
                OrderOfSort = value;
            }
            get  {
                return OrderOfSort;
            }
        }
        
    }
}
