using System.Drawing;

namespace Imaging.SDK.Actions
{
    public class Border
    {
        /// <summary>
        /// Clone relies on MemberwiseClone; the int and Color fields are value types, so a clone's
        /// radius, width and colour can change without affecting the source.
        /// </summary>
        private int _radius = 0;
        /// <summary>
        /// These defaults apply when a property is never set: radius 0, width 5, Gainsboro, all
        /// edges.
        /// </summary>
        private int _width = 5;
        private Color _color = Color.Gainsboro;
        private RectangleEdgeFilter _edges = RectangleEdgeFilter.All;

        /// <summary>
        /// Gets or sets the radius
        /// </summary>
        public int Radius { get { return _radius; } set { _radius = value; } }
        /// <summary>
        /// Gets or sets the size of the border
        /// </summary>
        public int Width { get { return _width; } set { _width = value; } }
        /// <summary>
        /// Gets or sets the border color
        /// </summary>
        public Color Color { get { return _color; } set { _color = value; } }
        /// <summary>
        /// Gets or sets the border edges
        /// </summary>
        public RectangleEdgeFilter Edges { get { return _edges; } set { _edges = value; } }

        /// <summary>
        /// Returns a clone of this object
        /// </summary>
        public Border Clone()
        { return (Border)MemberwiseClone(); }
        /// <summary>
        /// Executes the action using the configured options
        /// </summary>
        /// <param name="Image">Image to execute action on</param>
        /// <returns>The processed image</returns>
        public Bitmap DoAction(Bitmap Image)
        {
            // Field values are read on each call, so a property change affects the next DoAction.
            return LL._Border.Border(Image, _radius, _width, _color, false, _edges);
        }
    }
}
