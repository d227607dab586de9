namespace FX_Libary.Objects
{
    // Parameter objects of the FxLib methods, with the fields those methods read. Colours are
    // HTML colour strings (names such as "red" or "#FF0000"); sizes are in pixels unless noted.

    /// <summary>
    /// Calendar badge: the date texts, background and text colour (Bgc is a sheet name for the
    /// sheet calendar: red, blue, gold, green, lime or black), a square shape, the corner radius
    /// and how many pixels the badge grows.
    /// </summary>
    public class CalSimple
    {
        public string Bgc;
        public string Foc;
        public string Day;
        public string Mon;
        public string Year;
        public bool Quadrat;
        public int Roundness;
        public int Stretch;
    }

    /// <summary>
    /// Rounded border: colour, corner radius and frame width.
    /// </summary>
    public class CalRound
    {
        public string Color;
        public int Roundness;
        public int Width;
    }

    /// <summary>
    /// Polaroid frame: card colour, frame line colour, extra bottom margin, corner radius and the
    /// margin around the picture.
    /// </summary>
    public class CalDecoPolaroid
    {
        public string BackGround;
        public string Border;
        public int BoWidth;
        public int Roundness;
        public int Width;
    }

    /// <summary>
    /// Glass table reflection: its height in percent of the picture and its opacity (0..100).
    /// </summary>
    public class CalDecoGlastable
    {
        public int Size;
        public int Opacity;
    }

    /// <summary>
    /// Glow: colour, opacity (0..100) and softness.
    /// </summary>
    public class CalDecoGlow
    {
        public string Color;
        public int Opacity;
        public int Size;
    }

    /// <summary>
    /// Perspective view turned to the left by Angel degrees.
    /// </summary>
    public class CalViewLeft
    {
        public int Angel;
    }

    /// <summary>
    /// Perspective view turned to the right by Angel degrees.
    /// </summary>
    public class CalViewRight
    {
        public int Angel;
    }

    /// <summary>
    /// Perspective reflection: direction in degrees, opacity (0..100) and length in percent of
    /// the picture's height.
    /// </summary>
    public class CalPerspetiveReflection
    {
        public int Angel;
        public int Opacity;
        public int Size;
    }

    /// <summary>
    /// Background colour of a decoration.
    /// </summary>
    public class DecoImage
    {
        public string Bgc;
    }

    /// <summary>
    /// Drop shadow: distance, opacity (0..100), softness (times 5 for the blur), direction in
    /// degrees and colour.
    /// </summary>
    public class CalDecoShadow
    {
        public int Size;
        public int Opacity;
        public int Softness;
        public int Angel;
        public string Color;
    }

    /// <summary>
    /// Spotlight: brightness of the picture and of the spot in percent, and the spot's offset
    /// from the centre (the same on both axes).
    /// </summary>
    public class CalSpotLight
    {
        public int B1;
        public int B2;
        public int Offset;
    }

    /// <summary>
    /// Scale factor in percent.
    /// </summary>
    public class CalScale
    {
        public int Size;
    }
}
