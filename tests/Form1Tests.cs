/*
 * Exercises the main picker window end to end. Each test gets its own Form1, sets control values
 * or calls event handlers by name through reflection, and checks the numeric fields, hex text,
 * painted bitmaps, marker positions and clipboard that follow. Pointer handlers take their
 * position from the real screen cursor, so tests that pick first place the cursor over a shown
 * form. Together the tests pin the square's axes in each mode, the slider's hue scale, the
 * truncation in hex output, web-safe snapping, the complement, the eyedropper and the tray menu.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ColorPicker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorPicker.Tests
{
    /// <summary>
    /// Drives Form1 as a user would, through its controls found by their Name and the handlers
    /// their events reach.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class per test, so each test gets a new form, which
        /// Dispose releases.
        /// </summary>
        private readonly Form1 form = new Form1();
        /// <summary>
        /// Its coordinates are 0,0 and never matter: the picks below land where the cursor was
        /// placed.
        /// </summary>
        private readonly MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        public void Dispose()
        {
            this.form.Dispose();
        }

        /// <summary>
        /// Searches nested controls too and takes the first match. A missing name throws on the
        /// index, and a control of another type fails the cast.
        /// </summary>
        private T Find<T>(string name) where T : Control
        {
            return (T)this.form.Controls.Find(name, true)[0];
        }

        private decimal Value(string name)
        {
            return this.Find<NumericUpDown>(name).Value;
        }

        /// <summary>
        /// Reaches private handlers. An exception inside one arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private void Call(string handler, params object[] args)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this.form, args);
        }

        private Color Pixel(string name, int x, int y)
        {
            return ((Bitmap)this.Find<PictureBox>(name).Image).GetPixel(x, y);
        }

        /// <summary>
        /// The form must be shown and its pending messages run before PointToScreen can map the
        /// point to a real screen position.
        /// </summary>
        private void ShowWithCursorOver(string name, int x, int y)
        {
            this.form.Show();
            Application.DoEvents();
            Cursor.Position = this.Find<Control>(name).PointToScreen(new Point(x, y));
        }

        /// <summary>
        /// Scans row by row, with i % width as x and i / width as y, and returns the first fully
        /// opaque pixel, which is the ring itself. It throws if no pixel is opaque.
        /// </summary>
        private Color RingColor()
        {
            Bitmap ring = (Bitmap)this.Find<PictureBox>("colorLocator").Image;
            return Enumerable.Range(0, ring.Width * ring.Height)
                .Select(i => ring.GetPixel(i % ring.Width, i / ring.Width)).First(c => c.A == 255);
        }

        /// <summary>
        /// H is in degrees, and S and Br are percents, so full red reads 0, 100, 100.
        /// </summary>
        private void AssertFields(decimal h, decimal s, decimal br, decimal r, decimal g, decimal b, string hex)
        {
            Assert.Equal(new[] { h, s, br, r, g, b }, new[] { "numH", "numS", "numBr", "numR", "numG", "numB" }.Select(this.Value));
            Assert.Equal(hex, this.Find<TextBox>("textHtml").Text);
        }

        [Fact]
        public void StartsRedWithTheHueSquareAndSlider()
        {
            this.form.Show();
            Assert.Matches(@"^ColorPicker ver\.\d+(\.\d+)*$", this.form.Text);

            this.AssertFields(0, 100, 100, 255, 0, 0, "FF0000");
            // The luminance for pure red is 0.299 × 255 = 76.245.
            Assert.Equal("76.245", this.Find<Label>("lumValue").Text);
            // In hue mode saturation grows along x and brightness falls down y, so the top right
            // is full red and the top left is white.
            Assert.Equal(Color.Red.ToArgb(), this.Pixel("colorBox", 255, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), this.Pixel("colorBox", 0, 0).ToArgb());
            Assert.Equal(Color.Cyan.ToArgb(), this.Pixel("valueSlider", 5, 128).ToArgb());
        }

        [Fact]
        public void PickingInTheSquareSetsTheFieldsOfTheMode()
        {
            this.ShowWithCursorOver("colorBox", 200, 60);
            Color pixel = this.Pixel("colorBox", 200, 60);
            this.Call("colorBox_MouseDown", this, this.click);
            this.Call("colorBox_MouseUp", this, this.click);
            Assert.Equal(new[] { pixel.R, pixel.G, pixel.B }, new[] { "numR", "numG", "numB" }.Select(n => (byte)Math.Round(this.Value(n))));
            // The ring's corner sits 6 pixels up and left of the pick, which centres it on (200,
            // 60).
            Assert.Equal(new Point(194, 54), this.Find<PictureBox>("colorLocator").Location);

            // In an RGB mode the picked pixel goes to R, G and B as it is.
            this.Find<RadioButton>("radioG").Checked = true;
            Cursor.Position = this.Find<Control>("colorBox").PointToScreen(new Point(30, 100));
            this.form.colorBoxPointed();
            // With G chosen, x gives B and y gives R counted up from the bottom: 255 − 100 = 155.
            Assert.Equal(155, this.Value("numR"));
            Assert.Equal(30, this.Value("numB"));
            Assert.Equal(new Point(24, 94), this.Find<PictureBox>("colorLocator").Location);
        }

        [Fact]
        public void SliderClickSetsTheValueAndRepaintsTheSquare()
        {
            this.ShowWithCursorOver("valueSlider", 5, 64);
            this.Call("valueSlider_MouseDown", this, this.click);
            this.Call("valueSlider_MouseUp", this, this.click);
            // Slider rows map top to bottom onto hue 360 down to 0. Row 64 gives about 269.6
            // degrees.
            double h = (1.0 - 64 / 255.0) * 360.0;
            Assert.Equal((decimal)h, this.Value("numH"));
            // The square is painted from the box's text, which shows the hue rounded.
            Assert.Equal(ColorSystem.hsbColor(270, 1, 1).ToArgb(), this.Pixel("colorBox", 255, 0).ToArgb());
            // The arrow markers sit 4 pixels above the picked row: 64 − 4 = 60.
            Assert.Equal(this.Find<Control>("valueSlider").Top + 60, this.Find<Control>("slideValueLocator1").Top);
        }

        [Fact]
        public void ModeButtonsRepaintAndMoveTheMarkers()
        {
            this.Find<TextBox>("textHtml").Text = "3366CC";
            this.Find<RadioButton>("radioR").Checked = true;
            // In R mode, R stays fixed at 0x33, x gives B and y gives G counted up from the
            // bottom: (20, 10) paints B 20 and G 245.
            Assert.Equal(Color.FromArgb(0x33, 245, 20).ToArgb(), this.Pixel("colorBox", 20, 10).ToArgb());
            // The slider then runs R from 255 at the top, and the current colour's row shows the
            // colour itself.
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), this.Pixel("valueSlider", 5, 255 - 0x33).ToArgb());
            Assert.Equal(new Point(0xCC - 6, 255 - 0x66 - 6), this.Find<PictureBox>("colorLocator").Location);
            Assert.Equal(this.Find<Control>("valueSlider").Top + 255 - 0x33 - 4, this.Find<Control>("slideValueLocator2").Top);

            // Leaving an RGB mode for an HSB one paints for the new mode.
            this.Find<RadioButton>("radioH").Checked = true;
            Assert.Equal(ColorSystem.hsbColor(220, 1, 1).ToArgb(), this.Pixel("colorBox", 255, 0).ToArgb());
            Assert.Equal(new Point(185, 44), this.Find<PictureBox>("colorLocator").Location);
        }

        [Fact]
        public void TypedHsbUpdatesRgbHexSwatchLuminanceAndRing()
        {
            this.Find<NumericUpDown>("numH").Value = 120;
            this.AssertFields(120, 100, 100, 0, 255, 0, "00FF00");
            Assert.Equal(Color.FromArgb(0, 255, 0), this.Find<PictureBox>("currentColorBox").BackColor);
            // Pure green gives 0.587 × 255 = 149.685.
            Assert.Equal("149.685", this.Find<Label>("lumValue").Text);
            // The ring is white on this green and turns black on the lighter 7FFF7F below.
            Assert.Equal(Color.White.ToArgb(), this.RingColor().ToArgb());

            this.Find<NumericUpDown>("numS").Value = 50;
            // Half saturation makes the lowest channels 255 × 0.5 = 127.5, shown truncated as 7F.
            Assert.Equal("7FFF7F", this.Find<TextBox>("textHtml").Text);
            Assert.Equal(Color.Black.ToArgb(), this.RingColor().ToArgb());
        }

        [Fact]
        public void TypedRgbUpdatesHsbAndHex()
        {
            this.Find<NumericUpDown>("numR").Value = 51;
            this.Find<NumericUpDown>("numG").Value = 102;
            this.Find<NumericUpDown>("numB").Value = 204;
            this.AssertFields(220, 75, 80, 51, 102, 204, "3366CC");
        }

        [Fact]
        public void TypedHexUpdatesHsbAndRgbAndIgnoresNonColors()
        {
            this.Find<TextBox>("textHtml").Text = "3366CC";
            this.AssertFields(220, 75, 80, 51, 102, 204, "3366CC");
            this.Find<TextBox>("textHtml").Text = "zz";
            // Text that is no hex colour stays in the box but changes no field.
            this.AssertFields(220, 75, 80, 51, 102, 204, "zz");
        }

        [Fact]
        public void CopyPutsTheChosenFormatOnTheClipboard()
        {
            this.Find<TextBox>("textHtml").Text = "3366CC";
            ComboBox format = this.Find<ComboBox>("comboBoxFormat");
            // The order follows the combo's items, index 0 to 8. The last item is H, S and Br in
            // degrees and percents.
            string[] expected = { "#3366cc", "#3366CC", "3366cc", "3366CC", "33,66,cc", "33,66,CC", "51,102,204", "rgb(51,102,204)", "220,75,80" };
            for (int i = 0; i < expected.Length; i++)
            {
                format.SelectedIndex = i;
                this.Call("buttonCopy_Click", this, EventArgs.Empty);
                Assert.Equal(expected[i], Clipboard.GetText());
            }

            // Text typed into the combo box that is no format copies nothing.
            Clipboard.SetText("kept");
            // Text that matches no item selects no format.
            format.Text = "rgb";
            this.Call("buttonCopy_Click", this, EventArgs.Empty);
            Assert.Equal("kept", Clipboard.GetText());
        }

        [Fact]
        public void WebColorsSnapTheColorAndThePaintUntilUnchecked()
        {
            this.Find<TextBox>("textHtml").Text = "A36565";
            CheckBox web = this.Find<CheckBox>("checkWebColor");
            web.Checked = true;
            // Each channel snaps to the nearest multiple of 51: 0xA3 = 163 becomes 153 and 0x65 =
            // 101 becomes 102. That gives S = 51/153 and Br = 153/255 = 60 percent.
            this.AssertFields(0, (decimal)(100 * 51 / 153.0), 60, 153, 102, 102, "996666");
            Color snapped = this.Pixel("colorBox", 100, 100);
            // Every pixel of the square is snapped while the box is checked.
            Assert.Equal(0, (snapped.R % 51) + (snapped.G % 51) + (snapped.B % 51));

            web.Checked = false;
            Assert.Equal("996666", this.Find<TextBox>("textHtml").Text);
            // Unchecking keeps the snapped colour but paints unsnapped: (100, 100) is S 100/255
            // and brightness (255 − 100)/255.
            Assert.Equal(ColorSystem.hsbColor(0, 100 / 255.0, 155 / 255.0).ToArgb(), this.Pixel("colorBox", 100, 100).ToArgb());
        }

        [Fact]
        public void ComplementShowsTheOppositeHueAndTurnsHueOnClick()
        {
            this.Find<TextBox>("textHtml").Text = "3366CC";
            this.Find<CheckBox>("checkComplement").Checked = true;
            // The complement adds 180 degrees: 220 + 180 = 400 wraps to 40. Clicking swaps the two
            // hues.
            Assert.Equal(ColorSystem.hsbColor(40, 0.75, 0.8), this.Find<PictureBox>("complementColorBox").BackColor);
            this.Call("complementColorBox_Click", this, EventArgs.Empty);
            Assert.Equal(40, this.Value("numH"));
            Assert.Equal(ColorSystem.hsbColor(220, 0.75, 0.8), this.Find<PictureBox>("complementColorBox").BackColor);
        }

        [Fact]
        public void EyedropperSamplesTheScreenAndRestoresTheSquare()
        {
            this.Find<CheckBox>("checkComplement").Checked = true;
            // The complement of the starting red is cyan, so the cursor rests on a cyan pixel of
            // the screen.
            this.ShowWithCursorOver("complementColorBox", 15, 12);
            this.Call("spuitBox_MouseDown", this, this.click);
            this.Call("spuitBox_MouseMove", this, this.click);
            this.AssertFields(180, 100, 100, 0, 255, 255, "00FFFF");
            // While sampling, the square shows cyan at its centre. Releasing and clicking bring
            // back the hue square.
            Assert.Equal(Color.Cyan.ToArgb(), this.Pixel("colorBox", 128, 128).ToArgb());

            this.Call("spuitBox_MouseUp", this, this.click);
            this.Call("spuitBox_MouseClick", this, this.click);
            Assert.Equal(Color.White.ToArgb(), this.Pixel("colorBox", 0, 0).ToArgb());
        }

        [Fact]
        public void AlwaysOnTopSetsAndClearsTopMost()
        {
            CheckBox onTop = this.Find<CheckBox>("checkBoxAlwaysOnTop");
            onTop.Checked = true;
            Assert.True(this.form.TopMost);
            onTop.Checked = false;
            Assert.False(this.form.TopMost);
        }

        [Fact]
        public void TrayHidesAndShowsAndOpensAbout()
        {
            this.form.Show();
            // The menu lives in a private field, so it is read by reflection.
            ToolStripItemCollection menu = ((ContextMenuStrip)typeof(Form1).GetField("contextMenuStrip1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.form)).Items;
            menu["showToolStripMenuItem"].PerformClick();
            // The same item hides and shows the form, and its text names the next action. A tray
            // double-click toggles too.
            Assert.False(this.form.Visible);
            Assert.Equal("Show", menu["showToolStripMenuItem"].Text);
            this.Call("notifyIcon1_MouseDoubleClick", this, this.click);
            Assert.True(this.form.Visible);
            Assert.Equal("Hide", menu["showToolStripMenuItem"].Text);
            this.Call("notifyIcon1_MouseDoubleClick", this, this.click);
            Assert.False(this.form.Visible);
            menu["showToolStripMenuItem"].PerformClick();
            Assert.True(this.form.Visible);

            string shown = null;
            // The About dialog opens modally and blocks PerformClick. This WinForms timer ticks
            // inside that dialog's message loop, polls for the dialog every 200 ms, records it,
            // and clicks OK so PerformClick can return. Without the click the test would never
            // finish.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form about = Application.OpenForms.OfType<About>().FirstOrDefault();
                if (about == null) return;
                timer.Stop();
                shown = about.Modal + " " + about.Controls.Find("labelProduct", true)[0].Text;
                ((Button)about.Controls.Find("buttonOK", true)[0]).PerformClick();
            };
            timer.Start();
            menu["aboutToolStripMenuItem"].PerformClick();
            timer.Dispose();
            Assert.Matches(@"^True ColorPicker ver\.\d", shown);
        }
    }
}
