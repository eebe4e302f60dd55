/*
 * Draws up to three vertical progress bars side by side under a text header, each filling from the
 * bottom in its own color. Every public setter clamps its input, stores it and invalidates both
 * the control and panelBars, which raises panelBars_Paint. That handler renders the bars into an
 * off-screen bitmap and then copies it to the panel. It uses the shared minimum, each bar's own
 * maximum and value, and the current bar count. BarPercent turns each value into a 0 to 1 fill
 * fraction, so a stored value that falls outside a later-changed range still draws within the
 * panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class VerticalProgressBarHeaderText : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Lower bound shared by all three bars; each bar has its own maximum and value below.
        /// </summary>
        int _myMinimum;
        int _myMaximum1;
        int _myMaximum2;
        int _myMaximum3;
         /// <summary>
         /// Number of bars drawn, kept between 1 and 3 by the Bars setter.
         /// </summary>
         int _myBars;
        int _myValue1;
        int _myValue2;
        int _myValue3;
        /// <summary>
        /// Fill colors of the first, second and third bar, in left-to-right order.
        /// </summary>
        Color _myProgressBarColor1;
        Color _myProgressBarColor2;
        Color _myProgressBarColor3;
        
        #region "Win Form Designer generated code "

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drawing surface for the bars; its Paint event is wired to panelBars_Paint in the
        /// constructor.
        /// </summary>
        private CustomPanel panelBars;
        private Panel panelHeaderText;
        private Label labelHeader;

        /// <summary>
        /// Also releases the reusable background brush created in the constructor, but only when
        /// disposing explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing && backgroundBrush != null) {
                backgroundBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 32x17 header panel at the top and the bars panel from y=18 with height 62 in
        /// a 28x80 control. The bars panel is anchored top, bottom and left, so it stretches
        /// vertically with the control but keeps its width.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeaderText = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.panelBars = new CustomPanel();
            this.panelHeaderText.SuspendLayout();
            this.panelBars.SuspendLayout();
            this.SuspendLayout();
           
            this.panelHeaderText.BackColor = System.Drawing.Color.White;
            this.panelHeaderText.Controls.Add(this.labelHeader);
            this.panelHeaderText.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderText.Name = "panelHeaderText";
            this.panelHeaderText.Size = new System.Drawing.Size(32, 17);
           
            this.labelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeader.Location = new System.Drawing.Point(0, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(28, 13);
            this.labelHeader.Text = "txt";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
            this.panelBars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panelBars.Location = new System.Drawing.Point(0, 18);
            this.panelBars.Name = "panelBars";
            this.panelBars.Size = new System.Drawing.Size(28, 62);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelHeaderText);
            this.Controls.Add(this.panelBars);
            this.Name = "VerticalProgressBarHeaderText";
            this.Size = new System.Drawing.Size(28, 80);
            this.panelHeaderText.ResumeLayout(false);
            this.panelBars.ResumeLayout(false);
            this.ResumeLayout(false);
        }	
        #endregion 
        
        /// <summary>
        /// Defaults show two bars at 50 and 25 out of 0 to 100; the third bar's value of 12 is kept
        /// for when Bars is raised to 3.
        /// </summary>
        public VerticalProgressBarHeaderText()
        {
            InitializeComponent();
            // Clears the placeholder text that InitializeComponent put in the header label.
            this.HeaderText = "";
            _myMinimum = 0;
            _myMaximum1 = _myMaximum2 = _myMaximum3 = 100;
            _myBars = 2;
            _myValue1 = 50;
            _myValue2 = 25;
            _myValue3 = 12;
            _myProgressBarColor1 = System.Drawing.Color.Blue;
            _myProgressBarColor2 = System.Drawing.Color.Green;
            _myProgressBarColor3 = System.Drawing.Color.Maroon;
            // Created once and recolored on every paint instead of being allocated per paint;
            // Dispose releases it.
            this.backgroundBrush = new System.Drawing.SolidBrush(this.BackColor);
            // Subscribed after InitializeComponent because panelBars does not exist before that
            // call.
            this.panelBars.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBars_Paint);
        }
		private System.Drawing.SolidBrush backgroundBrush;
        
        /// <summary>
        /// Out-of-range input snaps to 3 or 1, e.g. 5 becomes 3 and 0 becomes 1. Those branches
        /// repaint even when the count is already at the limit, while an in-range value repaints
        /// only when it changes.
        /// </summary>
        public int Bars
        {
            get { return _myBars; }

            set
            {
               
                // Stop values less than minimum or greater than maximum
                // being used.
                    if (value > 3)
                {
                    _myBars = 3;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                    else if (value < 1)
                {
                    _myBars = 1;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myBars != value)
                {
                    _myBars = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }

        /// <summary>
        /// Negative input becomes 0, and input above Maximum1 becomes Maximum1; Maximum2 and
        /// Maximum3 are not compared here. Stored values are not re-clamped, so a value now below
        /// the minimum draws as an empty bar through BarPercent.
        /// </summary>
        public int Minimum
        {
            get { return _myMinimum; }

            set
            {
                // Prevent negative values.
                if (value < 0)
                {
                    _myMinimum = 0;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (value > _myMaximum1) // value can't be greater than _myMaximum
                {
                    _myMinimum = _myMaximum1;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myMinimum != value)
                {
                    _myMinimum = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }

        /// <summary>
        /// A maximum below the minimum is raised to the minimum, leaving an empty range for which
        /// BarPercent returns 0. Value1 is not re-clamped when the maximum shrinks, so a larger
        /// stored value draws as a full bar.
        /// </summary>
        public int Maximum1
        {
            get { return _myMaximum1; }

            set
            {
                // Make sure that the value is greater than the minimum.
                if (value < _myMinimum)
                {
                    _myMaximum1 = _myMinimum;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myMaximum1 != value)
                {
                    _myMaximum1 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }
        /// <summary>
        /// Same rule as Maximum1, applied to the second bar's range.
        /// </summary>
        public int Maximum2
        {
            get { return _myMaximum2; }

            set
            {
                // Make sure that the value is greater than the minimum.
                if (value < _myMinimum)
                {
                    _myMaximum2 = _myMinimum;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myMaximum2 != value)
                {
                    _myMaximum2 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }
        /// <summary>
        /// Same rule as Maximum1, applied to the third bar's range.
        /// </summary>
        public int Maximum3
        {
            get { return _myMaximum3; }

            set
            {
                // Make sure that the value is greater than the minimum.
                if (value < _myMinimum)
                {
                    _myMaximum3 = _myMinimum;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myMaximum3 != value)
                {
                    _myMaximum3 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }

        /// <summary>
        /// Clamped to Minimum..Maximum1 at the moment of setting, e.g. 150 with a 0 to 100 range
        /// stores 100. It repaints when the stored value changes or the input was out of range.
        /// </summary>
        public int Value1
        {
            set
            {
                // Make sure that the value does not stray outside the valid range.
                if (value < _myMinimum)
                {
                    _myValue1 = _myMinimum;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (value > _myMaximum1)
                {
                    _myValue1 = _myMaximum1;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myValue1 != value)
                {
                    _myValue1 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }

            get { return _myValue1; }
        }

        /// <summary>
        /// Same clamp as Value1, checked against Maximum2.
        /// </summary>
        public int Value2
        {
            set
            {
                // Make sure that the value does not stray outside the valid range.
                if (value < _myMinimum)
                {
                    _myValue2 = _myMinimum;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (value > _myMaximum2)
                {
                    _myValue2 = _myMaximum2;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myValue2 != value)
                {
                    _myValue2 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }

            get { return _myValue2; }
        }
        /// <summary>
        /// Same clamp as Value1, checked against Maximum3; this bar is drawn only when Bars is 3.
        /// </summary>
        public int Value3
        {
            set
            {
                // Make sure that the value does not stray outside the valid range.
                if (value < _myMinimum)
                {
                    _myValue3 = _myMinimum;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (value > _myMaximum3)
                {
                    _myValue3 = _myMaximum3;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
                else if (_myValue3 != value)
                {
                    _myValue3 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }

            get { return _myValue3; }
        }

        /// <summary>
        /// Changing a color repaints; assigning the color already stored does nothing.
        /// </summary>
        public Color BarColor1
        {
            get { return _myProgressBarColor1; }

            set
            {
                if (_myProgressBarColor1 != value)
                {
                    _myProgressBarColor1 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }
        public Color BarColor2
        {
            get { return _myProgressBarColor2; }

            set
            {
                if (_myProgressBarColor2 != value)
                {
                    _myProgressBarColor2 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }
        public Color BarColor3
        {
            get { return _myProgressBarColor3; }

            set
            {
                if (_myProgressBarColor3 != value)
                {
                    _myProgressBarColor3 = value;
                    this.Invalidate();
                    this.panelBars.Invalidate();
                }
            }
        }

        /// <summary>
        /// Builds the whole frame in a bitmap the size of the panel's client area, so the screen
        /// receives one DrawImage instead of several separate fills.
        /// </summary>
        private void panelBars_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g;
            System.Drawing.Rectangle r;

            // Copy rectangle ToClientArea
            r = this.panelBars.ClientRectangle;

            g = e.Graphics;

            //To stop flicker, draw things to an bitmap and then transfer it to the window.
            Bitmap buffer;
            Graphics gBuffer;

            buffer = new Bitmap(r.Width, this.panelBars.ClientRectangle.Height);
            gBuffer = Graphics.FromImage(buffer);

            // Copies the current BackColor into the shared brush, so a BackColor change made after
            // construction is honored.
            backgroundBrush.Color = this.BackColor;
            gBuffer.FillRectangle(backgroundBrush,0, 0, this.panelBars.ClientRectangle.Width, this.panelBars.ClientRectangle.Height);

            // Figure out the width of the background to determin how large to make each progress bar
            double width;
            width=1;
            // Each bar gets this fraction of the panel width: 1 for one bar, 0.5 for two, 0.33 for
            // three.
            if (_myBars == 2) width = 0.5;
            else if (_myBars == 3) width = 0.33;
            else if (_myBars == 0) width = 0;

            System.Drawing.SolidBrush brush;
            float percent;

            // Calculate the percentage filled.
            {
                brush = new System.Drawing.SolidBrush(_myProgressBarColor1);

                // Calculate area for drawing the progress bar.
                percent = BarPercent(_myValue1, _myMinimum, _myMaximum1);
                // Worked example with the 28x62 designer size and the defaults: Value1 50 of 0 to
                // 100 gives 0.5, so the height is 31. Y moves down by 62 - 31 = 31, and the width
                // is (int)(28 * 0.5) = 14, so the bar fills the lower half of the left column.
                r = this.panelBars.ClientRectangle;
                r.Height = (int)((r.Height) * percent);
                r.Y += this.panelBars.ClientRectangle.Height - r.Height; // Invert direction to fill from bottom up
                r.Width = (int)((r.Width) * width); // Creates multiple progress bars
                gBuffer.FillRectangle(brush, r);
                brush.Dispose();
                // The second bar uses the same height math and is shifted right by one column. For
                // example, Value2 25 gives height (int)15.5 = 15, Y 47 and X 14 when there are two
                // bars.
                if (_myBars >= 2)
                {
                    brush = new System.Drawing.SolidBrush(_myProgressBarColor2);

                    // Calculate area for drawing the progress bar.
                    percent = BarPercent(_myValue2, _myMinimum, _myMaximum2);
                    r = this.panelBars.ClientRectangle;
                    r.Height = (int)((r.Height) * percent);
                    r.Y += this.panelBars.ClientRectangle.Height - r.Height; // Invert direction to fill from bottom up 
                    r.Width = (int)((r.Width) * width);
                    r.X += (int)(this.panelBars.Width * width);
                    gBuffer.FillRectangle(brush, r);
                    brush.Dispose();
                }
                // With three bars, the factor 0.33 on a 28-pixel panel gives columns 9 pixels wide
                // at X 0, 9 and 18. The last pixel column is left to the border line.
                if (_myBars >= 3)
                {
                    brush = new System.Drawing.SolidBrush(_myProgressBarColor3);
                    // Calculate area for drawing the progress bar.
                    percent = BarPercent(_myValue3, _myMinimum, _myMaximum3);
                    r = this.panelBars.ClientRectangle;
                    r.Height = (int)((r.Height) * percent);
                    r.Y += this.panelBars.ClientRectangle.Height - r.Height; // Invert direction to fill from bottom up 
                    r.Width = (int)((r.Width) * width);
                    r.X += 2 * (int)(this.panelBars.Width * width);
                    gBuffer.FillRectangle(brush, r);
                    brush.Dispose();
                }

                // Draw a sunken border.
                System.Drawing.Pen p1, p2;
                // Dark gray on the top and left edges and white on the bottom and right edges give
                // a sunken look. The right and bottom lines sit at Width - 1 and Height - 1, so
                // the 1-pixel pens stay inside the client area.
                p1 = new System.Drawing.Pen(Color.DarkGray, 1f);
                p2 = new System.Drawing.Pen(Color.White, 1f);

                gBuffer.DrawLine(p1, this.panelBars.ClientRectangle.Left, this.panelBars.ClientRectangle.Top,
                    (int)(this.panelBars.ClientRectangle.Width - p1.Width), this.panelBars.ClientRectangle.Top);
                gBuffer.DrawLine(p1, this.panelBars.ClientRectangle.Left, this.panelBars.ClientRectangle.Top,
                    this.panelBars.ClientRectangle.Left, (int)(this.panelBars.ClientRectangle.Height - p1.Width));

                gBuffer.DrawLine(p2, this.panelBars.ClientRectangle.Left, (int)(this.panelBars.ClientRectangle.Height - p2.Width),
                    (int)(this.panelBars.ClientRectangle.Width - p2.Width), (int)(this.panelBars.ClientRectangle.Height - p2.Width));
                gBuffer.DrawLine(p2, (int)(this.panelBars.ClientRectangle.Width - p2.Width), this.panelBars.ClientRectangle.Top,
                    (int)(this.panelBars.ClientRectangle.Width - p2.Width), (int)(this.panelBars.ClientRectangle.Height - p2.Width));

                p1.Dispose();
                p2.Dispose();

                // The frame reaches the screen only here; the buffer and its Graphics are then
                // disposed because each paint allocates new ones.
                g.DrawImage(buffer, 0, 0);
                gBuffer.Dispose();
                buffer.Dispose();
            }
            return;
        }

        /// <summary>
        /// Maps a value to its fraction of the range, clamped to 0..1; an empty or inverted range
        /// returns 0, so there is no division by zero. Example: value 30, minimum 10 and maximum 50
        /// give 20 / 40 = 0.5.
        /// </summary>
        private static float BarPercent(int value, int minimum, int maximum)
        {
            if (maximum <= minimum) return 0f;
            float percent = (float)(value - minimum) / (float)(maximum - minimum);
            return Math.Max(0f, Math.Min(1f, percent));
        }

        /// <summary>
        /// Reads and writes the header label directly; the bars are not repainted.
        /// </summary>
        public string HeaderText
        {
            get { return this.labelHeader.Text; }
            set
            { 
                this.labelHeader.Text = value;
            }
        }

        /// <summary>
        /// Passes the font straight through to the header label.
        /// </summary>
        public Font HeaderFont
        {
            get { return this.labelHeader.Font; }
            set
            {
                this.labelHeader.Font = value;
            }

        }
        }	
    
    }
