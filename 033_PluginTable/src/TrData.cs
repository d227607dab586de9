/*
 * Describes a table row as a Td count, which defaults to 2, plus a list of CellData.
 */
using System.Collections.Generic;

namespace Plugin.Table
{
    public class TrData
    {
        private int _td = 2;
        private List<CellData> _cells = new List<CellData>();

        public int Td
        {
            get { return _td; }
            set {
                _td = value; 
            }
        }

        public List<CellData> Cells
        {
            get { return _cells; }
            // Td and Cells.Count are set independently, and nothing here keeps them equal.
            set { _cells = value; }
        }
    }
}
