/*
 * A small gauge that draws one to three vertical bars under a header label. Each bar fills upward
 * in proportion to its value, between a shared minimum and that bar's own maximum. Property
 * setters clamp their input, store it and call Invalidate, and the bars panel's Paint handler then
 * renders everything from the stored fields. Optional value labels sit at the bottom of the bars
 * panel. The Bars setter positions them, but only when Bars is set while ShowLabels is true, and
 * each Value setter shows or hides its own label and sets its text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CustomControls
{
    public class VerticalProgressBarHeaderText : UserControl
    {
        #region paint variables
        private int _myMinimum;
        private int _myMaximum1;
        private int _myMaximum2;
        private int _myMaximum3;
        private int _myBars;
        private int _myValue1;
        private int _myValue2;
        private int _myValue3;
        private int _myMinimumLabelVisible; // Minimum bar value to display the value label (ie. to reduce clutter)
        private bool _myShowLabels;
        private Color _myProgressBarColor1;
        private Color _myProgressBarColor2;
        private Color _myProgressBarColor3;
        /// <summary>
        /// Created once from BackColor in the constructor, so a later BackColor change never
        /// reaches the painted background.
        /// </summary>
        private SolidBrush backgroundBrush;		// Solid brush used to paint the background

        #endregion

        private System.ComponentModel.IContainer components;

        private CustomPanel panelBars;
        private System.Windows.Forms.Panel panelHeaderText;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Label label3;

        public VerticalProgressBarHeaderText()
        {
            InitializeComponent();

            HeaderText = "";

            label1.ForeColor = Color.White;
            label2.ForeColor = Color.White;
            label3.ForeColor = Color.White;

            // ShowLabels goes through its setter here and hides all three labels. The fields below
            // are assigned directly, so no clamping, Invalidate or label text update happens, and
            // the labels keep their designer text until a Value setter runs.
            ShowLabels = false;
            _myMinimumLabelVisible = 6;  // should be in range 6 to 100
            _myMinimum = 0; // should be in range (-32768, 32767)
            _myMaximum1 = _myMaximum2 = _myMaximum3 = 100; // should be in range (-32768, 32767)
            _myBars = 2; // should be in range 1 to 3
            _myValue1 = 50; // should be in range (-32768, 32767)
            _myValue2 = 25; // should be in range (-32768, 32767)
            _myValue3 = 12; // should be in range (-32768, 32767)
            _myProgressBarColor1 = Color.Blue;
            // Each label's background matches its bar colour. The BarColor setters later change
            // only the bar field, not the label.
            label1.BackColor = _myProgressBarColor1;
            _myProgressBarColor2 = Color.Green;
            label2.BackColor = _myProgressBarColor2;
            _myProgressBarColor3 = Color.Maroon;
            label3.BackColor = _myProgressBarColor3;
            backgroundBrush = new SolidBrush(BackColor);

            panelBars.Paint += new PaintEventHandler(panelBars_Paint);
            this.Invalidated += delegate { panelBars.Invalidate(); };
        }

        #region paint functions
        /// <summary>
        /// Showing labels moves all three to the bottom edge of panelBars; at the designer size,
        /// panel height 62 minus label height 9 gives a Top of 53. Hiding them turns all three off
        /// whatever the bar count.
        /// </summary>
        public bool ShowLabels
        {
            get { return _myShowLabels; }
            set 
            {
                _myShowLabels = value;

                if (_myShowLabels)
                {
                    this.label1.Visible = true;
                    this.label2.Visible = true;
                    this.label3.Visible = true;
                    label1.Top = panelBars.Height - label1.Height;
                    label2.Top = panelBars.Height - label2.Height;
                    label3.Top = panelBars.Height - label3.Height;
                }
                else
                {
                    this.label1.Visible = false;
                    this.label2.Visible = false;
                    this.label3.Visible = false;
                }
            }
        }

        /// <summary>
        /// Values below 6 become 6, and larger values are kept as given. Labels already visible are
        /// not rechecked, so the new threshold applies from the next Value setter call.
        /// </summary>
        public Int32 MinimumBarHeightForLabels
        {
            get { return _myMinimumLabelVisible; }
            set 
            {                
                if (value < 6)  // limit to 6
                {
                    _myMinimumLabelVisible = 6;
                } 
                else 
                {
                    _myMinimumLabelVisible = value;
                }
                
            }
        }

        /// <summary>
        /// Clamps to the range 1 to 3 and invalidates after a clamp or a change. When labels are
        /// shown, it then lays them out. Three bars use 10-pixel labels at 1, 11 and 22 with a
        /// 4-point font. Two bars use 16-pixel labels at 1 and 17, with label3 hidden. One bar
        /// centres label1 and hides the others.
        /// </summary>
        public Int32 Bars
        {
            get { return _myBars; }
            set
            {
                if (value > 3) // limit to 3
                {
                    this._myBars = 3;
                    this.Invalidate();
                }
                else if (value < 1) // limit to 1
                {
                    this._myBars = 1;
                    this.Invalidate();
                }
                else if (this._myBars != value)
                {
                    this._myBars = value;
                    this.Invalidate();
                }

                if (ShowLabels)
                {
                    if (_myBars == 3)
                    {
                        this.label1.Left = 1;
                        this.label1.Width = 10;
                        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                        this.label2.Left = label1.Width + 1;
                        this.label2.Width = 10;
                        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                        this.label3.Visible = true;
                        this.label3.Left = label1.Width + label2.Width + 2;
                        this.label3.Width = 10;
                        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    }
                    else if (_myBars == 2)
                    {
                        this.label1.Left = 1;
                        this.label1.Width = 16;
                        
                        this.label2.Left = 17;
                        this.label2.Width = 16;

                        this.label3.Visible = false;
                    }
                    else
                    {
                        // With the designer label width of 13 and a control width of 28, Left is
                        // (28 - 13) / 2 = 7.
                        this.label1.Left = (this.Width - label1.Width) / 2;
                        this.label2.Visible = false;
                        this.label3.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clamped to at least 0 and at most Maximum1; Maximum2 and Maximum3 are not consulted
        /// here.
        /// </summary>
        public Int32 Minimum
        {
            get { return _myMinimum; }
            set
            {
                if (value < 0)
                {
                    this._myMinimum = 0;
                    this.Invalidate();
                }
                else if (value > this._myMaximum1)
                {
                    this._myMinimum = this._myMaximum1;
                    this.Invalidate();
                }
                else if (this._myMinimum != value)
                {
                    this._myMinimum = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// A value below Minimum is raised to Minimum, and there is no upper bound.
        /// </summary>
        public Int32 Maximum1
        {
            get { return _myMaximum1; }
            set
            {
                if (value < this._myMinimum)
                {
                    this._myMaximum1 = this._myMinimum;
                    this.Invalidate();
                }
                else if (this._myMaximum1 != value)
                {
                    this._myMaximum1 = value;
                    this.Invalidate();
                }
            }
        }
        public Int32 Maximum2
        {
            get { return _myMaximum2; }
            set
            {
                if (value < this._myMinimum)
                {
                    this._myMaximum2 = this._myMinimum;
                    this.Invalidate();
                }
                else if (this._myMaximum2 != value)
                {
                    this._myMaximum2 = value;
                    this.Invalidate();
                }
            }
        }
        public Int32 Maximum3
        {
            get { return _myMaximum3; }
            set
            {
                if (value < this._myMinimum)
                {
                    this._myMaximum3 = this._myMinimum;
                    this.Invalidate();
                }
                else if (this._myMaximum3 != value)
                {
                    this._myMaximum3 = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Clamps into the range Minimum to Maximum1 and invalidates after a clamp or a change. A
        /// value below Minimum always hides the label. Otherwise the label follows ShowLabels, but
        /// only when the stored value changes or is clamped at the top, so an equal value leaves
        /// visibility as it was. Any result at or below MinimumBarHeightForLabels then hides the
        /// label (for example, 5 with the default of 6), and the text is refreshed on every call.
        /// </summary>
        public Int32 Value1
        {
            get { return _myValue1; }
            set
            {
                //update value1
                if (value < this._myMinimum)
                {
                    this._myValue1 = this._myMinimum;
                    label1.Visible = false;
                    this.Invalidate();
                }
                else if (value > this._myMaximum1)
                {
                    this._myValue1 = this._myMaximum1;
                    label1.Visible = _myShowLabels;
                    this.Invalidate();
                }
                else if (this._myValue1 != value)
                {
                    this._myValue1 = value;
                    label1.Visible = _myShowLabels;
                    this.Invalidate();
                }

                // Hide the top value label when the value is too low and it becomes illegible
                if (this._myValue1 <= _myMinimumLabelVisible)
                {
                    label1.Visible = false;
                }
                label1.Text = this._myValue1.ToString();
            }
        }

        /// <summary>
        /// Works like Value1 but against Maximum2, and shows the label only when at least two bars
        /// are in use.
        /// </summary>
        public Int32 Value2
        {
            get { return _myValue2; }
            set
            {
                //update value2
                if (value < this._myMinimum)
                {
                    this._myValue2 = this._myMinimum;
                    label2.Visible = false;
                    this.Invalidate();
                }
                else if (value > this._myMaximum2)
                {
                    this._myValue2 = this._myMaximum2;
                    label2.Visible = _myShowLabels && this._myBars >= 2;
                    this.Invalidate();
                }
                else if (this._myValue2 != value)
                {
                    this._myValue2 = value;
                    label2.Visible = _myShowLabels && this._myBars >= 2;
                    this.Invalidate();
                }

                // Hide the top value label when the value is too low and it becomes illegible
                if (this._myValue2 <= _myMinimumLabelVisible)
                {
                    label2.Visible = false;
                }
                label2.Text = this._myValue2.ToString();
            }
        }

        /// <summary>
        /// Follows the same pattern against Maximum3, and needs three bars before the label is
        /// shown.
        /// </summary>
        public Int32 Value3
        {
            get { return _myValue3; }
            set
            {
                //update value3
                if (value < this._myMinimum)
                {
                    this._myValue3 = this._myMinimum;
                    label3.Visible = false;
                    this.Invalidate();
                }
                else if (value > this._myMaximum3)
                {
                    this._myValue3 = this._myMaximum3;
                    label3.Visible = _myShowLabels && this._myBars >= 3;
                    this.Invalidate();
                }
                else if (this._myValue3 != value)
                {
                    this._myValue3 = value;
                    label3.Visible = _myShowLabels && this._myBars >= 3;
                    this.Invalidate();
                }

                // Hide the top value label when the value is too low and it becomes illegible
                if (this._myValue3 <= _myMinimumLabelVisible)
                {
                    label3.Visible = false;
                }
                label3.Text = this._myValue3.ToString();
            }
        }

        public Color BarColor1
        {
            get { return _myProgressBarColor1; }
            set
            {
                if (_myProgressBarColor1 != value)
                {
                    _myProgressBarColor1 = value;
                    this.Invalidate();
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
                }
            }
        }
        #endregion

        #region header text functions
        /// <summary>
        /// Backed directly by labelHeader, so this control neither stores nor repaints anything for
        /// it.
        /// </summary>
        public string HeaderText
        {
            get { return labelHeader.Text; }
            set { labelHeader.Text = value; }
        }

        public Font HeaderFont
        {
            get { return labelHeader.Font; }
            set { labelHeader.Font = value; }
        }
        #endregion

        #region paint functions
        /// <summary>
        /// Renders the whole gauge to an off-screen bitmap as wide as this control's client area and
        /// as tall as panelBars, then copies that bitmap to the panel. Widths come from the
        /// UserControl's ClientRectangle and Width, heights from panelBars. Each bar's height is
        /// (value - Minimum) / (max - Minimum) of that height, measured up from the bottom, and each bar's width is the
        /// client width times 1, .5 or .33.
        /// </summary>
        void panelBars_Paint(object sender, PaintEventArgs e)
        {
            Graphics foreground = e.Graphics;

            //Create a temporaray bitmap and graphics.
            Bitmap bmpNew = new Bitmap(this.ClientRectangle.Width, panelBars.ClientRectangle.Height);
            Graphics grNew = Graphics.FromImage(bmpNew);


            //Paint the background on its own bitmap and copy to the control.
            backgroundBrush.Color = BackColor;
            grNew.FillRectangle(backgroundBrush, 0, 0,
                this.ClientRectangle.Width, panelBars.ClientRectangle.Height);

            // Paint the bars
            double ratioWidthToDraw = 1;
            // Sets the width share per bar; for example, .5 of a 28-pixel control gives 14-pixel
            // bars.
            if (_myBars == 2)
                ratioWidthToDraw = .5;
            else if (_myBars == 3)
                ratioWidthToDraw = .33;
            else if (_myBars == 0)
                ratioWidthToDraw = 0.0;

            SolidBrush brush;
            brush = new SolidBrush(_myProgressBarColor1);
            // At the default 28-pixel width and 62-pixel panel height, Value1 50 with a range of 0
            // to 100 gives a proportion of 0.5, a height of 31, a Y of 31 and a width of 14. The bar therefore fills the
            // lower half of the left side.
            float proportion = (_myMaximum1 == _myMinimum) ? 0f : (float)(_myValue1 - _myMinimum) / (float)(_myMaximum1 - _myMinimum);
            Rectangle rect = ClientRectangle;
            rect.Height = (int)(panelBars.ClientRectangle.Height * proportion);
            rect.Y = panelBars.ClientRectangle.Height - rect.Height;
            rect.Width = (int)(rect.Width * ratioWidthToDraw);
            grNew.FillRectangle(brush, rect);
            brush.Dispose();

            if (_myBars >= 2)
            {
                brush = new SolidBrush(_myProgressBarColor2);
                proportion = (_myMaximum2 == _myMinimum) ? 0f : (float)(_myValue2 - _myMinimum) / (float)(_myMaximum2 - _myMinimum);
                rect = ClientRectangle;
                rect.Height = (int)(panelBars.ClientRectangle.Height * proportion);
                rect.Y = panelBars.ClientRectangle.Height - rect.Height;
                rect.Width = (int)(rect.Width * ratioWidthToDraw);
                // Shifts the second bar right by one bar width, so Value2 25 gives a height of 15
                // at Y 47, starting at X 14.
                rect.X += (int)(this.Width * ratioWidthToDraw);
                grNew.FillRectangle(brush, rect);
                brush.Dispose();
            }

            if (_myBars >= 3)
            {
                brush = new SolidBrush(_myProgressBarColor3);
                proportion = (_myMaximum3 == _myMinimum) ? 0f : (float)(_myValue3 - _myMinimum) / (float)(_myMaximum3 - _myMinimum);
                rect = ClientRectangle;
                rect.Height = (int)(panelBars.ClientRectangle.Height * proportion);
                rect.Y = panelBars.ClientRectangle.Height - rect.Height;
                rect.Width = (int)(rect.Width * ratioWidthToDraw);
                // The offset is twice the truncated bar width. With three bars on 28 pixels, each
                // bar is (int)9.24 = 9 wide and the third bar starts at 18.
                rect.X += 2 * (int)(this.Width * ratioWidthToDraw);
                grNew.FillRectangle(brush, rect);
                brush.Dispose();
            }

            // Draw borders
            Pen blackpen = new Pen(Color.DarkGray, 1);
            Pen whitepen = new Pen(Color.White, 1);
            grNew.DrawLine(blackpen, ClientRectangle.Left, ClientRectangle.Top, (int)(ClientRectangle.Width - blackpen.Width), ClientRectangle.Top);
            grNew.DrawLine(blackpen, ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Left, (int)(panelBars.ClientRectangle.Height - blackpen.Width));
            grNew.DrawLine(whitepen, ClientRectangle.Left, (int)(panelBars.ClientRectangle.Height - whitepen.Width), (int)(ClientRectangle.Width - whitepen.Width), (int)(panelBars.ClientRectangle.Height - whitepen.Width));
            grNew.DrawLine(whitepen, (int)(ClientRectangle.Width - whitepen.Width), ClientRectangle.Top, (int)(ClientRectangle.Width - whitepen.Width), (int)(panelBars.ClientRectangle.Height - whitepen.Width));
            blackpen.Dispose();
            whitepen.Dispose();

            // The bitmap is copied in one step, so the bars and borders appear together rather
            // than being built up on screen.
            foreground.DrawImage(bmpNew, 0, 0);
            grNew.Dispose();
            bmpNew.Dispose();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (backgroundBrush != null))
            {
                backgroundBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Lays out a 32 by 17 white header strip above a 34 by 62 bars panel anchored to the top,
        /// bottom and left. The panel holds three hidden 13 by 9 value labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeaderText = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.panelBars = new CustomControls.CustomPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelHeaderText.SuspendLayout();
            this.panelBars.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeaderText
            // 
            this.panelHeaderText.BackColor = System.Drawing.Color.White;
            this.panelHeaderText.Controls.Add(this.labelHeader);
            this.panelHeaderText.Location = new System.Drawing.Point(0, 0);
            this.panelHeaderText.Name = "panelHeaderText";
            this.panelHeaderText.Size = new System.Drawing.Size(32, 17);
            this.panelHeaderText.TabIndex = 0;
            // 
            // labelHeader
            // 
            this.labelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHeader.Location = new System.Drawing.Point(3, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(28, 13);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "txt";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelBars
            // 
            this.panelBars.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelBars.Controls.Add(this.label2);
            this.panelBars.Controls.Add(this.label1);
            this.panelBars.Controls.Add(this.label3);
            this.panelBars.Location = new System.Drawing.Point(0, 18);
            this.panelBars.Name = "panelBars";
            this.panelBars.Size = new System.Drawing.Size(34, 62);
            this.panelBars.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(8, 47);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 9);
            this.label3.TabIndex = 2;
            this.label3.Text = "10";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 47);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 9);
            this.label2.TabIndex = 1;
            this.label2.Text = "10";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(1, 47);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 9);
            this.label1.TabIndex = 0;
            this.label1.Text = "10";
            this.label1.Visible = false;
            // 
            // VerticalProgressBarHeaderText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelHeaderText);
            this.Controls.Add(this.panelBars);
            this.Name = "VerticalProgressBarHeaderText";
            this.Size = new System.Drawing.Size(28, 80);
            this.panelHeaderText.ResumeLayout(false);
            this.panelBars.ResumeLayout(false);
            this.panelBars.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
