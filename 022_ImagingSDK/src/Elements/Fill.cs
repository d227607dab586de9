/*
 * Stores a fill's mode and colour, defaulting to Color mode and black, and can hand out a copy
 * through Clone.
 */
using Imaging.SDK.Elements;
using System.Drawing;
namespace Imaging.SDK.Elements
{
    public class Fill
    {
        #region "Private variables"
        private FillModes _fillmode = FillModes.Color;
        private Color _color = Color.Black;
        #endregion
        #region "Methods"
        public Fill()
        {
        }
        public Fill Clone()
        {
            // The copy is shallow, but Color is a struct, so changing the copy's colour leaves
            // this instance unchanged.
            return (Fill)base.MemberwiseClone();
        }
        public Fill(Color Color)
        {
            // Mode is set to Color so the given colour is used.
            _color = Color;
            _fillmode = FillModes.Color;
        }
        #endregion
        #region "Properties"
        public FillModes FillMode
        {
            get { return _fillmode; }
            set { _fillmode = value; }
        }
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        #endregion
    }
}
