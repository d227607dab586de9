/*
 * Holds one cell's layout settings: an integer alignment and a float width, both zero until set
 * and stored without any range check.
 */
namespace Plugin.Table
{
    public class CellData
    {
        private int _align = 0;
        private float _width = 0;

        public int Align
        {
            get { return _align; }
            set { _align = value; }
        }

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }
    }
}
