/*
 * Interactive color picker window. A 256×256 gradient box and a 256-pixel vertical slider together
 * span one color space, while numeric boxes for H, S, B and R, G, B plus a hex text box show the
 * same color. The mode string chooses which component the slider controls and which two components
 * the box's x and y axes show; the gradient painters fill a byte buffer in B, G, R order and copy
 * it into a bitmap. Editing any representation raises a change event that funnels into
 * colorChange, which rewrites the other two representations while a guard flag stops the resulting
 * events from recursing. One shared dragging flag lets the box, the slider and the eyedropper
 * track the mouse between button down and up, and it tells colorChange to leave the locators where
 * the mouse put them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using ColorPicker.Properties;

namespace ColorPicker
{
    /// <summary>
    /// Relies on ColorSystem for conversions between HSV lists, RGB components and Color values,
    /// and on Properties.Resources for the eyedropper and marker images.
    /// </summary>
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components;

        private Point mousePoint = new Point(0, 0);
        /// <summary>
        /// Last ring position in colorBox coordinates, 0–255 on each axis, as written by
        /// setCurrentLocation.
        /// </summary>
        private Point currentLocation = new Point(0, 0);
        /// <summary>
        /// Its Image is both the displayed gradient and the pixel source that getPointedColor
        /// samples.
        /// </summary>
        public PictureBox colorBox;
        /// <summary>
        /// "h", "s" or "br" put that HSB component on the slider and the other two on the box; "r",
        /// "g" or "b" do the same for RGB. It starts as "h" to match radioH being checked in
        /// InitializeComponent.
        /// </summary>
        private string currentMode = "h";
        /// <summary>
        /// True between mouse down and up on the box, the slider or the eyedropper; one flag serves
        /// all three, and while it is set colorChange skips adjustLocator.
        /// </summary>
        private bool dragging;
        /// <summary>
        /// Slider row in pixels from the top, 0–255, as last passed to setSliderValue.
        /// </summary>
        private double sliderValue;
        /// <summary>
        /// Re-entrancy guard: colorChange clears it while writing the other controls, so the
        /// ValueChanged and TextChanged events those writes raise are ignored until it is set
        /// again.
        /// </summary>
        private bool changeEnable = true;
        /// <summary>
        /// These three flags are tested by the RGB, HSB and hex change handlers before they forward
        /// to colorChange.
        /// </summary>
        private bool rgbChange = true;
        private bool hsbChange = true;
        private bool htmlChange = true;
        /// <summary>
        /// When true, every gradient pixel and every value loaded by setCurrentColor is snapped per
        /// channel to the nearest multiple of 51, the 6×6×6 web palette.
        /// </summary>
        private bool webColorOnly;


        /// <summary>
        /// A 20×256 strip whose y coordinate is the slider value, with the top row meaning the
        /// maximum of the chosen component.
        /// </summary>
        private PictureBox valueSlider;
        private PictureBox currentColorBox;
        /// <summary>
        /// The two 9-pixel markers on either side of the strip; setSliderValue moves them together.
        /// </summary>
        private PictureBox slideValueLocator2;
        /// <summary>
        /// A 12×12 ring drawn by paintColorLocator. It is a child of colorBox, so its position is
        /// in box coordinates.
        /// </summary>
        private PictureBox colorLocator;
        private Panel panel1;
        private RadioButton radioBr;
        private RadioButton radioS;
        private RadioButton radioH;
        private Panel panel2;
        private TextBox textHtml;
        private NumericUpDown numBr;
        private NumericUpDown numS;
        private NumericUpDown numH;
        private NumericUpDown numB;
        private NumericUpDown numG;
        private NumericUpDown numR;
        private Label labelFormat;
        private Button buttonCopy;
        private CheckBox checkWebColor;
        private Label label6;
        private Label label5;
        private Label label7;
        private RadioButton radioB;
        private RadioButton radioG;
        private RadioButton radioR;
        private Panel panel4;
        private PictureBox spuitBox;
        private Panel containerPanel;
        private PictureBox slideValueLocator1;
        private PictureBox complementColorBox;
        private CheckBox checkComplement;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exitQToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Holds the luminance text written by colorChange; setColorLocatorColor parses it back, so
        /// it must always contain a number.
        /// </summary>
        private Label lumValue;
        private Label labelLuminance;
        private ComboBox comboBoxFormat;
        private CheckBox checkBoxAlwaysOnTop;
        private Label label1;
        private ToolStripMenuItem showToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// Builds the controls and draws the ring, then loads pure red through setCurrentColor.
        /// That call writes the numeric boxes, and their change events refresh the rest of the
        /// display. The box and slider mouse handlers are attached here; the marker and ring
        /// controls are wired to the same handlers in InitializeComponent.
        /// </summary>
        public Form1()
        {
            this.InitializeComponent();

            this.paintColorLocator(Color.Black);
            this.setCurrentColor(Color.FromArgb(255, 0, 0));

            this.valueSlider.MouseDown += new MouseEventHandler(this.valueSlider_MouseDown);
            this.valueSlider.MouseMove += new MouseEventHandler(this.valueSlider_MouseMove);
            this.valueSlider.MouseUp += new MouseEventHandler(this.valueSlider_MouseUp);

            this.colorBox.MouseUp += new MouseEventHandler(this.colorBox_MouseUp);
            this.colorBox.MouseDown += new MouseEventHandler(this.colorBox_MouseDown);
            this.colorBox.MouseMove += new MouseEventHandler(this.colorBox_MouseMove);

            // Index 0 is "[HEX] #rrggbb", the format the Copy button uses by default.
            this.comboBoxFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs when the window first loads; it sets the tray menu text to match visibility and
        /// puts the product name and version in the title.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // 表示用テキスト　アップデート
            showToolStripMenuItem.Text = Visible ? "Hide" : "Show";

            // タイトルバーに　バージョン　情報を挿入
            Text = Application.ProductName + " ver." + Application.ProductVersion;
        }

        /// <summary>
        /// Starting a drag on the box picks the color under the cursor at once, so a plain click
        /// also selects a color.
        /// </summary>
        private void colorBox_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            colorBoxPointed();
        }

        private void colorBox_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void colorBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves are ignored unless a button first went down on the box or its ring.
            if (dragging) colorBoxPointed();
        }

        /// <summary>
        /// Reads the screen cursor rather than the event's coordinates, so events raised on
        /// colorLocator, whose own coordinates differ, map the same way. Each axis is clamped to
        /// 0–255; a cursor 10 pixels left of the box gives x = 0, which keeps getPointedColor
        /// inside the 256×256 bitmap.
        /// </summary>
        public Point getCurrentLocation()
        {
            Point mousePoint = Cursor.Position;
            Point pointPointer = this.colorBox.PointToClient(mousePoint);
            int x = pointPointer.X;
            int y = pointPointer.Y;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            if (x > 255) x = 255;
            if (y > 255) y = 255;
            return new Point(x, y);
        }

        /// <summary>
        /// Writes the picked color into one set of numeric boxes, HSB in the HSB modes and RGB in
        /// the RGB modes. Each write fires its own change event and a full colorChange pass: in
        /// mode h, setting numH runs a pass with the old S and B, and numS and numBr each run
        /// another, so only the last pass reflects all three. Called from the mouse handlers,
        /// dragging is true, so those passes skip adjustLocator and the ring is then placed at the
        /// exact clamped cursor point.
        /// </summary>
        public void colorBoxPointed()
        {
            Point current = this.getCurrentLocation();

            Color picked = this.getPointedColor(current);

            List<double> hsbFloats = ColorSystem.color2hsv(picked);
            switch (this.currentMode)
            {
                case "h":
                case "s":
                case "br":
                    // The cast comes first and the ×100 after it, turning 0–1 fractions into the
                    // percent scale the S and B boxes use.
                    this.numH.Value = (decimal)hsbFloats[0];
                    this.numS.Value = (decimal)hsbFloats[1] * 100;
                    this.numBr.Value = (decimal)hsbFloats[2] * 100;
                    break;
                case "r":
                case "g":
                case "b":
                    this.numR.Value = picked.R;
                    this.numG.Value = picked.G;
                    this.numB.Value = picked.B;
                    break;
            }

            this.setCurrentLocation(current);
        }

        /// <summary>
        /// The swatch's BackColor is where colorChange stores the current color.
        /// </summary>
        public Color getCurrentColor()
        {
            return this.currentColorBox.BackColor;
        }

        /// <summary>
        /// Samples whatever image the box currently shows, which after an eyedropper drag is the
        /// magnified screen capture rather than a gradient. With no image yet it falls back to pure
        /// red. The point must lie inside the bitmap, which the 0–255 clamp in getCurrentLocation
        /// ensures for the 256×256 images painted here.
        /// </summary>
        public Color getPointedColor(Point point)
        {
            Bitmap colorBM = (Bitmap)this.colorBox.Image;
            if (colorBM != null)
            {
                return colorBM.GetPixel(point.X, point.Y);
            }
            else
            {
                return Color.FromArgb(255, 0, 0);
            }
        }

        /// <summary>
        /// Loads a color into every display. In web-color mode each channel becomes (c + 25) div 51
        /// × 51: 130 gives 155 div 51 = 3, so 153; 25 gives 0 and 26 gives 51. HSB and hex are then
        /// computed from the snapped values. Each numeric assignment raises a change event that
        /// runs colorChange, so luminance and the swatch refresh along the way. The HSB and hex
        /// writes that follow replace what those passes produced with this method's own conversion.
        /// </summary>
        public void setCurrentColor(Color color)
        {
            List<double> hsbFloats;
            string htmlColor;

            if (this.webColorOnly)
            {
                int v;
                this.numR.Value = Math.DivRem(color.R + 25, 51, out v) * 51;
                this.numG.Value = Math.DivRem(color.G + 25, 51, out v) * 51;
                this.numB.Value = Math.DivRem(color.B + 25, 51, out v) * 51;

                hsbFloats = ColorSystem.rgb2hsv((double)this.numR.Value, (double)this.numG.Value, (double)this.numB.Value);
                htmlColor = ColorTranslator.ToHtml(Color.FromArgb((int)this.numR.Value, (int)this.numG.Value, (int)this.numB.Value));
            }
            else
            {
                this.numR.Value = color.R;
                this.numG.Value = color.G;
                this.numB.Value = color.B;

                hsbFloats = ColorSystem.color2hsv(color);
                htmlColor = ColorTranslator.ToHtml(color);
            }

            this.numH.Value = (decimal)hsbFloats[0];
            this.numS.Value = (decimal)(hsbFloats[1] * 100);
            this.numBr.Value = (decimal)(hsbFloats[2] * 100);

            // The hex box holds digits only; the '#' is added back when the text is parsed or
            // copied.
            this.textHtml.Text = htmlColor.Replace("#", "");

            // The ring color follows the luminance text that the change events above have just
            // refreshed.
            this.setColorLocatorColor(color);

            // colorChange repaints the box only indirectly, through adjustLocator when no drag is
            // active, so the box is redrawn explicitly here.
            this.paintColorBox();
        }

        /// <summary>
        /// Chooses a black ring above luminance 150 and a white one otherwise, so the ring
        /// contrasts with the color under it. With 0.299R + 0.587G + 0.114B, red (255,0,0) gives
        /// 76.2 and a white ring, green (0,255,0) gives 149.7 and white, and yellow (255,255,0)
        /// gives 225.9 and black. The value comes from lumValue's text, so colorChange must have
        /// written it first.
        /// </summary>
        public void setColorLocatorColor(Color color)
        {
            double luminance = double.Parse(this.lumValue.Text);
            if (luminance > 150)
            {
                this.paintColorLocator(Color.Black);
            }
            else
            {
                this.paintColorLocator(Color.White);
            }
        }

        private void valueSlider_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }

        /// <summary>
        /// Pressing anywhere on the strip or on a marker jumps the value there before any drag
        /// begins.
        /// </summary>
        private void valueSlider_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragging = true;
            this.valueSlider_Change();
        }

        private void valueSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                valueSlider_Change();
            }
        }

        /// <summary>
        /// Converts the slider row y to the mode's component, with the top meaning maximum. Hue is
        /// (1 − y/255)·360, so y = 0 gives 360 and y = 255 gives 0; saturation and brightness are
        /// (1 − y/255)·100 percent; R, G or B is 255 − y. Writing the numeric box makes colorChange
        /// rebuild the rest, and because dragging is true the markers stay under the mouse. The
        /// final repaint is needed because the repaint inside setSliderValue ran before the value
        /// changed.
        /// </summary>
        private void valueSlider_Change()
        {
            this.setCurrentSliderValue();
            double h = double.Parse(this.numH.Text) % 360.0;
            double s = double.Parse(this.numS.Text) / 100.0;
            double v = double.Parse(this.numBr.Text) / 100.0;
            switch (this.currentMode)
            {
                case "h":
                    h = (1.0 - (this.sliderValue / 255.0)) * 360.0;
                    this.numH.Value = (decimal)h;
                    break;
                case "s":
                    s = (1.0 - (this.sliderValue / 255.0));
                    this.numS.Value = (decimal)s*100;
                    break;
                case "br":
                    v = (1.0 - (this.sliderValue / 255.0));
                    this.numBr.Value = (decimal)v*100;
                    break;
                case "r":
                    this.numR.Value = (decimal)(255.0 - this.sliderValue);
                    break;
                case "g":
                    this.numG.Value = (decimal)(255.0 - this.sliderValue);
                    break;
                case "b":
                    this.numB.Value = (decimal)(255.0 - this.sliderValue);
                    break;
            }
            this.paintColorBox();
        }

        /// <summary>
        /// Uses the screen cursor, like getCurrentLocation, so events from the marker controls map
        /// to the same strip rows; y is clamped to 0–255.
        /// </summary>
        private void setCurrentSliderValue()
        {
            Point mousePoint = Cursor.Position;
            Point pointPointer = this.valueSlider.PointToClient(mousePoint);
            int y = pointPointer.Y;
            if (y < 0)
            {
                y = 0;
            }
            else if (y > 255)
            {
                y = 255;
            }
            this.setSliderValue(y);
        }

        /// <summary>
        /// Moves both markers so their 9-pixel height is centred on the given row: Top = value +
        /// valueSlider.Top − 4. Value 0 with the strip at Top 12 gives 8, the markers' designer
        /// position, and 191.25 truncates to row 191. It repaints the box first, and that paint
        /// reads the numeric boxes, not this value.
        /// </summary>
        public void setSliderValue(double value)
        {
            this.paintColorBox();
            this.slideValueLocator1.Top = this.slideValueLocator2.Top = ((int)value) + this.valueSlider.Top - 4;
            this.sliderValue = value;
        }

        /// <summary>
        /// Centres the 12×12 ring on the point: Left = x − 6, so (0,0) puts the ring at (−6,−6),
        /// its designer location.
        /// </summary>
        private void setCurrentLocation(Point point)
        {
            this.currentLocation = point;
            this.colorLocator.Left = point.X - (this.colorLocator.Width / 2);
            this.colorLocator.Top = point.Y - (this.colorLocator.Height / 2);
        }

        /// <summary>
        /// Dispatches on the mode; a mode it does not know leaves the current image in place.
        /// </summary>
        private void paintColorBox()
        {
            switch (this.currentMode)
            {
                case "h":
                    this.paintBoxH();
                    break;
                case "s":
                    this.paintBoxS();
                    break;
                case "br":
                    this.paintBoxBr();
                    break;
                case "r":
                    this.paintBoxR();
                    break;
                case "g":
                    this.paintBoxG();
                    break;
                case "b":
                    this.paintBoxB();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hue mode: the hue comes from the H box, saturation rises left to right as x/255, and
        /// brightness falls top to bottom as 1 − y/255. The hue is taken modulo 360 and a negative
        /// result is shifted up, so −30 becomes 330, because the H box allows ±32767. Pixels are
        /// written as B, G, R plus one unused byte, the byte order of Format32bppRgb, and x wraps
        /// to the next row every 256 pixels.
        /// </summary>
        private void paintBoxH()
        {
            double h = double.Parse(this.numH.Text) % 360.0;
            if (h < 0)
            {
                h = 360.0 + h;
            }
            int w = 256;
            int height = 256;
            // Four bytes per pixel, 256×256×4 = 262,144 bytes, filled from the top row down.
            byte[] b = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            for (int i = 0; i < b.Length; i += 4)
            {
                double s = (double)x / (double)(w - 1);
                double v = 1.0 - (double)y / (double)(height - 1);

                List<double> rgb = ColorSystem.hsv2rgb(h, s, v);
                if (this.webColorOnly)
                {
                    int idx;
                    // Web-color snap per channel after truncating the double to int: 127.9 becomes
                    // 127, then 152 div 51 = 2, so 102.
                    b[i] = (byte)(Math.DivRem(((int)rgb[2]) + 25, 51, out idx) * 51);
                    b[i + 1] = (byte)(Math.DivRem(((int)rgb[1]) + 25, 51, out idx) * 51);
                    b[i + 2] = (byte)(Math.DivRem(((int)rgb[0]) + 25, 51, out idx) * 51);
                }
                else
                {
                    b[i] = (byte)rgb[2];
                    b[i + 1] = (byte)rgb[1];
                    b[i + 2] = (byte)rgb[0];
                }
        
                x++;

                if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }

            // LockBits exposes the bitmap's memory so the whole buffer goes in with one
            // Marshal.Copy. The copy assumes a stride of exactly 256×4 bytes, which holds for this
            // width in a 32-bit format.
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(b, 0, bmpData.Scan0, b.Length);
            bm.UnlockBits(bmpData);

            this.colorBox.Image = bm;
        }

        /// <summary>
        /// Saturation mode: S comes from its box, hue runs 0–360 across x as x/255·360 (column 255
        /// is 360), and brightness falls from 1 on the top row to 0 on the bottom.
        /// </summary>
        private void paintBoxS()
        {
            double s = double.Parse(this.numS.Text) / 100.0;
            int w = 256;
            int height = 256;
            byte[] b = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            for (int i = 0; i < b.Length; i += 4)
            {
                double h = (double)x / (double)(w - 1) * 360;
                double v = (double)(height - 1 - y) / (double)(height - 1);

                List<double> rgb = ColorSystem.hsv2rgb(h, s, v);
                if (this.webColorOnly)
                {
                    int idx;
                    b[i] = (byte)(Math.DivRem(((int)rgb[2]) + 25, 51, out idx) * 51);
                    b[i + 1] = (byte)(Math.DivRem(((int)rgb[1]) + 25, 51, out idx) * 51);
                    b[i + 2] = (byte)(Math.DivRem(((int)rgb[0]) + 25, 51, out idx) * 51);
                }
                else
                {
                    b[i] = (byte)rgb[2];
                    b[i + 1] = (byte)rgb[1];
                    b[i + 2] = (byte)rgb[0];
                }
    
                x++;

                if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }

            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(b, 0, bmpData.Scan0, b.Length);
            bm.UnlockBits(bmpData);

            this.colorBox.Image = bm;
        }

        /// <summary>
        /// Brightness mode: B comes from its box, hue runs across x as in paintBoxS, and saturation
        /// falls from 1 on the top row to 0 on the bottom.
        /// </summary>
        private void paintBoxBr()
        {
            double v = double.Parse(this.numBr.Text) / 100.0;
            int w = 256;
            int height = 256;
            byte[] b = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            for (int i = 0; i < b.Length; i += 4)
            {
                double h = (double)x / (double)(w - 1) * 360;
                double s = (double)(height - 1 - y) / (double)(height - 1);

                List<double> rgb = ColorSystem.hsv2rgb(h, s, v);
                if (this.webColorOnly)
                {
					int idx;
                    b[i] = (byte)(Math.DivRem(((int)rgb[2]) + 25, 51, out idx) * 51);
					b[i + 1] = (byte)(Math.DivRem(((int)rgb[1]) + 25, 51, out idx) * 51);
					b[i + 2] = (byte)(Math.DivRem(((int)rgb[0]) + 25, 51, out idx) * 51);
                }
                else
                {
                    b[i] = (byte)rgb[2];
                    b[i + 1] = (byte)rgb[1];
                    b[i + 2] = (byte)rgb[0];
                }
    
                x++;

                if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(b, 0, bmpData.Scan0, b.Length);
            bm.UnlockBits(bmpData);

            this.colorBox.Image = bm;
        }

        /// <summary>
        /// Red mode: red comes from its box, blue = x and green = 255 − y, so the top-left pixel is
        /// (r, 255, 0) and the bottom-right is (r, 0, 255). adjustLocator's "r" case uses the same
        /// axes to place the ring.
        /// </summary>
        private void paintBoxR()
        {
            int r = (int)this.numR.Value;
            int w = 256;
            int height = 256;
            byte[] b = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            for (int i = 0; i < b.Length; i += 4)
            {
                int gt = 255 - y;
                int bt = x;

                if (this.webColorOnly)
                {
                    int v;
                    b[i] = (byte)(Math.DivRem(bt + 25, 51, out v) * 51);
                    b[i + 1] = (byte)(Math.DivRem(gt + 25, 51, out v) * 51);
                    b[i + 2] = (byte)(Math.DivRem(r + 25, 51, out v) * 51);
                }
                else
                {
                    b[i] = (byte)bt;
                    b[i + 1] = (byte)gt;
                    b[i + 2] = (byte)r;
                }

                x++;

                if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(b, 0, bmpData.Scan0, b.Length);
            bm.UnlockBits(bmpData);

            this.colorBox.Image = bm;
        }

        /// <summary>
        /// Green mode: green comes from its box and blue = x, while the value named gt, 255 − y,
        /// goes into the red byte at offset 2, so rows vary red. adjustLocator's "g" case matches
        /// this with y = 255 − r.
        /// </summary>
        private void paintBoxG()
        {
            int g = (int)this.numG.Value;
            int w = 256;
            int height = 256;
            byte[] b = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            for (int i = 0; i < b.Length; i += 4)
            {
                int gt = 255 - y;
                int bt = x;

                if (this.webColorOnly)
                {
                    int v;
                    b[i] = (byte)(Math.DivRem(bt + 25, 51, out v) * 51);
                    b[i + 1] = (byte)(Math.DivRem(g + 25, 51, out v) * 51);
                    b[i + 2] = (byte)(Math.DivRem(gt + 25, 51, out v) * 51);
                }
                else
                {
                    b[i] = (byte)bt;
                    b[i + 1] = (byte)g;
                    b[i + 2] = (byte)gt;
                }
   
                x++;

                if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(b, 0, bmpData.Scan0, b.Length);
            bm.UnlockBits(bmpData);

            this.colorBox.Image = bm;
        }

        /// <summary>
        /// Blue mode: blue comes from its box, red = x (offset 2) and green = 255 − y (offset 1),
        /// matching adjustLocator's "b" case.
        /// </summary>
        private void paintBoxB()
        {
            int blue = (int)this.numB.Value;
            int w = 256;
            int height = 256;
            byte[] b = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            for (int i = 0; i < b.Length; i += 4)
            {
                int gt = 255 - y;
                int rt = x;

                if (this.webColorOnly)
                {
                    int v;
                    b[i] = (byte)(Math.DivRem(blue + 25, 51, out v) * 51);
                    b[i + 1] = (byte)(Math.DivRem(gt + 25, 51, out v) * 51);
                    b[i + 2] = (byte)(Math.DivRem(rt + 25, 51, out v) * 51);
                }
                else
                {
                    b[i] = (byte)blue;
                    b[i + 1] = (byte)gt;
                    b[i + 2] = (byte)rt;
                }
    
                x++;

                if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(b, 0, bmpData.Scan0, b.Length);
            bm.UnlockBits(bmpData);

            this.colorBox.Image = bm;
        }

        /// <summary>
        /// Redraws the strip for the current mode. colorChange calls it after every edit so that
        /// ramps depending on the other components keep up with them.
        /// </summary>
        public void paintValueSlider()
        {
            switch (this.currentMode)
            {
                case "h":
                    this.paintHSlider();
                    break;
                case "s":
                    this.paintSSlider();
                    break;
                case "br":
                    this.paintBrSlider();
                    break;
                case "r":
                    this.paintRSlider();
                    break;
                case "g":
                    this.paintGSlider();
                    break;
                case "b":
                    this.paintBSlider();
                    break;
            }
        }

        /// <summary>
        /// Hue ramp at full saturation and brightness, sized to the strip: h = (height −
        /// y)/height·360, so with height 256 row 0 is 360 and row 255 is about 1.4. Every column in
        /// a row gets the same color.
        /// </summary>
        public void paintHSlider()
        {
            int w = this.valueSlider.Width;
            int height = this.valueSlider.Height;
            byte[] bytes = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            double s = 1.0;
            double v = 1.0;
            for (int i = 0; i < bytes.Length; i += 4)
            {
                double h = (double)(height - y) / (double)height * 360;
                List<double> rgb = ColorSystem.hsv2rgb(h, s, v);
                if (this.webColorOnly)
                {
                    int idx;
                    bytes[i] = (byte)(Math.DivRem(((int)rgb[2]) + 25, 51, out idx) * 51);
                    bytes[i + 1] = (byte)(Math.DivRem(((int)rgb[1]) + 25, 51, out idx) * 51);
                    bytes[i + 2] = (byte)(Math.DivRem(((int)rgb[0]) + 25, 51, out idx) * 51);
                }
                else
                {
                    bytes[i] = (byte)rgb[2];
                    bytes[i + 1] = (byte)rgb[1];
                    bytes[i + 2] = (byte)rgb[0];
                }
                x++; if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(bytes, 0, bmpData.Scan0, bytes.Length);
            bm.UnlockBits(bmpData);

            this.valueSlider.Image = bm;
        }

        /// <summary>
        /// Saturation ramp at the current hue and brightness, with s = 1 − y/255 from 1 at the top
        /// to 0 at row 255. The divisor is 255, the same as in valueSlider_Change, and brightness
        /// is capped at 1.
        /// </summary>
        public void paintSSlider()
        {
            int w = this.valueSlider.Width;
            int height = this.valueSlider.Height;
            byte[] bytes = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            double h = (double)this.numH.Value;
            double v = (double)this.numBr.Value / 100.0; if (v > 1) v = 1.0;
            for (int i = 0; i < bytes.Length; i += 4)
            {
                double s = 1.0 - (y / 255.0);
                List<double> rgb = ColorSystem.hsv2rgb(h, s, v);
                if (this.webColorOnly)
                {
                    int idx;
                    bytes[i] = (byte)(Math.DivRem(((int)rgb[2]) + 25, 51, out idx) * 51);
                    bytes[i + 1] = (byte)(Math.DivRem(((int)rgb[1]) + 25, 51, out idx) * 51);
                    bytes[i + 2] = (byte)(Math.DivRem(((int)rgb[0]) + 25, 51, out idx) * 51);
                }
                else
                {
                    bytes[i] = (byte)rgb[2];
                    bytes[i + 1] = (byte)rgb[1];
                    bytes[i + 2] = (byte)rgb[0];
                }
                x++; if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(bytes, 0, bmpData.Scan0, bytes.Length);
            bm.UnlockBits(bmpData);

            this.valueSlider.Image = bm;
        }

        /// <summary>
        /// Brightness ramp at the current hue and saturation, from 1 on the top row to 0 at row
        /// 255.
        /// </summary>
        public void paintBrSlider()
        {
            int w = this.valueSlider.Width;
            int height = this.valueSlider.Height;
            byte[] bytes = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            double h = (double)this.numH.Value;
            double s = (double)this.numS.Value / 100.0;
            for (int i = 0; i < bytes.Length; i += 4)
            {
                double v = 1.0 - (y / 255.0);
                List<double> rgb = ColorSystem.hsv2rgb(h, s, v);
                if (this.webColorOnly)
                {
                    int idx;
                    bytes[i] = (byte)(Math.DivRem(((int)rgb[2]) + 25, 51, out idx) * 51);
                    bytes[i + 1] = (byte)(Math.DivRem(((int)rgb[1]) + 25, 51, out idx) * 51);
                    bytes[i + 2] = (byte)(Math.DivRem(((int)rgb[0]) + 25, 51, out idx) * 51);
                }
                else
                {
                    bytes[i] = (byte)rgb[2];
                    bytes[i + 1] = (byte)rgb[1];
                    bytes[i + 2] = (byte)rgb[0];
                }
                x++; if (x >= w)
                {
                    x = 0;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(bytes, 0, bmpData.Scan0, bytes.Length);
            bm.UnlockBits(bmpData);

            this.valueSlider.Image = bm;
        }


        /// <summary>
        /// Red ramp with the current green and blue. Red starts at 255 and drops by one at each row
        /// wrap, so row y holds 255 − y, the inverse of R = 255 − y in valueSlider_Change.
        /// </summary>
        public void paintRSlider()
        {
            int w = this.valueSlider.Width;
            int height = this.valueSlider.Height;
            byte[] bytes = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            int g = (int)this.numG.Value;
            int b = (int)this.numB.Value;
            int r = 255;
            for (int i = 0; i < bytes.Length; i += 4)
            {
                if (this.webColorOnly)
                {
                    int v;
                    bytes[i] = (byte)(Math.DivRem(b + 25, 51, out v) * 51);
                    bytes[i + 1] = (byte)(Math.DivRem(g + 25, 51, out v) * 51);
                    bytes[i + 2] = (byte)(Math.DivRem(r + 25, 51, out v) * 51);
                }
                else
                {
                    bytes[i] = (byte)b;
                    bytes[i + 1] = (byte)g;
                    bytes[i + 2] = (byte)r;
                }
                x++; if (x >= w)
                {
                    x = 0; r--;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(bytes, 0, bmpData.Scan0, bytes.Length);
            bm.UnlockBits(bmpData);

            this.valueSlider.Image = bm;
        }

        /// <summary>
        /// Green ramp with the current red and blue; green is 255 − y on row y.
        /// </summary>
        public void paintGSlider()
        {
            int w = this.valueSlider.Width;
            int height = this.valueSlider.Height;
            byte[] bytes = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            int r = (int)this.numR.Value;
            int b = (int)this.numB.Value;
            int g = 255;
            for (int i = 0; i < bytes.Length; i += 4)
            {
                if (this.webColorOnly)
                {
                    int v;
                    bytes[i] = (byte)(Math.DivRem(b + 25, 51, out v) * 51);
                    bytes[i + 1] = (byte)(Math.DivRem(g + 25, 51, out v) * 51);
                    bytes[i + 2] = (byte)(Math.DivRem(r + 25, 51, out v) * 51);
                }
                else
                {
                    bytes[i] = (byte)b;
                    bytes[i + 1] = (byte)g;
                    bytes[i + 2] = (byte)r;
                }   
                x++; if (x >= w)
                {
                    x = 0; g--;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(bytes, 0, bmpData.Scan0, bytes.Length);
            bm.UnlockBits(bmpData);

            this.valueSlider.Image = bm;
        }

        /// <summary>
        /// Blue ramp with the current red and green; blue is 255 − y on row y.
        /// </summary>
        public void paintBSlider()
        {
            int w = this.valueSlider.Width;
            int height = this.valueSlider.Height;
            byte[] bytes = new byte[w * height * 4];
            int x = 0;
            int y = 0;
            int r = (int)this.numR.Value;
            int g = (int)this.numG.Value;
            int b = 255;
            for (int i = 0; i < bytes.Length; i += 4)
            {
                if (this.webColorOnly)
                {
                    int v;
                    bytes[i] = (byte)(Math.DivRem(b + 25, 51, out v) * 51);
                    bytes[i + 1] = (byte)(Math.DivRem(g + 25, 51, out v) * 51);
                    bytes[i + 2] = (byte)(Math.DivRem(r + 25, 51, out v) * 51);
                }
                else
                {
                    bytes[i] = (byte)b;
                    bytes[i + 1] = (byte)g;
                    bytes[i + 2] = (byte)r;
                }  
                x++; if (x >= w)
                {
                    x = 0; b--;
                    y++;
                }
            }
            Bitmap bm = new Bitmap(w, height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = bm.LockBits(new Rectangle(Point.Empty, bm.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(bytes, 0, bmpData.Scan0, bytes.Length);
            bm.UnlockBits(bmpData);

            this.valueSlider.Image = bm;
        }

        /// <summary>
        /// Draws a one-pixel ring on a new bitmap sized to the locator, whose unpainted pixels stay
        /// transparent. Width and height minus one keep the right and bottom edges inside the
        /// image. The Graphics and Pen are disposed, and the bitmap becomes the locator's image.
        /// </summary>
        public void paintColorLocator(Color penColor)
        {
            int cw = colorLocator.Width;
            int ch = colorLocator.Height;
            Bitmap b = new Bitmap(cw, ch);
            Graphics g = Graphics.FromImage(b);
            Pen p = new Pen(penColor, 1);
            g.DrawEllipse(p, 0, 0, cw - 1, ch - 1);
            p.Dispose();
            g.Dispose();
            this.colorLocator.Image = b;

        }

        /// <summary>
        /// The mode must be stored before painting because every painter and adjustLocator dispatch
        /// on it. adjustLocator then moves the markers and the ring to where the current values lie
        /// in the new layout.
        /// </summary>
        public void setCurrentMode(string mode)
        {
            this.currentMode = mode;
            this.paintColorBox();
            this.paintValueSlider();
            this.adjustLocator();
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck; the Checked test lets only the newly
        /// selected button set the mode.
        /// </summary>
        private void radioH_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioH.Checked)
                this.setCurrentMode("h");
        }

        private void radioS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioS.Checked)
                this.setCurrentMode("s");
        }

        private void radioBr_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioBr.Checked)
                this.setCurrentMode("br");
        }

        /// <summary>
        /// Inverse of the slider and box mappings: from the numeric boxes it computes the slider
        /// row and ring point for the current mode. In hue mode with H 90, S 50 and B 100, the
        /// slider value is (270/360)·255 = 191.25, the ring x is 0.5·255, truncated to 127, and y
        /// is 0. Decimal % keeps the sign, so a hue of −90 becomes 270 before use. setSliderValue
        /// also repaints the box.
        /// </summary>
        private void adjustLocator()
        {
            int x = 0;
            int y = 0;
            double h = (double)(this.numH.Value % 360);
            double s = (double)(this.numS.Value / 100);
            double v = (double)(this.numBr.Value / 100);
            double r = (double)this.numR.Value;
            double g = (double)this.numG.Value;
            double b = (double)this.numB.Value;
            if (h < 0) h = 360.0 + h;
            switch (this.currentMode)
            {
                case "h":
                    this.setSliderValue(((360.0 - h) / 360.0) * 255.0);
                    x = (int)(s * 255.0);
                    y = (int)((1.0 - v) * 255.0);
                    break;
                case "s":
                    this.setSliderValue((1.0 - s) * 255.0);
                    x = (int)((h / 360.0) * 255.0);
                    y = (int)((1.0 - v) * 255.0);
                    break;
                case "br":
                    this.setSliderValue((1.0 - v) * 255.0);
                    x = (int)((h / 360.0) * 255.0);
                    y = (int)((1.0 - s) * 255.0);
                    break;
                case "r":
                    this.setSliderValue(255.0 - r);
                    x = (int)b;
                    y = (int)(255.0 - g);
                    break;
                case "g":
                    this.setSliderValue(255.0 - g);
                    x = (int)b;
                    y = (int)(255.0 - r);
                    break;
                case "b":
                    this.setSliderValue(255.0 - b);
                    x = (int)r;
                    y = (int)(255.0 - g);
                    break;
            }
            this.setCurrentLocation(new Point(x, y));
        }

        /// <summary>
        /// Central synchronisation step. The mode names the representation the user edited ("hsb",
        /// "rgb" or "html"), and the others are rewritten from it; those writes raise more change
        /// events, which return at once because changeEnable is false. Afterwards it stores the
        /// luminance, sets the swatch, recolours the ring, moves the locators unless a drag is
        /// placing them, and redraws the slider and, when enabled, the complement swatch, before
        /// re-enabling changes.
        /// </summary>
        public void colorChange(string mode)
        {
            if (this.changeEnable)
            {
                this.changeEnable = false;
                Color color;
                List<double> ret;
                // S and B are stored as percentages, so 50 becomes 0.5 here.
                double h = (double)this.numH.Value;
                double s = (double)this.numS.Value / 100.0;
                double v = (double)this.numBr.Value / 100.0;
                switch (mode)
                {
                    case "hsb":
                        ret = ColorSystem.hsv2rgb(h, s, v);
                        // The hsv2rgb results are truncated to int for the swatch color, while
                        // setRgbValue receives them as they are.
                        color = Color.FromArgb((int)ret[0], (int)ret[1], (int)ret[2]);
                        this.setRgbValue(ret[0], ret[1], ret[2]);
                        this.setHtmlText(ret[0], ret[1], ret[2]);
                        break;
                    case "rgb":
                        double r = (double)this.numR.Value;
                        double g = (double)this.numG.Value;
                        double b = (double)this.numB.Value;
                        color = Color.FromArgb((int)r, (int)g, (int)b);
                        ret = ColorSystem.rgb2hsv(r, g, b);
                        this.setHsbValue(ret[0], ret[1], ret[2]);
                        this.setHtmlText(r, g, b);
                        break;
                    case "html":
                        // The hex box holds digits without '#', so the prefix is added;
                        // textHtml_TextChanged has already checked that this text parses.
                        color = ColorTranslator.FromHtml("#" + this.textHtml.Text);
                        ret = ColorSystem.color2hsv(color);
                        this.setHsbValue(ret[0], ret[1], ret[2]);
                        this.setRgbValue(color.R, color.G, color.B);
                        break;
                    default:
                        return;
                }

                // Luma weights 0.299, 0.587 and 0.114; the text form is what setColorLocatorColor
                // reads back.
                double luminance = 0.299 * color.R + 0.587 * color.G + 0.114 * color.B;
                this.lumValue.Text = luminance.ToString();

                this.currentColorBox.BackColor = color;
                this.setColorLocatorColor(color);
                // During a drag the mouse handlers have already put the ring or markers at the
                // cursor; recomputing them from the numeric boxes here would move them away from
                // it.
                if (!this.dragging) this.adjustLocator();
                this.paintValueSlider();
                if (this.checkComplement.Checked) this.paintComplementColor();
                this.changeEnable = true;
            }
        }

        /// <summary>
        /// Wired to all three HSB boxes and to clicks on the current-color swatch.
        /// </summary>
        public void hsbChanged(object sender, EventArgs e)
        {
            if (this.hsbChange)
                this.colorChange("hsb");
        }

        /// <summary>
        /// Wired to the R, G and B boxes.
        /// </summary>
        public void rgbChanged(object sender, EventArgs e)
        {
            if (this.rgbChange)
                this.colorChange("rgb");
        }

        /// <summary>
        /// Parses once only as a test. Text that ColorTranslator rejects throws, the exception is
        /// swallowed, and the display keeps its previous color.
        /// </summary>
        private void textHtml_TextChanged(object sender, EventArgs e)
        {
            if (this.htmlChange)
            {
                try
                {
                    ColorTranslator.FromHtml("#" + this.textHtml.Text);
                    this.colorChange("html");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Each assignment raises that box's ValueChanged. A value outside 0–255 throws, because
        /// NumericUpDown rejects values beyond its Minimum and Maximum.
        /// </summary>
        public void setRgbValue(double r, double g, double b)
        {
            this.numR.Value = (decimal)r;
            this.numG.Value = (decimal)g;
            this.numB.Value = (decimal)b;
        }

        /// <summary>
        /// Takes S and B as 0–1 fractions and stores them as percentages, so 0.25 becomes 25.
        /// </summary>
        public void setHsbValue(double h, double s, double br)
        {
            this.numH.Value = (decimal)h;
            this.numS.Value = (decimal)(s * 100.0);
            this.numBr.Value = (decimal)(br * 100.0);
        }

        /// <summary>
        /// Components are truncated to int, so 127.9 becomes 127, and the '#' that ToHtml adds is
        /// stripped to match the hex box's digits-only form.
        /// </summary>
        public void setHtmlText(double r, double g, double b)
        {
            string color = ColorTranslator.ToHtml(Color.FromArgb((int)r, (int)g, (int)b));
            this.textHtml.Text = color.Replace("#", "");
        }


        private void labelFormat_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the text for the format chosen in the combo box and puts it on the clipboard. The
        /// case labels must match the combo items exactly; any other text copies nothing. The hex
        /// pieces are two lower-case digits per channel after Math.Round, whose decimal default
        /// rounds halves to even. The [DEC] formats print the decimal values as the boxes hold
        /// them.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            var r = ((int)Math.Round(this.numR.Value)).ToString("x2");
            var g = ((int)Math.Round(this.numG.Value)).ToString("x2");
            var b = ((int)Math.Round(this.numB.Value)).ToString("x2");

            switch (this.comboBoxFormat.Text)
            {
                // The formats based on the hex box reuse textHtml, changing only the letter case
                // and the '#'.
                case "[HEX] #rrggbb": Clipboard.SetText("#" + this.textHtml.Text.ToLower()); break;
                case "[HEX] #RRGGBB": Clipboard.SetText("#" + this.textHtml.Text.ToUpper()); break;

                case "[HEX] rrggbb": Clipboard.SetText(this.textHtml.Text.ToLower()); break;
                case "[HEX] RRGGBB": Clipboard.SetText(this.textHtml.Text.ToUpper()); break;

                case "[HEX] r,g,b": Clipboard.SetText($"{r.ToLower()},{g.ToLower()},{b.ToLower()}"); break;
                case "[HEX] R,G,B": Clipboard.SetText($"{r.ToUpper()},{g.ToUpper()},{b.ToUpper()}"); break;

                case "[DEC] r,g,b": Clipboard.SetText($"{this.numR.Value},{this.numG.Value},{this.numB.Value}"); break;
                case "[DEC] rgb(r,g,b)": Clipboard.SetText($"rgb({this.numR.Value},{this.numG.Value},{this.numB.Value})"); break;
                case "[DEC] h,s,b": Clipboard.SetText($"{this.numH.Value},{this.numS.Value},{this.numBr.Value}"); break;
                default: break;
            }
        }

        /// <summary>
        /// Turning the option on re-snaps the current swatch color through setCurrentColor so the
        /// numbers match the snapped gradients. Turning it off only repaints and leaves the already
        /// snapped values as they are.
        /// </summary>
        private void checkWebColor_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkWebColor.Checked)
            {
                this.webColorOnly = true;
                this.setCurrentColor(this.currentColorBox.BackColor);
                this.paintColorBox();
                this.paintValueSlider();
            }
            else
            {
                this.webColorOnly = false;
                this.paintColorBox();
                this.paintValueSlider();
            }
        }

        /// <summary>
        /// Unlike the H, S and B handlers, this one does not test Checked, so it also runs when the
        /// button is being unchecked. All six mode radios share panel4 and act as one group.
        /// </summary>
        private void radioR_CheckedChanged(object sender, EventArgs e)
        {
            this.setCurrentMode("r");
        }

        private void radioG_CheckedChanged(object sender, EventArgs e)
        {
            this.setCurrentMode("g");
        }

        private void radioB_CheckedChanged(object sender, EventArgs e)
        {
            this.setCurrentMode("b");
        }

        /// <summary>
        /// Begins an eyedropper drag. The ring moves to (127,127), the box's centre, which marks
        /// the middle screen pixel of the magnified capture that getScreenPixel will draw there.
        /// </summary>
        private void spuitBox_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            this.setCurrentLocation(new Point(127, 127));
        }

        /// <summary>
        /// Each move while the button is held samples the screen pixel under the cursor.
        /// setRgbValue then drives the normal "rgb" change path; because dragging is set, the ring
        /// stays at the centre and the box keeps showing the capture, since the repaint inside
        /// adjustLocator is skipped as well.
        /// </summary>
        private void spuitBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragging)
            {
                Cursor.Current = Cursors.Cross;
                Color getColorFromDisplay = this.getScreenPixel();
                this.setRgbValue(getColorFromDisplay.R, getColorFromDisplay.G, getColorFromDisplay.B);
            }
        }

        /// <summary>
        /// Ends the drag and restores the default cursor.
        /// </summary>
        private void spuitBox_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the 9×9 screen square centred on the cursor (offsets −4 to +4) and shows it in
        /// the box enlarged to 256×256 with nearest-neighbour scaling, so each screen pixel becomes
        /// a block of about 28 box pixels. It returns the centre pixel (4,4). The box now shows
        /// this capture, so getPointedColor reads from it until the gradient is repainted.
        /// </summary>
        public Color getScreenPixel()
        {
            Bitmap screenPixel = new Bitmap(9, 9);
            
            Bitmap resizedBm = new Bitmap(256, 256);

            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;

            Graphics gScreen = Graphics.FromImage(screenPixel);
            gScreen.CopyFromScreen(x - 4, y - 4, 0, 0, new Size(9, 9));


            Graphics g = Graphics.FromImage(resizedBm);
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.DrawImage(screenPixel, 0, 0, resizedBm.Width, resizedBm.Height);

            colorBox.Image = resizedBm;

            Color getColorFromDisplay = screenPixel.GetPixel(4, 4);
            gScreen.Dispose(); gScreen = null;
            g.Dispose(); g = null;

            return getColorFromDisplay;
        }

        /// <summary>
        /// The complement is the hue turned 180° with the same S and B, so H 300 gives 480 mod 360
        /// = 120.
        /// </summary>
        private void paintComplementColor()
        {
            double h = (double)((this.numH.Value + 180) % 360);
            double s = (double)(this.numS.Value / 100);
            double v = (double)(this.numBr.Value / 100);
            this.complementColorBox.BackColor = ColorSystem.hsbColor(h, s, v);
        }

        /// <summary>
        /// Clearing the option blanks the swatch to Transparent; while it is checked, colorChange
        /// keeps the swatch current.
        /// </summary>
        private void checkComplement_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkComplement.Checked)
            {
                this.paintComplementColor();
            }
            else
            {
                this.complementColorBox.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Clicking the complement swatch adopts its color: H rotates by 180, so 360 becomes 540
        /// mod 360 = 180. That runs the "hsb" change path, which also recomputes the complement
        /// from the new hue, and the box is then redrawn for that hue.
        /// </summary>
        private void complementColorBox_Click(object sender, EventArgs e)
        {
            if (this.checkComplement.Checked)
            {
                this.numH.Value = (this.numH.Value + 180) % 360;
                this.paintColorBox();
            }
        }


        /// <summary>
        /// Hides the tray icon before exiting so it does not remain in the notification area.
        /// </summary>
        private void exitQToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            notifyIcon1.Visible = false;
            Application.Exit();
        }
        /// <summary>
        /// Also wired to the eyedropper box; it repaints the gradient over the magnified capture.
        /// </summary>
        private void spuitBox_MouseClick(object sender, MouseEventArgs e)
        {
            paintColorBox();
        }

        /// <summary>
        /// TopMost mirrors the check box.
        /// </summary>
        private void checkBoxAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxAlwaysOnTop.Checked)
            {
                TopMost = true;
            }
            else
            {
                TopMost = false;
            }
        }

        /// <summary>
        /// Toggles the window; Activate brings the shown window to the front.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Visible)
            {
                Hide();
            }
            else
            {
                Show();
                Activate();
            }

            // アイコンダブルクリックで　「Hide / Show」　メニュー項目のテキストを　チェンジ
            this.showToolStripMenuItem.Text = Visible ? "Hide" : "Show";
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the menu text to the opposite action, then toggles, matching the tray double-click.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                showToolStripMenuItem.Text = "Show";
                Hide();
            }
            else
            {
                showToolStripMenuItem.Text = "Hide";
                Show();
            }
        }

        /// <summary>
        /// Shows the About dialog modally with this form as owner, then disposes it, since
        /// ShowDialog does not dispose the form.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About f = new About();
            f.ShowDialog(this);
            f.Dispose();
        }

        /// <summary>
        /// Disposes the designer container, which owns the tray icon and its menu, before the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The logic depends on these values: numH allows −32767 to 32767
        /// and starts at 360; numR, numG and numB are capped at 255, with red starting at 255; S
        /// and B start at 100. radioH starts checked to match currentMode. colorLocator sits inside
        /// colorBox, and it and both slider markers forward their mouse events to the box and
        /// slider handlers. Clicking the current-color swatch runs hsbChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numBr = new System.Windows.Forms.NumericUpDown();
            this.numS = new System.Windows.Forms.NumericUpDown();
            this.numH = new System.Windows.Forms.NumericUpDown();
            this.radioBr = new System.Windows.Forms.RadioButton();
            this.radioS = new System.Windows.Forms.RadioButton();
            this.radioH = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.numB = new System.Windows.Forms.NumericUpDown();
            this.numG = new System.Windows.Forms.NumericUpDown();
            this.numR = new System.Windows.Forms.NumericUpDown();
            this.textHtml = new System.Windows.Forms.TextBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.checkWebColor = new System.Windows.Forms.CheckBox();
            this.radioR = new System.Windows.Forms.RadioButton();
            this.radioG = new System.Windows.Forms.RadioButton();
            this.radioB = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.checkBoxAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.lumValue = new System.Windows.Forms.Label();
            this.labelLuminance = new System.Windows.Forms.Label();
            this.checkComplement = new System.Windows.Forms.CheckBox();
            this.complementColorBox = new System.Windows.Forms.PictureBox();
            this.colorBox = new System.Windows.Forms.PictureBox();
            this.colorLocator = new System.Windows.Forms.PictureBox();
            this.spuitBox = new System.Windows.Forms.PictureBox();
            this.valueSlider = new System.Windows.Forms.PictureBox();
            this.slideValueLocator1 = new System.Windows.Forms.PictureBox();
            this.slideValueLocator2 = new System.Windows.Forms.PictureBox();
            this.currentColorBox = new System.Windows.Forms.PictureBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).BeginInit();
            this.panel4.SuspendLayout();
            this.containerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.complementColorBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBox)).BeginInit();
            this.colorBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorLocator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spuitBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideValueLocator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideValueLocator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentColorBox)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.numBr);
            this.panel1.Controls.Add(this.numS);
            this.panel1.Controls.Add(this.numH);
            this.panel1.Location = new System.Drawing.Point(357, 77);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(78, 86);
            this.panel1.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label7.Location = new System.Drawing.Point(60, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "°";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label6.Location = new System.Drawing.Point(60, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "%";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label5.Location = new System.Drawing.Point(60, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "%";
            // 
            // numBr
            // 
            this.numBr.BackColor = System.Drawing.Color.White;
            this.numBr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numBr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.numBr.Location = new System.Drawing.Point(3, 55);
            this.numBr.Name = "numBr";
            this.numBr.Size = new System.Drawing.Size(52, 19);
            this.numBr.TabIndex = 5;
            this.numBr.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numBr.ValueChanged += new System.EventHandler(this.hsbChanged);
            // 
            // numS
            // 
            this.numS.BackColor = System.Drawing.Color.White;
            this.numS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.numS.Location = new System.Drawing.Point(3, 33);
            this.numS.Name = "numS";
            this.numS.Size = new System.Drawing.Size(52, 19);
            this.numS.TabIndex = 4;
            this.numS.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numS.ValueChanged += new System.EventHandler(this.hsbChanged);
            // 
            // numH
            // 
            this.numH.BackColor = System.Drawing.Color.White;
            this.numH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.numH.Location = new System.Drawing.Point(3, 11);
            this.numH.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numH.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numH.Name = "numH";
            this.numH.Size = new System.Drawing.Size(52, 19);
            this.numH.TabIndex = 3;
            this.numH.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numH.ValueChanged += new System.EventHandler(this.hsbChanged);
            // 
            // radioBr
            // 
            this.radioBr.AutoSize = true;
            this.radioBr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioBr.Location = new System.Drawing.Point(3, 55);
            this.radioBr.Name = "radioBr";
            this.radioBr.Size = new System.Drawing.Size(31, 16);
            this.radioBr.TabIndex = 2;
            this.radioBr.Text = "B";
            this.radioBr.UseVisualStyleBackColor = true;
            this.radioBr.CheckedChanged += new System.EventHandler(this.radioBr_CheckedChanged);
            // 
            // radioS
            // 
            this.radioS.AutoSize = true;
            this.radioS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioS.Location = new System.Drawing.Point(3, 33);
            this.radioS.Name = "radioS";
            this.radioS.Size = new System.Drawing.Size(30, 16);
            this.radioS.TabIndex = 1;
            this.radioS.Text = "S";
            this.radioS.UseVisualStyleBackColor = true;
            this.radioS.CheckedChanged += new System.EventHandler(this.radioS_CheckedChanged);
            // 
            // radioH
            // 
            this.radioH.AutoSize = true;
            this.radioH.Checked = true;
            this.radioH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioH.Location = new System.Drawing.Point(3, 11);
            this.radioH.Name = "radioH";
            this.radioH.Size = new System.Drawing.Size(31, 16);
            this.radioH.TabIndex = 0;
            this.radioH.TabStop = true;
            this.radioH.Text = "H";
            this.radioH.UseVisualStyleBackColor = true;
            this.radioH.CheckedChanged += new System.EventHandler(this.radioH_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.numB);
            this.panel2.Controls.Add(this.numG);
            this.panel2.Controls.Add(this.numR);
            this.panel2.Location = new System.Drawing.Point(357, 161);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(78, 83);
            this.panel2.TabIndex = 6;
            // 
            // numB
            // 
            this.numB.BackColor = System.Drawing.Color.White;
            this.numB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.numB.Location = new System.Drawing.Point(3, 52);
            this.numB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numB.Name = "numB";
            this.numB.Size = new System.Drawing.Size(52, 19);
            this.numB.TabIndex = 8;
            this.numB.ValueChanged += new System.EventHandler(this.rgbChanged);
            // 
            // numG
            // 
            this.numG.BackColor = System.Drawing.Color.White;
            this.numG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.numG.Location = new System.Drawing.Point(3, 30);
            this.numG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numG.Name = "numG";
            this.numG.Size = new System.Drawing.Size(52, 19);
            this.numG.TabIndex = 7;
            this.numG.ValueChanged += new System.EventHandler(this.rgbChanged);
            // 
            // numR
            // 
            this.numR.BackColor = System.Drawing.Color.White;
            this.numR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.numR.Location = new System.Drawing.Point(3, 8);
            this.numR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numR.Name = "numR";
            this.numR.Size = new System.Drawing.Size(52, 19);
            this.numR.TabIndex = 6;
            this.numR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numR.ValueChanged += new System.EventHandler(this.rgbChanged);
            // 
            // textHtml
            // 
            this.textHtml.BackColor = System.Drawing.Color.White;
            this.textHtml.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textHtml.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.textHtml.Location = new System.Drawing.Point(357, 271);
            this.textHtml.Name = "textHtml";
            this.textHtml.Size = new System.Drawing.Size(77, 19);
            this.textHtml.TabIndex = 7;
            this.textHtml.TextChanged += new System.EventHandler(this.textHtml_TextChanged);
            // 
            // labelFormat
            // 
            this.labelFormat.AutoSize = true;
            this.labelFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelFormat.Location = new System.Drawing.Point(188, 302);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(43, 12);
            this.labelFormat.TabIndex = 9;
            this.labelFormat.Text = "Format:";
            this.labelFormat.Click += new System.EventHandler(this.labelFormat_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonCopy.Location = new System.Drawing.Point(354, 296);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(80, 25);
            this.buttonCopy.TabIndex = 10;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // checkWebColor
            // 
            this.checkWebColor.AutoSize = true;
            this.checkWebColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.checkWebColor.Location = new System.Drawing.Point(7, 275);
            this.checkWebColor.Name = "checkWebColor";
            this.checkWebColor.Size = new System.Drawing.Size(109, 16);
            this.checkWebColor.TabIndex = 11;
            this.checkWebColor.Text = "Only Web Colors";
            this.checkWebColor.UseVisualStyleBackColor = true;
            this.checkWebColor.CheckedChanged += new System.EventHandler(this.checkWebColor_CheckedChanged);
            // 
            // radioR
            // 
            this.radioR.AutoSize = true;
            this.radioR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioR.Location = new System.Drawing.Point(3, 92);
            this.radioR.Name = "radioR";
            this.radioR.Size = new System.Drawing.Size(31, 16);
            this.radioR.TabIndex = 12;
            this.radioR.Text = "R";
            this.radioR.UseVisualStyleBackColor = true;
            this.radioR.CheckedChanged += new System.EventHandler(this.radioR_CheckedChanged);
            // 
            // radioG
            // 
            this.radioG.AutoSize = true;
            this.radioG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioG.Location = new System.Drawing.Point(3, 114);
            this.radioG.Name = "radioG";
            this.radioG.Size = new System.Drawing.Size(31, 16);
            this.radioG.TabIndex = 13;
            this.radioG.Text = "G";
            this.radioG.UseVisualStyleBackColor = true;
            this.radioG.CheckedChanged += new System.EventHandler(this.radioG_CheckedChanged);
            // 
            // radioB
            // 
            this.radioB.AutoSize = true;
            this.radioB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.radioB.Location = new System.Drawing.Point(3, 136);
            this.radioB.Name = "radioB";
            this.radioB.Size = new System.Drawing.Size(31, 16);
            this.radioB.TabIndex = 14;
            this.radioB.Text = "B";
            this.radioB.UseVisualStyleBackColor = true;
            this.radioB.CheckedChanged += new System.EventHandler(this.radioB_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioB);
            this.panel4.Controls.Add(this.radioR);
            this.panel4.Controls.Add(this.radioG);
            this.panel4.Controls.Add(this.radioH);
            this.panel4.Controls.Add(this.radioS);
            this.panel4.Controls.Add(this.radioBr);
            this.panel4.Location = new System.Drawing.Point(313, 77);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(38, 167);
            this.panel4.TabIndex = 13;
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.containerPanel.Controls.Add(this.checkBoxAlwaysOnTop);
            this.containerPanel.Controls.Add(this.label1);
            this.containerPanel.Controls.Add(this.labelFormat);
            this.containerPanel.Controls.Add(this.comboBoxFormat);
            this.containerPanel.Controls.Add(this.lumValue);
            this.containerPanel.Controls.Add(this.textHtml);
            this.containerPanel.Controls.Add(this.buttonCopy);
            this.containerPanel.Controls.Add(this.labelLuminance);
            this.containerPanel.Controls.Add(this.checkComplement);
            this.containerPanel.Controls.Add(this.complementColorBox);
            this.containerPanel.Controls.Add(this.colorBox);
            this.containerPanel.Controls.Add(this.spuitBox);
            this.containerPanel.Controls.Add(this.valueSlider);
            this.containerPanel.Controls.Add(this.slideValueLocator1);
            this.containerPanel.Controls.Add(this.slideValueLocator2);
            this.containerPanel.Controls.Add(this.panel4);
            this.containerPanel.Controls.Add(this.currentColorBox);
            this.containerPanel.Controls.Add(this.checkWebColor);
            this.containerPanel.Controls.Add(this.panel1);
            this.containerPanel.Controls.Add(this.panel2);
            this.containerPanel.Location = new System.Drawing.Point(0, 0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(464, 362);
            this.containerPanel.TabIndex = 15;
            // 
            // checkBoxAlwaysOnTop
            // 
            this.checkBoxAlwaysOnTop.AutoSize = true;
            this.checkBoxAlwaysOnTop.Location = new System.Drawing.Point(7, 296);
            this.checkBoxAlwaysOnTop.Name = "checkBoxAlwaysOnTop";
            this.checkBoxAlwaysOnTop.Size = new System.Drawing.Size(100, 16);
            this.checkBoxAlwaysOnTop.TabIndex = 22;
            this.checkBoxAlwaysOnTop.Text = "Always on Top";
            this.checkBoxAlwaysOnTop.UseVisualStyleBackColor = true;
            this.checkBoxAlwaysOnTop.CheckedChanged += new System.EventHandler(this.checkBoxAlwaysOnTop_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(316, 273);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "Hex: #";
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.FormattingEnabled = true;
            this.comboBoxFormat.Items.AddRange(new object[] {
            "[HEX] #rrggbb",
            "[HEX] #RRGGBB",
            "[HEX] rrggbb",
            "[HEX] RRGGBB",
            "[HEX] r,g,b",
            "[HEX] R,G,B",
            "[DEC] r,g,b",
            "[DEC] rgb(r,g,b)",
            "[DEC] h,s,b"});
            this.comboBoxFormat.Location = new System.Drawing.Point(237, 299);
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.Size = new System.Drawing.Size(114, 20);
            this.comboBoxFormat.TabIndex = 11;
            // 
            // lumValue
            // 
            this.lumValue.Location = new System.Drawing.Point(381, 247);
            this.lumValue.Name = "lumValue";
            this.lumValue.Size = new System.Drawing.Size(47, 23);
            this.lumValue.TabIndex = 20;
            this.lumValue.Text = "0";
            this.lumValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLuminance
            // 
            this.labelLuminance.AutoSize = true;
            this.labelLuminance.Location = new System.Drawing.Point(314, 247);
            this.labelLuminance.Name = "labelLuminance";
            this.labelLuminance.Size = new System.Drawing.Size(61, 12);
            this.labelLuminance.TabIndex = 19;
            this.labelLuminance.Text = "Luminance:";
            // 
            // checkComplement
            // 
            this.checkComplement.AutoSize = true;
            this.checkComplement.Location = new System.Drawing.Point(313, 55);
            this.checkComplement.Name = "checkComplement";
            this.checkComplement.Size = new System.Drawing.Size(87, 16);
            this.checkComplement.TabIndex = 18;
            this.checkComplement.Text = "Complement";
            this.checkComplement.UseVisualStyleBackColor = true;
            this.checkComplement.CheckedChanged += new System.EventHandler(this.checkComplement_CheckedChanged);
            // 
            // complementColorBox
            // 
            this.complementColorBox.BackColor = System.Drawing.Color.Transparent;
            this.complementColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.complementColorBox.Location = new System.Drawing.Point(403, 50);
            this.complementColorBox.Name = "complementColorBox";
            this.complementColorBox.Size = new System.Drawing.Size(32, 25);
            this.complementColorBox.TabIndex = 17;
            this.complementColorBox.TabStop = false;
            this.complementColorBox.Click += new System.EventHandler(this.complementColorBox_Click);
            // 
            // colorBox
            // 
            this.colorBox.BackColor = System.Drawing.Color.Black;
            this.colorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBox.Controls.Add(this.colorLocator);
            this.colorBox.Location = new System.Drawing.Point(7, 12);
            this.colorBox.Margin = new System.Windows.Forms.Padding(0);
            this.colorBox.Name = "colorBox";
            this.colorBox.Size = new System.Drawing.Size(256, 256);
            this.colorBox.TabIndex = 0;
            this.colorBox.TabStop = false;
            // 
            // colorLocator
            // 
            this.colorLocator.BackColor = System.Drawing.Color.Transparent;
            this.colorLocator.Location = new System.Drawing.Point(-6, -6);
            this.colorLocator.Margin = new System.Windows.Forms.Padding(0);
            this.colorLocator.Name = "colorLocator";
            this.colorLocator.Size = new System.Drawing.Size(12, 12);
            this.colorLocator.TabIndex = 5;
            this.colorLocator.TabStop = false;
            this.colorLocator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.colorBox_MouseDown);
            this.colorLocator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.colorBox_MouseMove);
            this.colorLocator.MouseUp += new System.Windows.Forms.MouseEventHandler(this.colorBox_MouseUp);
            // 
            // spuitBox
            // 
            this.spuitBox.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.spuitBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spuitBox.Image = global::ColorPicker.Properties.Resources.spuit;
            this.spuitBox.Location = new System.Drawing.Point(403, 12);
            this.spuitBox.Name = "spuitBox";
            this.spuitBox.Size = new System.Drawing.Size(32, 32);
            this.spuitBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.spuitBox.TabIndex = 14;
            this.spuitBox.TabStop = false;
            this.spuitBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.spuitBox_MouseClick);
            this.spuitBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.spuitBox_MouseDown);
            this.spuitBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.spuitBox_MouseMove);
            this.spuitBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.spuitBox_MouseUp);
            // 
            // valueSlider
            // 
            this.valueSlider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.valueSlider.Location = new System.Drawing.Point(277, 12);
            this.valueSlider.Margin = new System.Windows.Forms.Padding(0);
            this.valueSlider.Name = "valueSlider";
            this.valueSlider.Size = new System.Drawing.Size(20, 256);
            this.valueSlider.TabIndex = 1;
            this.valueSlider.TabStop = false;
            // 
            // slideValueLocator1
            // 
            this.slideValueLocator1.BackColor = System.Drawing.Color.Transparent;
            this.slideValueLocator1.Image = global::ColorPicker.Properties.Resources.locator1;
            this.slideValueLocator1.Location = new System.Drawing.Point(267, 8);
            this.slideValueLocator1.Margin = new System.Windows.Forms.Padding(0);
            this.slideValueLocator1.Name = "slideValueLocator1";
            this.slideValueLocator1.Size = new System.Drawing.Size(9, 9);
            this.slideValueLocator1.TabIndex = 4;
            this.slideValueLocator1.TabStop = false;
            this.slideValueLocator1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.valueSlider_MouseDown);
            this.slideValueLocator1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.valueSlider_MouseMove);
            this.slideValueLocator1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.valueSlider_MouseUp);
            // 
            // slideValueLocator2
            // 
            this.slideValueLocator2.BackColor = System.Drawing.Color.Transparent;
            this.slideValueLocator2.Image = global::ColorPicker.Properties.Resources.locator2;
            this.slideValueLocator2.Location = new System.Drawing.Point(298, 8);
            this.slideValueLocator2.Margin = new System.Windows.Forms.Padding(0);
            this.slideValueLocator2.Name = "slideValueLocator2";
            this.slideValueLocator2.Size = new System.Drawing.Size(9, 9);
            this.slideValueLocator2.TabIndex = 3;
            this.slideValueLocator2.TabStop = false;
            this.slideValueLocator2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.valueSlider_MouseDown);
            this.slideValueLocator2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.valueSlider_MouseMove);
            this.slideValueLocator2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.valueSlider_MouseUp);
            // 
            // currentColorBox
            // 
            this.currentColorBox.BackColor = System.Drawing.Color.Red;
            this.currentColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentColorBox.Location = new System.Drawing.Point(313, 12);
            this.currentColorBox.Name = "currentColorBox";
            this.currentColorBox.Size = new System.Drawing.Size(84, 32);
            this.currentColorBox.TabIndex = 2;
            this.currentColorBox.TabStop = false;
            this.currentColorBox.Click += new System.EventHandler(this.hsbChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ColorPicker";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitQToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(117, 76);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(113, 6);
            // 
            // exitQToolStripMenuItem
            // 
            this.exitQToolStripMenuItem.Name = "exitQToolStripMenuItem";
            this.exitQToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitQToolStripMenuItem.Text = "Exit(&X)";
            this.exitQToolStripMenuItem.Click += new System.EventHandler(this.exitQToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(447, 335);
            this.Controls.Add(this.containerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "ColorPicker";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.complementColorBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBox)).EndInit();
            this.colorBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorLocator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spuitBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideValueLocator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slideValueLocator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentColorBox)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
