/*
 * Draws one to three vertical fill bars side by side, each filling from the bottom in proportion
 * to its value between a shared minimum and its own maximum. The property setters clamp their
 * inputs and call Invalidate. The OnInvalidated override passes that invalidation on to the child
 * panel panelBars, and panelBars_Paint composes the bars and an inset border in an off-screen
 * bitmap before copying it onto the panel. Minimum, the three maximums, the three values, the bar
 * count and the three colors are the state each repaint reads.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControls
{
	/// <summary>
	/// Vertical bar gauge showing up to three bars side by side.
	/// </summary>
	public class VerticalProgressBar : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Lower bound shared by all three bars; each bar's fill fraction in panelBars_Paint is
		/// measured from it.
		/// </summary>
		private int _myMinimum;
		/// <summary>
		/// Upper bound for bar 1, and also the only maximum the Minimum setter clamps against.
		/// </summary>
		private int _myMaximum1;
		private int _myMaximum2;
		private int _myMaximum3;
		/// <summary>
		/// Number of bars drawn, kept within 1..3 by the Bars setter; it decides both how many bars
		/// are painted and the width share of each.
		/// </summary>
		private int _myBars;
		private int _myValue1;
		private int _myValue2;
		private int _myValue3;
		private Color _myProgressBarColor1;
		private Color _myProgressBarColor2;
		private Color _myProgressBarColor3;
		/// <summary>
		/// Reused for every background fill; its color is reset to BackColor on each paint so a
		/// changed BackColor takes effect, and it is released in Dispose.
		/// </summary>
		private SolidBrush backgroundBrush;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Child panel that actually receives the drawing; InitializeComponent places it at 0,0
		/// with the same size as this control and anchors it on all four sides.
		/// </summary>
		private CustomPanel panelBars;

		/*===============================================================================
		---------------------------------------------------------------------------------

		Constructor

		---------------------------------------------------------------------------------
		===============================================================================*/
		public VerticalProgressBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//Set the default values.
			_myMinimum			= 0;
			_myMaximum1           = 100;
			_myMaximum2           = 100;
			_myMaximum3			= 100;
			_myBars				= 2;
			_myValue1             = 50;
			_myValue2           = 25;
			_myValue3             = 12;
			_myProgressBarColor1  = Color.Blue;
			_myProgressBarColor2  = Color.Green;
			_myProgressBarColor3  = Color.Maroon;

			this.backgroundBrush = new SolidBrush(this.BackColor);

			// The bars are drawn in the panel's Paint event, not in this control's OnPaint, so
			// this subscription is what makes anything appear.
			this.panelBars.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBars_Paint);
		}

		// Properties

		#region Properties
		/*===============================================================================
		---------------------------------------------------------------------------------

		Bars

		This is the number of bars shown, between 1 and 3.  This defaults to 2.

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Bars
		{
			get { return _myBars; }
			// Out-of-range input is clamped rather than rejected: 5 becomes 3, and 0 or -2 becomes
			// 1. Unlike the other setters, every branch invalidates, even when the stored count is
			// unchanged.
			set {
				if (value > 3) {
					_myBars = 3;
					Invalidate();
				}else if (value < 1) {
					_myBars = 1;
					Invalidate();
				}else {
					_myBars = value;
					Invalidate();
				}
			}
		}

		/*===============================================================================
		---------------------------------------------------------------------------------

		Minimum

		This is the lowest value that can be set on this bar.  This defaults to
		0 (percent).

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Minimum
		{
			get { return _myMinimum; }
			// Negative input becomes 0 and input above Maximum1 becomes Maximum1. The values and
			// Maximum2 and Maximum3 are left as they are when Minimum changes.
			set {
				if (value < 0) {
					_myMinimum = 0;
					Invalidate();
				}else if (value > _myMaximum1) {
					_myMinimum = _myMaximum1;
					Invalidate();
				}else if (_myMinimum != value) {
					_myMinimum = value;
					Invalidate();
				}
			}
		}

		/*===============================================================================
		---------------------------------------------------------------------------------

		Maximum

		This is the highest value that can be set on this bar.  This defaults to
		100 (percent).

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Maximum1
		{
			get { return _myMaximum1; }
			// A maximum below Minimum is stored as Minimum, giving an empty range that the paint
			// handler draws as 0 percent. Value1 is not re-clamped when this maximum shrinks.
			set {if (value < _myMinimum) {
					_myMaximum1 = _myMinimum;
					Invalidate();
				}else if (_myMaximum1 != value) {
					_myMaximum1 = value;
					Invalidate();
				}
			}
		}

		/*===============================================================================
		---------------------------------------------------------------------------------

		Maximum

		This is the highest value that can be set on this bar.  This defaults to
		100 (percent).

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Maximum2
		{
			get { return _myMaximum2; }
			// Same clamping as Maximum1, applied to bar 2's range.
			set {if (value < _myMinimum) {
					_myMaximum2 = _myMinimum;
					Invalidate();
				}else if (_myMaximum2 != value) {
					_myMaximum2 = value;
					Invalidate();
				}
			}
		}
		
		/*===============================================================================
		---------------------------------------------------------------------------------

		Maximum

		This is the highest value that can be set on this bar.  This defaults to
		100 (percent).

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Maximum3
		{
			get { return _myMaximum3; }
			// Same clamping as Maximum1, applied to bar 3's range.
			set {if (value < _myMinimum) {
					_myMaximum3 = _myMinimum;
					Invalidate();
				}else if (_myMaximum3 != value) {
					_myMaximum3 = value;
					Invalidate();
				}
			}
		}

		/*===============================================================================
		---------------------------------------------------------------------------------

		Value

		This is the current value of the progress bar.  This value is always between
		Minimum and Maximum.

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Value1
		{
			get { return _myValue1; }
			// Clamps to Minimum..Maximum1 at set time: with the defaults 0 and 100, 150 stores 100
			// and -5 stores 0. The clamp branches always invalidate, while the in-range branch
			// invalidates only on a change.
			set {	if (value < _myMinimum) {
					_myValue1 = _myMinimum;
					Invalidate();
				}else if (value > _myMaximum1) {
					_myValue1 = _myMaximum1;
					Invalidate();
				}else if (_myValue1 != value) {
					_myValue1 = value;
					Invalidate();
				}
			}

		}

		
		/*===============================================================================
		---------------------------------------------------------------------------------

		Value

		This is the current value of the progress bar.  This value is always between
		Minimum and Maximum.

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Value2
		{
			get { return _myValue2; }
			// Same clamping as Value1, against Maximum2.
			set {	if (value < _myMinimum) {
					_myValue2 = _myMinimum;
					Invalidate();
				}else if (value > _myMaximum2) {
					_myValue2 = _myMaximum2;
					Invalidate();
				}else if (_myValue2 != value) {
					_myValue2 = value;
					Invalidate();
				}
			}

		}
		
		/*===============================================================================
		---------------------------------------------------------------------------------

		Value

		This is the current value of the progress bar.  This value is always between
		Minimum and Maximum.

		---------------------------------------------------------------------------------
		===============================================================================*/
		public int Value3
		{
			get { return _myValue3; }
			// Same clamping as Value1, against Maximum3.
			set {	if (value < _myMinimum) {
					_myValue3 = _myMinimum;
					Invalidate();
				}else if (value > _myMaximum3) {
					_myValue3 = _myMaximum3;
					Invalidate();
				}else if (_myValue3 != value) {
					_myValue3 = value;
					Invalidate();
				}
			}

		}



		/*===============================================================================
		---------------------------------------------------------------------------------

		ProgressBarColor

		This is the color of the progress bar.

		---------------------------------------------------------------------------------
		===============================================================================*/
		public Color BarColor1
		{
			get  {return _myProgressBarColor1;}
			set
			{
				// The equality check skips a repaint when the same color is assigned again.
				if (_myProgressBarColor1 != value)
				{
					_myProgressBarColor1 = value;
					Invalidate();
				}
			}
		}

		public Color BarColor2
		{
			get  {return _myProgressBarColor2;}
			set
			{
				if (_myProgressBarColor2 != value)
				{
					_myProgressBarColor2 = value;
					Invalidate();
				}
			}
		}

		public Color BarColor3
		{
			get  {return _myProgressBarColor3;}
			set
			{
				if (_myProgressBarColor3 != value)
				{
					_myProgressBarColor3 = value;
					Invalidate();
				}
			}
		}


		#endregion
		#region Paint Event Handlers and Related Stuff (including Background Color)

		/*===============================================================================
		---------------------------------------------------------------------------------

		panelBars_Paint

		When this is called, it will redraw the whole control into a back buffer
		and then copy it to the screen.

		---------------------------------------------------------------------------------
		===============================================================================*/
		protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs e)
		{
			// Setters invalidate this control, but the bars are drawn on panelBars, which covers
			// it. Forwarding the invalidation is what makes the panel repaint. The null check
			// covers the case where panelBars is not yet assigned.
			base.OnInvalidated(e);
			if (panelBars != null) panelBars.Invalidate();
		}

		private void panelBars_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			
			Rectangle rect = this.ClientRectangle;
			// Everything is composed in this bitmap and copied to the panel in one DrawImage at
			// the end. The bitmap is sized from this control's client area, which matches the
			// panel while the anchored panel fills it.
			Bitmap backBuffer = new Bitmap (rect.Width, this.ClientRectangle.Height);
			Graphics backGraphics = Graphics.FromImage(backBuffer);

			backgroundBrush.Color = this.BackColor;
			backGraphics.FillRectangle(backgroundBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);

			// Fraction of the width given to each bar: 1 bar uses all of it, 2 bars use 0.50 each
			// and 3 bars use 0.33 each. With three bars and a width of 32, each bar is (int)(32 *
			// 0.33) = 10 pixels wide.
			double barWidth = 1.0;

			if (_myBars == 2) {
				barWidth = 0.50;
			}else if (_myBars == 3) {
				barWidth = 0.33;
			}else if (_myBars == 0) {
				barWidth = 0.00;
			}
			
			SolidBrush barBrush = new SolidBrush(_myProgressBarColor1);
			
			//Calculate area for drawing the progress bar.
			float percent = (_myMaximum1 == _myMinimum) ? 0f : ((float)(_myValue1-_myMinimum) / (float)(_myMaximum1 - _myMinimum));
			Rectangle clientRect = this.ClientRectangle;
			
			// Height scales by the filled fraction and Y moves down by the remainder, so the bar
			// grows upward from the bottom. Minimum 0, maximum 100, value 50 and height 80 give
			// percent 0.5, height 40 and Y 40. An empty range, where maximum equals minimum, is
			// forced to 0 percent.
			clientRect.Height = (int)(clientRect.Height * percent);
			clientRect.Y = this.ClientRectangle.Height - clientRect.Height;
			clientRect.Width =  (int)(clientRect.Width *  barWidth);


			backGraphics.FillRectangle(barBrush, clientRect);
			barBrush.Dispose();

			// Bar 1 is always drawn; bar 2 is drawn only when two or more bars are set.
			if (_myBars >= 2) {
				barBrush = new SolidBrush(_myProgressBarColor2);
				percent = (_myMaximum2 == _myMinimum) ? 0f : ((float)(_myValue2-_myMinimum) / (float)(_myMaximum2 - _myMinimum));

				clientRect = this.ClientRectangle;
				clientRect.Height = (int)(clientRect.Height * percent);
				clientRect.Y = this.ClientRectangle.Height - clientRect.Height;
				clientRect.Width =  (int)(clientRect.Width *  barWidth);
				// Shifts bar 2 right by one bar width, computed from Width rather than the client
				// width: with width 32 and two bars, it starts at x = 16.
				clientRect.X +=  (int)(this.Width *  barWidth);


				backGraphics.FillRectangle(barBrush, clientRect);
				barBrush.Dispose();
			}

			if (_myBars >= 3) {
				barBrush = new SolidBrush(_myProgressBarColor3);
				percent = (_myMaximum3 == _myMinimum) ? 0f : ((float)(_myValue3-_myMinimum) / (float)(_myMaximum3 - _myMinimum));

				clientRect = this.ClientRectangle;
				clientRect.Height = (int)(clientRect.Height * percent);
				clientRect.Y = this.ClientRectangle.Height - clientRect.Height;
				clientRect.Width =  (int)(clientRect.Width *  barWidth);
				// Bar 3 starts two bar widths in: width 32 and three bars give 2 * 10 = 20.
				clientRect.X +=  2 * (int)(this.Width *  barWidth);


				backGraphics.FillRectangle(barBrush, clientRect);
				barBrush.Dispose();
			}


			// Gray top and left edges with white bottom and right edges give the border a sunken
			// look. The white lines sit at Width - 1 and Height - 1, the last pixel column and
			// row.
			Pen m_PenGray = new Pen(Color.DarkGray, 1f);
			Pen m_PenWhite = new Pen(Color.White, 1f);

            
			//Draw the Border
			backGraphics.DrawLine(m_PenGray, this.ClientRectangle.Left, this.ClientRectangle.Top, (this.ClientRectangle.Width-m_PenGray.Width), this.ClientRectangle.Top);
			backGraphics.DrawLine(m_PenGray, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Left, (this.ClientRectangle.Height-m_PenGray.Width));
			backGraphics.DrawLine(m_PenWhite, this.ClientRectangle.Left, (this.ClientRectangle.Height-m_PenWhite.Width), (this.ClientRectangle.Width-m_PenWhite.Width), (this.ClientRectangle.Height-m_PenWhite.Width));
			backGraphics.DrawLine(m_PenWhite, (this.ClientRectangle.Width-m_PenWhite.Width), this.ClientRectangle.Top, (this.ClientRectangle.Width-m_PenWhite.Width), (this.ClientRectangle.Height-m_PenWhite.Width));

			m_PenGray.Dispose();
			m_PenWhite.Dispose();

			// The single copy to the panel happens only after all fills and border lines are done.
			// The bitmap and its Graphics are then released, since a new pair is made on every
			// paint.
			g.DrawImage(backBuffer, 0, 0);
			backGraphics.Dispose();
			backBuffer.Dispose();
		}
		#endregion

		/// <summary>
		/// Releases the designer container and the shared background brush; the brushes, pens and
		/// bitmap made during a paint are disposed inside panelBars_Paint.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				if (backgroundBrush != null)
					backgroundBrush.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBars = new CustomControls.CustomPanel();
			this.SuspendLayout();
			// 
			// panelBars
			// 
			this.panelBars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelBars.Location = new System.Drawing.Point(0, 0);
			this.panelBars.Name = "panelBars";
			this.panelBars.Size = new System.Drawing.Size(32, 80);
			this.panelBars.TabIndex = 0;
			// 
			// VerticalProgressBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelBars);
			this.Name = "VerticalProgressBar";
			this.Size = new System.Drawing.Size(32, 80);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
