using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CustomControls
{
    public class VerticalProgressBar : UserControl
    {
        private int _myMinimum;
        private int _myMaximum1;
        private int _myMaximum2;
        private int _myMaximum3;
        private int _myBars;
        private int _myValue1;
        private int _myValue2;
        private int _myValue3;
        private Color _myProgressBarColor1;
        private Color _myProgressBarColor2;
        private Color _myProgressBarColor3;
        SolidBrush backgroundBrush;
        private System.ComponentModel.IContainer components;
        private CustomPanel panelBars;

        public VerticalProgressBar()
        {
            InitializeComponent();

            _myMinimum = 0;
            _myMaximum1 = _myMaximum2 = _myMaximum3 = 100;
            _myBars = 2;
            _myValue1 = 50;
            _myValue2 = 25;
            _myValue3 = 12;
            _myProgressBarColor1 = Color.Blue;
            _myProgressBarColor2 = Color.Green;
            _myProgressBarColor3 = Color.Maroon;
            backgroundBrush = new SolidBrush(BackColor);

            // Paint bars
            panelBars.Paint += new PaintEventHandler(panelBars_Paint);           
        }

        // Properties

        public int Bars
        {
            get { return _myBars; }
            set
            {
                if (value > 3) { _myBars = 3; Invalidate();  return; } //setValue up to 3 
                if (value < 1) { _myBars = 1; Invalidate(); return; }
                _myBars = value;
                this.Invalidate();  // Reload
            }
        }
     
        public int Minimum
        {
            get { return _myMinimum; }

            set
            {
                // Prevent a negative value.
                if (value < 0) { _myMinimum = 0; Invalidate(); return; }

                // Make sure that the minimum value is never set higher than the maximum value.
                if (value > _myMaximum1) { _myMinimum = _myMaximum1; Invalidate(); return; }
                if (_myMinimum != value) { _myMinimum = value; Invalidate(); }
            }
        }

        public int Maximum1
        {
            get { return _myMaximum1; }
            set
            {
                if (value < _myMinimum) { _myMaximum1 = _myMinimum; Invalidate(); return; }
                if (_myMaximum1 != value) { _myMaximum1 = value; Invalidate(); }
            }
        }

        public int Maximum2
        {
            get { return _myMaximum2; }
            set
            {
                if (value < _myMinimum) { _myMaximum2 = _myMinimum; Invalidate(); return; }
                if (_myMaximum2 != value) { _myMaximum2 = value; Invalidate();}
            }
        }

        public int Maximum3
        {
            get { return _myMaximum3; }
            set
            {
                if (value < _myMinimum) { _myMaximum3 = _myMinimum; Invalidate(); return; }
                if (_myMaximum3 != value) { _myMaximum3 = value; Invalidate(); }
            }
        }

        public int Value1
        {
            get { return _myValue1; }

            set
            {
                if (value < _myMinimum) { _myValue1 = _myMinimum; Invalidate(); return; }
                if (value > _myMaximum1) { _myValue1 = _myMaximum1; Invalidate(); return; }
                if (_myValue1 != value) { _myValue1 = value; Invalidate(); }
            }
        }

        public int Value2
        {
            get { return _myValue2; }

            set
            {
                if (value < _myMinimum) { _myValue2 = _myMinimum; Invalidate(); return; }
                if (value > _myMaximum2) { _myValue2 = _myMaximum2;  Invalidate(); return; }
                if (_myValue2 != value) { _myValue2 = value; Invalidate();}
            }
        }

        public int Value3
        {
            get { return _myValue3; }

            set
            {
                if (value < _myMinimum) { _myValue3 = _myMinimum; Invalidate();return; }
                if (value > _myMaximum3 ) { _myValue3 = _myMaximum3;  Invalidate(); return; }
                if (_myValue3 != value) { _myValue3 = value; Invalidate(); }
            }
        }

        public Color BarColor1
        {
            get { return _myProgressBarColor1; }
            set { if (_myProgressBarColor1 != value) { _myProgressBarColor1 = value; this.Invalidate(); } }
        }

        public Color BarColor2
        {
            get { return _myProgressBarColor2; }
            set { if (_myProgressBarColor2 != value) { _myProgressBarColor2 = value; this.Invalidate(); } }
        }

        public Color BarColor3
        {
            get { return _myProgressBarColor3; }
            set { if (_myProgressBarColor3 != value) { _myProgressBarColor3 = value; this.Invalidate(); } }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (panelBars != null) { panelBars.Invalidate(); }
        }

        private void panelBars_Paint(object sender, PaintEventArgs e)
        {
            //Paints the Progress Bar

            Graphics g = e.Graphics;

            // Double buffering
            Bitmap BackbufferBmp;
            Graphics BackbufferG;

            BackbufferBmp = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            BackbufferG = Graphics.FromImage(BackbufferBmp);

            // Fill background
            backgroundBrush.Color = BackColor;
            BackbufferG.FillRectangle(backgroundBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);

            // Calculate bars width
            double div = 1.0;
            if (_myBars == 2) { div = 0.5; } else if (_myBars == 3) { div = 0.33; } else if (_myBars == 0) { div = 0.0; }

            SolidBrush brush;
            float per;
            Rectangle newRect;

            // BAR 1

            brush = new SolidBrush(_myProgressBarColor1);
            per = (_myMaximum1 == _myMinimum) ? 0f : ((float)(_myValue1 - _myMinimum) / (float)(_myMaximum1 - _myMinimum));

            // Set the height of the new rectangle to the percentage of the
            // original height using the variable set as the percentage value.
            newRect = ClientRectangle;
            newRect.Height = (int)(newRect.Height * per);   //For Vertical Progress Bar

            // Set the location of the new rectangle to the offset of the control,
            // to move the rectangle down.
            newRect.Y = this.ClientRectangle.Height - newRect.Height;
            newRect.Width = (int)(newRect.Width * div);
            // Draw a rectangle that has solid filling.
            BackbufferG.FillRectangle(brush, newRect);
            brush.Dispose();

            // BAR 2

            if (_myBars >= 2)
            {
                brush = new SolidBrush(_myProgressBarColor2);

                // Calculate the percentage by subtracting the minimum from the value
                // and dividing that by the maximum minus the minimum.
                per = (_myMaximum2 == _myMinimum) ? 0f : (((float)(_myValue2 - _myMinimum) / (float)(_myMaximum2 - _myMinimum)));

                // Set the height of the new rectangle to the percentage of the
                // original height using the variable set as the percentage value.
                newRect = this.ClientRectangle;
                newRect.Height = (int)(newRect.Height * per); //For Vertical Progress Bar

                // Set the location of the new rectangle to the offset of the control,
                // to move the rectangle down.
                newRect.Y = this.ClientRectangle.Height - newRect.Height;
                newRect.Width = (int)(newRect.Width * div);
                newRect.X = newRect.X + (int)((float)this.Width * div); // Move 2nd bar to the right

                // Draw a rectangle that has solid filling.
                BackbufferG.FillRectangle(brush, newRect);
                brush.Dispose();
            }

            // BAR 3
            if (_myBars >= 3)
            {
                brush = new SolidBrush(_myProgressBarColor3);

                // Calculate the percentage by subtracting the minimum from the value
                // and dividing that by the maximum minus the minimum.
                per = (_myMaximum3 == _myMinimum) ? 0f : (((float)(_myValue3 - _myMinimum) / (float)(_myMaximum3 - _myMinimum)));

                // Set the height of the new rectangle to the percentage of the
                // original height using the variable set as the percentage value.
                newRect = this.ClientRectangle;
                newRect.Height = (int)(newRect.Height * per); //For Vertical Progress Bar


                // Set the location of the new rectangle to the offset of the control,
                // to move the rectangle down.
                newRect.Y = this.ClientRectangle.Height - newRect.Height;
                newRect.Width = (int)(newRect.Width * div);
                newRect.X = newRect.X + (2 * (int)((float)this.Width * div)); // Move 3nd bar to the right

                // Draw a rectangle that has solid filling.
                BackbufferG.FillRectangle(brush, newRect);
                brush.Dispose();
            }

            // Border Vertical progress bar
            Pen borderPenLT = new Pen(Color.DarkGray, 1.0F);
            Pen borderPenRB = new Pen(Color.White, 1.0F);    

            BackbufferG.DrawLine(borderPenLT,
                     this.ClientRectangle.Left, this.ClientRectangle.Top,
                     this.ClientRectangle.Width - (int)(borderPenLT.Width), this.ClientRectangle.Top);

            BackbufferG.DrawLine(borderPenLT,
                                 this.ClientRectangle.Left, this.ClientRectangle.Top,
                                 this.ClientRectangle.Left, this.ClientRectangle.Height - (int)(borderPenLT.Width));

            BackbufferG.DrawLine(borderPenRB,
                                 this.ClientRectangle.Left, this.ClientRectangle.Height - (int)(borderPenRB.Width),
                                 this.ClientRectangle.Width - (int)(borderPenRB.Width), this.ClientRectangle.Height - (int)(borderPenRB.Width));

            BackbufferG.DrawLine(borderPenRB,
                                 this.ClientRectangle.Width - (int)(borderPenRB.Width), this.ClientRectangle.Top,
                                 this.ClientRectangle.Width - (int)(borderPenRB.Width), this.ClientRectangle.Height - (int)(borderPenRB.Width));

            borderPenLT.Dispose();
            borderPenRB.Dispose();

            g.DrawImage(BackbufferBmp, 0, 0);
            BackbufferG.Dispose();
            BackbufferBmp.Dispose();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBars = new CustomPanel();
            this.SuspendLayout();
            // 
            // panelBars
            // 
            this.panelBars.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right;
            this.panelBars.Location = new System.Drawing.Point(0, 0);
            this.panelBars.Name = "panelBars";
            this.panelBars.Size = new System.Drawing.Size(32, 80);
            this.panelBars.TabIndex = 0;
            // 
            // VerticalProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panelBars);
            this.Name = "VerticalProgressBar";
            this.Size = new System.Drawing.Size(32, 80);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
