/*
 * Holds plain settable table-row data: an integer Td that starts at 2 and a list of CellData, each
 * with an integer Align and a float Width that start at zero.
 */
using System.Collections.Generic;

namespace TableDialogs
{
    public class TrData
    {
        public int Td
        {
            get { return _td; }
            set { _td = value; }
        }

        public List<CellData> Cells
        {
            get { return _cells; }
            set { _cells = value; }
        }

        private int _td = 2;
        /// <summary>
        /// Starts as an empty list, so Cells is non-null unless a caller assigns null.
        /// </summary>
        private List<CellData> _cells = new List<CellData>();
    }

    public class CellData
    {
        public int Align
        {
            get { return _align; }
            set { _align = value; }
        }

        public float Width
        {
            get
            {
                return _width;
            }

            set
            {
                _width = value;
            }
        }

        private int _align = 0;
        private float _width = 0;
    }
}
