namespace Imaging.SDK
{
    /// <summary>
    /// Frame presets of the crop controls: a fixed ratio, a free frame or a fixed size.
    /// </summary>
    public enum CropModes
    {
        Cinema,
        Landscape169,
        Landscape43,
        Portrait34,
        Quadrat,
        Landscape31,
        Landscape32,
        Portrait23,
        Portrait13,
        FullFree,
        Fixed
    }

    /// <summary>
    /// How a Fill paints: with its one colour.
    /// </summary>
    public enum FillModes
    {
        Color
    }

    /// <summary>
    /// Fill of a TextElement: its font colour, a gradient, or none (outline only).
    /// </summary>
    public enum TextFillModes
    {
        Color,
        Gradient,
        Transparent
    }

    /// <summary>
    /// Flip upside down (GDI+ FlipY).
    /// </summary>
    public enum FlipTypes
    {
        Vertical
    }

    /// <summary>
    /// Which fully transparent rows and columns _RemoveTransparent trims.
    /// </summary>
    public enum RemoveTypes
    {
        All,
        Bottom
    }

    /// <summary>
    /// Direction of a generated mask gradient.
    /// </summary>
    public enum Directions
    {
        Vertical
    }

    /// <summary>
    /// How Resize keeps the aspect ratio: fit into Width x Height, take Height, or take Width.
    /// </summary>
    public enum AspectRatio
    {
        Fit,
        HeightBased,
        CurrentAspectNoChange
    }

    /// <summary>
    /// Rotation by a free angle in degrees.
    /// </summary>
    public enum RotateTypes
    {
        Manual
    }

    /// <summary>
    /// The side a perspective view turns to.
    /// </summary>
    public enum ParspectiveOrientations
    {
        Left,
        Right
    }
}

namespace Imaging.SDK.Actions
{
    /// <summary>
    /// The corners a border rounds: all four.
    /// </summary>
    public enum RectangleEdgeFilter
    {
        All
    }
}
