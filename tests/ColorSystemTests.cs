/*
 * Checks the ColorSystem conversions between RGB channels on a 0 to 255 scale and HSV, where hue
 * is in degrees and saturation and value are fractions of 1. Fixed cases pin exact outputs. A
 * sweep of hues over two turns either way checks that channels stay in range and that hsv2rgb
 * followed by rgb2hsv gives the inputs back.
 */
using System.Collections.Generic;
using System.Drawing;
using ColorPicker;
using Xunit;

namespace ColorPicker.Tests
{
    public class ColorSystemTests
    {
        [Fact]
        public void Rgb2hsvGivesDegreesAndFractions()
        {
            // Value is the largest channel over 255, so 204/255 = 0.8. Saturation is the spread
            // over the largest, so (204 − 51)/204 = 0.75.
            Assert.Equal(new List<double> { 220, 0.75, 0.8 }, ColorSystem.rgb2hsv(51, 102, 204));
            // Grey and black have no hue and no saturation.
            Assert.Equal(new List<double> { 0, 0, 128 / 255.0 }, ColorSystem.rgb2hsv(128, 128, 128));
            Assert.Equal(new List<double> { 0, 0, 0 }, ColorSystem.color2hsv(Color.Black));
            // A hue just below red stays under 360.
            Assert.Equal(360.0 - 60.0 / 255.0, ColorSystem.rgb2hsv(255, 0, 1)[0], 9);
        }

        [Fact]
        public void Hsv2rgbWrapsHueAndStaysInRange()
        {
            // Channels come back as unrounded doubles. V 0.5 gives 127.5, the smallest channel is
            // 127.5 × (1 − 0.5) = 63.75, and hue 30 lies halfway up to 60, giving 63.75 + 63.75 ×
            // 0.5 = 95.625.
            Assert.Equal(new List<double> { 127.5, 95.625, 63.75 }, ColorSystem.hsv2rgb(30, 0.5, 0.5));
            Assert.Equal(ColorSystem.hsv2rgb(330, 1, 1), ColorSystem.hsv2rgb(-30, 1, 1));
            Assert.Equal(new List<double> { 255, 0, 0 }, ColorSystem.hsv2rgb(360, 1, 1));
            // The Color drops the fractions of the doubles above: 127.5 becomes 127, not 128.
            Assert.Equal(Color.FromArgb(127, 95, 63), ColorSystem.hsbColor(30, 0.5, 0.5));
            for (double h = -720; h <= 720; h += 7.5)
            {
                foreach (double c in ColorSystem.hsv2rgb(h, 1, 1))
                {
                    Assert.InRange(c, 0, 255);
                }
                List<double> rgb = ColorSystem.hsv2rgb(h, 0.6, 0.9);
                List<double> hsv = ColorSystem.rgb2hsv(rgb[0], rgb[1], rgb[2]);
                // C# % keeps the sign of the dividend, so adding 360 and taking % again maps −30
                // to 330 and 720 to 0.
                Assert.Equal(((h % 360) + 360) % 360, hsv[0], 9);
                Assert.Equal(0.6, hsv[1], 9);
                Assert.Equal(0.9, hsv[2], 9);
            }
        }
    }
}
