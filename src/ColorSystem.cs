using System;
using System.Drawing;
using System.Collections.Generic;

namespace ColorPicker
{
    /// <summary>
    /// Conversions between RGB (0 to 255 a channel) and HSB: hue in degrees, saturation and
    /// brightness from 0 to 1.
    /// </summary>
    public static class ColorSystem
    {
        public static List<double> color2hsv(Color color)
        {
            return rgb2hsv(color.R, color.G, color.B);
        }

        /// <summary>
        /// Returns [h, s, v] with 0 &lt;= h &lt; 360; grey and black give h 0 and s 0.
        /// </summary>
        public static List<double> rgb2hsv(double r, double g, double b)
        {
            double max = Math.Max(r, Math.Max(g, b));
            double min = Math.Min(r, Math.Min(g, b));
            double d = max - min;
            double h = 0.0;
            if (d > 0)
            {
                if (max == r)
                    h = 60.0 * ((g - b) / d);
                else if (max == g)
                    h = 60.0 * ((b - r) / d + 2.0);
                else
                    h = 60.0 * ((r - g) / d + 4.0);
                if (h < 0) h += 360.0;
            }
            double s = max > 0 ? d / max : 0.0;
            return new List<double> { h, s, max / 255.0 };
        }

        /// <summary>
        /// Returns [r, g, b] from 0 to 255, unrounded. Any hue is taken: -30 is 330 and 360 is 0.
        /// </summary>
        public static List<double> hsv2rgb(double h, double s, double v)
        {
            h = h % 360.0;
            if (h < 0) h += 360.0;
            int sector = (int)Math.Floor(h / 60.0) % 6;
            double f = h / 60.0 - Math.Floor(h / 60.0);
            double max = v * 255.0;
            double p = max * (1.0 - s);
            double q = max * (1.0 - s * f);
            double t = max * (1.0 - s * (1.0 - f));
            switch (sector)
            {
                case 0: return new List<double> { max, t, p };
                case 1: return new List<double> { q, max, p };
                case 2: return new List<double> { p, max, t };
                case 3: return new List<double> { p, q, max };
                case 4: return new List<double> { t, p, max };
                default: return new List<double> { max, p, q };
            }
        }

        public static Color hsbColor(double h, double s, double v)
        {
            List<double> rgb = hsv2rgb(h, s, v);
            return Color.FromArgb((int)rgb[0], (int)rgb[1], (int)rgb[2]);
        }
    }
}
