/*
 * Polls the GPS database singleton once a second on a Windows Forms timer, fills the view's DOP
 * and precision text boxes, and redraws the error-ellipse panel when the ellipse values have moved
 * enough. The paint handler reads the ellipse values back from the view's text boxes, not from the
 * database. It draws a grid, the filled ellipse and its two semi-axes into an off-screen bitmap.
 * The two combo boxes restore their indexes from the registry handler on load and write them back
 * on change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
	public class PrecisionControlPresenter
	{
		private IPrecisionControlView view;
		GPSDatabase db = GPSDatabase.Instance;
        private CommonResources cr = new CommonResources();
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
		SolidBrush whiteBrush;
		SolidBrush yellowBrush;
		SolidBrush grayBrush;
		SolidBrush backgroundBrush;
		SolidBrush greenBrush;
		SolidBrush orangeBrush;
		SolidBrush GLONASSBrush;
		Pen blackPen;
		Pen whitePen;
		Pen yellowPen;
		Pen altErrorPen;
		Pen latErrorPen;
		Pen lonErrorPen;
		/// <summary>
		/// These hold the ellipse values used by the last paint, and each tick measures change
		/// against them; they are updated only in the paint handler.
		/// </summary>
		float fErrorA;
		float fErrorB;
		float fErrorAxis;
		/// <summary>
		/// Checked at the start of every tick, so a tick that still arrives after disposal changes
		/// nothing in the view.
		/// </summary>
		bool TimerEnabled;
		
		public PrecisionControlPresenter(IPrecisionControlView View)
		{
			view	=	View;
			view.panelPrecisionErrorEllipsePaint += new PaintEventHandler(view_panelPrecisionErrorEllipsePaint);
			view.comboBoxPrecisionUnitsSelectedIndexChanged += new EventHandler(view_comboBoxPrecisionUnitsSelectedIndexChanged);
			view.comboBoxPrecisionProbabilitySelectedIndexChanged += new EventHandler(view_comboBoxPrecisionProbabilitySelectedIndexChanged);
			view.ControlLoaded += new EventHandler(view_ControlLoaded);
			view.ControlDisposed += new EventHandler(view_ControlDisposed);
			whiteBrush = new SolidBrush(Color.White);
			yellowBrush = new SolidBrush(Color.Yellow);
			grayBrush = new SolidBrush(Color.LightGray);
			greenBrush = new SolidBrush(Color.Green);
			orangeBrush = new SolidBrush(Color.Orange);
			GLONASSBrush = new SolidBrush(Color.Brown);
			backgroundBrush = new SolidBrush( view.BackgroundColor );
			blackPen = new Pen(Color.Black);
			whitePen = new Pen(Color.White);
			yellowPen = new Pen(Color.Yellow);
			altErrorPen = new Pen(Color.Black, 2);
			latErrorPen = new Pen(Color.Blue,2);
			lonErrorPen = new Pen(Color.DarkOrange,2);
			
			// The Windows Forms timer raises Tick on the UI thread, so the handler can set view
			// properties directly.
			timer1.Interval = 1000;
			TimerEnabled = true;
			timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		}

		void view_ControlLoaded(object sender, EventArgs e)
		{
			view.comboBoxPrecisionUnits_SelectedIndex		=	PocketMaxRegistryHandler.Instance.HeightTypeIndex;
			view.comboBoxPrecisionProbability_SelectedIndex	=	PocketMaxRegistryHandler.Instance.PrecisionTypeIndex;
			
			// Fills the view at once instead of waiting up to a second for the first tick.
			timer1_Tick(null, null);
		}

		void view_ControlDisposed(object sender, EventArgs e)
		{
			TimerEnabled = false;
			timer1.Enabled = false;
			timer1.Dispose();
		}
        
		void view_comboBoxPrecisionProbabilitySelectedIndexChanged(object sender, EventArgs e)
		{
			PocketMaxRegistryHandler.Instance.PrecisionTypeIndex	=	view.comboBoxPrecisionProbability_SelectedIndex;
		}

		void view_comboBoxPrecisionUnitsSelectedIndexChanged(object sender, EventArgs e)
		{
			PocketMaxRegistryHandler.Instance.HeightTypeIndex		=	view.comboBoxPrecisionUnits_SelectedIndex;
			
			view.comboBoxPrecisionUnits_SelectedIndex			=	view.comboBoxPrecisionUnits_SelectedIndex; //This redraws the widget
		}
	
		void view_panelPrecisionErrorEllipsePaint(object sender, PaintEventArgs e)
		{
			Graphics g	=	e.Graphics;
			// Everything is drawn into this bitmap and copied to the panel with one DrawImage
			// call, so the panel receives only the finished picture.
			Bitmap bmp = new Bitmap(view.panelPrecisionErrorEllipse_ClientRectangle.Width, view.panelPrecisionErrorEllipse_ClientRectangle.Height);
			Graphics bmp_g = Graphics.FromImage(bmp);

			Rectangle ClientRectangle	=	view.panelPrecisionErrorEllipse_ClientRectangle;
			// Shrinking by one keeps the right and bottom edges of the later DrawRectangle inside
			// the bitmap.
			ClientRectangle.Width	-=	1;
			ClientRectangle.Height	-=	1;
			
			float ErrorA		=	0;
			float ErrorB		=	0;
			float ErrorAxis		=	0;
		
			// An empty text box leaves the value at zero, which draws a degenerate ellipse and
			// selects the finest scale.
			if( view.textBoxErrorEllipseA_Text != "" )
			{
				ErrorA			=	(float)Single.Parse( view.textBoxErrorEllipseA_Text, cr.userNFI );
			}
		
			if( view.textBoxErrorEllipseB_Text != "" )
			{
				ErrorB			=	(float)Single.Parse( view.textBoxErrorEllipseB_Text, cr.userNFI );
			}
		
			if( view.textBoxErrorEllipseAzimuth_Text != "" )
			{
				ErrorAxis		=	(float)Single.Parse( view.textBoxErrorEllipseAzimuth_Text, cr.userNFI );
			}
			
			//Keep track of the values
			fErrorA			=	ErrorA;
			fErrorB			=	ErrorB;
			fErrorAxis		=	ErrorAxis;
		
			float Scale;
			string scale_label;
			
			// The scale comes from ErrorA alone, and in every branch Scale times the label equals
			// 100 pixels. For example, ErrorA 3 gives Scale 20, so 3 units span 60 pixels and the
			// corner labels read ±5.
			if( ErrorA >= 5 )
			{
				Scale	=	10;
				scale_label	=	"10"; 
			}
			else if( ErrorA >= 2 )
			{
				Scale	=	20;
				scale_label	=	"5"; 
			}
			else if( ErrorA >= 1 )
			{
				Scale	=	50;
				scale_label	=	"2"; 
			}
			else if( ErrorA >= 0.5f )
			{
				Scale	=	100;
				scale_label	=	"1"; 
			}
			else if( ErrorA >= 0.1f )
			{
				Scale	=	200;
				scale_label	=	"0.5"; 
			}
			else
			{
				Scale	=	1000;
				scale_label	=	"0.1"; 
			}
			
			view.labelPrecisionScaleBottomLeft_Text		=	"(-"+scale_label + ",-" + scale_label + ")";
			view.labelPrecisionScaleBottomRight_Text	=	"(" +scale_label + ",-" + scale_label + ")";
			view.labelPrecisionScaleTopLeft_Text		=	"(-"+scale_label + ","	+ scale_label + ")";
			view.labelPrecisionScaleTopRight_Text		=	"(" +scale_label + ","	+ scale_label + ")";

			// Despite the names, these are the centre coordinates of the drawing area, where the
			// ellipse and axes are anchored.
			int Width	=	(ClientRectangle.X + ClientRectangle.Width ) / 2;
			int Height	=	(ClientRectangle.Y + ClientRectangle.Height) / 2;

			double ErrorAxisRadians = (ErrorAxis*Math.PI)/180.0;

			bmp_g.FillRectangle(grayBrush, 0,0,view.panelPrecisionErrorEllipse_ClientRectangle.Width,view.panelPrecisionErrorEllipse_ClientRectangle.Height );

			// This draws lines at tenths 0 to 0.9 in each direction; the closing edge comes from
			// the DrawRectangle at the end.
			for( int x = 0; x < 10; x++ )
			{
				float pos = (float)(x)/10f;
				bmp_g.DrawLine(blackPen, 0, (int)(pos*ClientRectangle.Height), ClientRectangle.Width ,  (int)(pos*ClientRectangle.Height) );
				bmp_g.DrawLine(blackPen, (int)(pos*ClientRectangle.Width), 0, (int)(pos*ClientRectangle.Width), ClientRectangle.Height );
			}

			// The integer division x/10 yields whole degrees 0 to 359, each repeated ten times.
			// Each point is scaled to pixels, then rotated by azimuth minus 90°. At azimuth 0, the
			// major-axis point (A·Scale, 0) lands at (0, -A·Scale), straight up on screen.
			Point[] points	=	new Point[3600];
			for( int x = 0; x < points.Length; x++ )
			{
				points[x].X	=	Convert.ToInt32( ErrorA * Scale * Math.Cos(((x/10)*Math.PI)/180) );
				points[x].Y	=	Convert.ToInt32( ErrorB * Scale * Math.Sin(((x/10)*Math.PI)/180) );

				//Rotate accounting for Axis
				points[x] = RotatePoint( points[x], ErrorAxisRadians - (Math.PI/2) );

				// This shifts the origin-based polygon to the panel centre after rotation.
				points[x].X	=	points[x].X + Width;
				points[x].Y	=	points[x].Y + Height;

			}
			bmp_g.FillPolygon(yellowBrush, points);

			// This line matches the ellipse's major-axis point at angle 0, rotated by the same
			// angle as the polygon.
			int length = (int)(ErrorA * Scale);

			double theta = ErrorAxisRadians - (Math.PI/2);
			int oy = (int)(length * Math.Cos(theta));
			int ox = (int)(length * Math.Sin(theta));
			bmp_g.DrawLine( blackPen, Width,Height,Width + oy, Height + ox );

			// Turning a further 90° back aligns this line with the polygon's point at 270°, the
			// minor semi-axis of length ErrorB·Scale.
			theta = -(Math.PI/2) + theta;
			length = (int)(ErrorB * Scale);
			oy = (int)(length * Math.Cos(theta));
			ox = (int)(length * Math.Sin(theta));
			bmp_g.DrawLine( blackPen, Width,Height,Width + oy, Height + ox );

			bmp_g.DrawRectangle(blackPen, ClientRectangle );
			g.DrawImage(bmp,0,0);
			bmp_g.Dispose();
			bmp.Dispose();
		}

		/// <summary>
		/// Applies the standard 2-D rotation matrix and truncates toward zero. Because screen Y
		/// grows downward, a positive angle turns points clockwise on screen.
		/// </summary>
		Point RotatePoint( Point inPt, double radians )
		{
			double x = (double)((double)inPt.X*Math.Cos(radians) - (double)inPt.Y*Math.Sin(radians));
			double y = (double)((double)inPt.X*Math.Sin(radians) + (double)inPt.Y*Math.Cos(radians));

			return new Point((int)x, (int)y);
		}
		void timer1_Tick(object sender, System.EventArgs e)
		{
			// Values are formatted to two decimals and then parsed back, so the comparison below
			// works on the rounded figures shown to the user.
			if( TimerEnabled )
			{
				view.textBoxPrecisionHDOP_Text		=	db.HDOP.ToString("0.00");
				view.textBoxPrecisionVDOP_Text		=	db.VDOP.ToString("0.00");
				view.textBoxPrecisionPDOP_Text		=	db.PDOP.ToString("0.00");
				view.textBoxErrorEllipseA_Text		=	db.fErrorEllipseSigmaA.ToString("0.00");
				view.textBoxErrorEllipseB_Text		=	db.fErrorEllipseSigmaB.ToString("0.00");
				view.textBoxErrorEllipseAzimuth_Text =	db.fErrorEllipseAzimuth.ToString("0.00");
				view.textBoxNorthingPrecision_Text	=	db.sLatitudeError;
				view.textBoxEastingPrecision_Text	=	db.sLongitudeError;
				view.textBoxAltitudePrecision_Text	=	db.sAltitudeError;
				
				bool bUpdateEllipse = false;
				
				// Compare the error ellipse values we have to the ones in the database.  If there is 
				// a difference greater than 15% repaint the ellipse but wait for signals to settle.
				
				float ErrorA		=	(float)Single.Parse( view.textBoxErrorEllipseA_Text, cr.userNFI );
				// A stored value of zero forces a repaint. Otherwise the change is relative to the
				// last painted value: with 2.00 painted, 2.40 gives 0.20 and repaints, while 2.20
				// gives 0.10 and does not. Small changes therefore accumulate until they pass 15%.
				if( fErrorA == 0 )
				{
					bUpdateEllipse = true;
				}
				else if( Math.Abs(ErrorA - fErrorA)/fErrorA > 0.15f )
				{
					bUpdateEllipse = true;
				}
				float ErrorB		=	(float)Single.Parse( view.textBoxErrorEllipseB_Text, cr.userNFI );
				if( fErrorB == 0 )
				{
					bUpdateEllipse = true;
				}
				else if( Math.Abs(ErrorB - fErrorB)/fErrorB > 0.15f )
				{
					bUpdateEllipse = true;
				}
				float ErrorAxis	=	(float)Single.Parse( view.textBoxErrorEllipseAzimuth_Text, cr.userNFI );
				// While the painted azimuth is exactly 0, this branch invalidates the panel on
				// every tick.
				if( fErrorAxis == 0 )
				{
					bUpdateEllipse = true;
				}
				else if( Math.Abs(ErrorAxis - fErrorAxis)/fErrorAxis > 0.15f )
				{
					bUpdateEllipse = true;
				}
				
				if( bUpdateEllipse )
				{
					view.panelPrecisionErrorEllipse_Invalidate();
				}
			}
		}
	}
}
