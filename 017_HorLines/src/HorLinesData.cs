namespace HorLines
{
    /// <summary>
    /// The settings of a horizontal line paragraph: how the line is drawn and the space around it.
    /// </summary>
    public class HorLinesData
    {
        /// <summary>CSS border style of the line: solid, dashed, dotted or double</summary>
        public string Style { get { return _style; } set { _style = value; } }

        /// <summary>Colour of the line as CSS hex</summary>
        public string Color { get { return _color; } set { _color = value; } }

        /// <summary>Thickness of the line in px</summary>
        public int Size { get { return _size; } set { _size = value; } }

        /// <summary>Width of the line in percent of the paragraph</summary>
        public int Width { get { return _width; } set { _width = value; } }

        /// <summary>Space above the line in px</summary>
        public int MarginTop { get { return _margintop; } set { _margintop = value; } }

        /// <summary>Space below the line in px</summary>
        public int MarginBottom { get { return _marginbottom; } set { _marginbottom = value; } }

        private string _style = "solid";
        private string _color = "#cccccc";
        private int _size = 1;
        private int _width = 100;
        private int _margintop = 10;
        private int _marginbottom = 10;
    }
}
