/*
 * Holds a colour as hue, saturation and luminance, whose setters wrap or clamp every value.
 * FromRGB converts bytes into this form, and RGB converts back by calling Channel once per
 * component. Alpha is not carried, so RGB always returns an opaque colour.
 */
using System;
using System.Drawing;

namespace Imaging.SDK.ColorTools
{
    /// <summary>
    /// A colour as hue (degrees, kept within 0..360), saturation and luminance (both kept
    /// within 0..1).
    /// </summary>
    public class HSL
    {
        private float _hue = 0;
        private float _saturation = 0;
        private float _luminance = 0;

        public float Hue
        {
            get { return _hue; }
            // % keeps the dividend's sign, so -30 stays -30 before 360 is added to give 330; 360
            // becomes 0.
            set { _hue = value % 360f; if (_hue < 0) _hue += 360f; }
        }

        public float Saturation
        {
            get { return _saturation; }
            set { _saturation = Math.Max(0f, Math.Min(1f, value)); }
        }

        public float Luminance
        {
            get { return _luminance; }
            set { _luminance = Math.Max(0f, Math.Min(1f, value)); }
        }

        public static HSL FromRGB(byte Red, byte Green, byte Blue)
        {
            float r = Red / 255f, g = Green / 255f, b = Blue / 255f;
            float max = Math.Max(r, Math.Max(g, b));
            float min = Math.Min(r, Math.Min(g, b));
            float d = max - min;
            HSL hsl = new HSL();
            hsl.Luminance = (max + min) / 2f;
            // Grey, where max equals min, keeps hue and saturation at 0 and avoids dividing by
            // zero below.
            if (d == 0) return hsl;
            hsl.Saturation = hsl._luminance <= 0.5f ? d / (max + min) : d / (2f - max - min);
            float h;
            // Picks the hue sector, in sixths of the circle, from the largest channel: pure blue
            // gives 4 * 60 = 240, and magenta gives -1 * 60, which the Hue setter wraps to 300.
            if (max == r) h = (g - b) / d;
            else if (max == g) h = 2f + (b - r) / d;
            else h = 4f + (r - g) / d;
            hsl.Hue = h * 60f;
            return hsl;
        }

        public Color RGB
        {
            get
            {
                if (_saturation == 0)
                {
                    int v = (int)Math.Round(_luminance * 255f);
                    return Color.FromArgb(v, v, v);
                }
                // q and p are the highest and lowest channel values; red, green and blue sample
                // the hue shifted by +1/3, 0 and -1/3.
                float q = _luminance < 0.5f ? _luminance * (1f + _saturation) : _luminance + _saturation - _luminance * _saturation;
                float p = 2f * _luminance - q;
                float h = _hue / 360f;
                return Color.FromArgb(Channel(p, q, h + 1f / 3f), Channel(p, q, h), Channel(p, q, h - 1f / 3f));
            }
        }

        private static int Channel(float p, float q, float t)
        {
            // Wraps t back into 0..1, then the ramp rises from p, holds at q, falls and holds at
            // p.
            if (t < 0) t += 1f;
            if (t > 1) t -= 1f;
            float v;
            if (t < 1f / 6f) v = p + (q - p) * 6f * t;
            else if (t < 0.5f) v = q;
            else if (t < 2f / 3f) v = p + (q - p) * (2f / 3f - t) * 6f;
            else v = p;
            return Math.Max(0, Math.Min(255, (int)Math.Round(v * 255f)));
        }
    }
}
