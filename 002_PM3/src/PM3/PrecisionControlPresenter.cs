/*
 * Shows GPS precision figures and draws the horizontal error ellipse for a view reached only
 * through IPrecisionControlView. A one-second timer copies DOP values, ellipse sigmas and position
 * error strings from the shared GPSDatabase into the view. It then compares the new sigmas with
 * the ones last drawn and invalidates the ellipse panel when any is zero or changed by more than
 * 15 percent. The paint handler parses those text boxes back, stores them as the last drawn
 * values, and renders the grid, ellipse and axes. Combo box choices are saved to and restored from
 * PocketMaxRegistryHandler, and the timer, pens and brushes are released when the view is
 * disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    public class PrecisionControlPresenter
    {
        IPrecisionControlView view;
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        CommonCode.CommonResources cr = new CommonCode.CommonResources();
        System.Drawing.SolidBrush whiteBrush, yellowBrush, grayBrush, backgroundBrush, greenBrush, orangeBrush, GLONASSBrush;
        Timer timer1 = new Timer();
        Pen blackPen, whitePen, yellowPen, altErrorPen, latErrorPen, lonErrorPen;

        /// <summary>
        /// Sigma A, sigma B and azimuth as last parsed by the paint handler; each tick compares
        /// fresh values against these to decide whether a repaint is due.
        /// </summary>
        float fErrorA, fErrorB, fErrorAxis;
        /// <summary>
        /// Cleared on disposal so that a tick which still arrives leaves the view alone.
        /// </summary>
        bool TimerEnabled;

        public PrecisionControlPresenter(IPrecisionControlView View)
        {
            view = View;

            view.panelPrecisionErrorEllipsePaint += new PaintEventHandler(view_panelPrecisionErrorEllipsePaint);
            view.comboBoxPrecisionUnitsSelectedIndexChanged 
                    += new EventHandler(view_comboBoxPrecisionUnitsSelectedIndexChanged);
            view.comboBoxPrecisionProbabilitySelectedIndexChanged
                    += new EventHandler(view_comboBoxPrecisionProbabilitySelectedIndexChanged);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            greenBrush = new SolidBrush(Color.Green);
            orangeBrush = new SolidBrush(Color.Orange);
            GLONASSBrush = new SolidBrush(Color.Brown);
            // The view's colour is read once here; a later change to it does not reach this brush.
            backgroundBrush = new SolidBrush(view.BackgroundColor);
            blackPen = new Pen(Color.Black);
            whitePen = new Pen(Color.White);
            yellowPen = new Pen(Color.Yellow);
            altErrorPen = new Pen(Color.Black, 2);
            latErrorPen = new Pen(Color.Blue, 2);
            lonErrorPen = new Pen(Color.DarkOrange, 2);

            timer1.Interval = 1000;
            TimerEnabled = true;
            timer1.Enabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            view.comboBoxPrecisionUnits_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;
            view.comboBoxPrecisionProbability_SelectedIndex = PocketMaxRegistryHandler.Instance.PrecisionTypeIndex;

            // Fills the fields at once instead of waiting up to a second for the first tick; the
            // tick ignores its sender and arguments.
            timer1_Tick(null, null);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            // Cleared before the timer and drawing objects are disposed, so a pending tick returns
            // without touching the view.
            TimerEnabled = false;
            timer1.Enabled = false;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
            whiteBrush.Dispose(); yellowBrush.Dispose(); grayBrush.Dispose(); greenBrush.Dispose();
            orangeBrush.Dispose(); GLONASSBrush.Dispose(); backgroundBrush.Dispose();
            blackPen.Dispose(); whitePen.Dispose(); yellowPen.Dispose();
            altErrorPen.Dispose(); latErrorPen.Dispose(); lonErrorPen.Dispose();
        }

        void view_comboBoxPrecisionProbabilitySelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen probability index so view_ControlLoaded can restore it the next
            // time the control loads.
            PocketMaxRegistryHandler.Instance.PrecisionTypeIndex = view.comboBoxPrecisionProbability_SelectedIndex;
        }

        void view_comboBoxPrecisionUnitsSelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxPrecisionUnits_SelectedIndex;

            view.comboBoxPrecisionUnits_SelectedIndex = view.comboBoxPrecisionUnits_SelectedIndex;
        }

        void view_panelPrecisionErrorEllipsePaint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // Everything is drawn into an off-screen bitmap of the panel's client size and copied
            // to the panel in one DrawImage at the end.
            Bitmap bmp = new Bitmap(view.panelPrecisionErrorEllipse_ClientRectangle.Width, view.panelPrecisionErrorEllipse_ClientRectangle.Height);
            Graphics g = Graphics.FromImage(bmp);
            Rectangle rect = view.panelPrecisionErrorEllipse_ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom edges of the border inside the
            // client area, because GDI+ outlines span Width+1 by Height+1 pixels.
            rect.Width -= 1;
            rect.Height -= 1;

            float fA, fB, fAxis;

            fA = 0f;
            fB = 0f;
            fAxis = 0f;

            // An empty box counts as zero; text that is not a number under cr.userNFI makes
            // float.Parse throw.
            if (view.textBoxErrorEllipseA_Text != "")
            {
                fA = float.Parse(view.textBoxErrorEllipseA_Text, cr.userNFI);
            }
            if (view.textBoxErrorEllipseB_Text != "")
            {
                fB = float.Parse(view.textBoxErrorEllipseB_Text, cr.userNFI);
            }
            if (view.textBoxErrorEllipseAzimuth_Text != "")
            {
                fAxis = float.Parse(view.textBoxErrorEllipseAzimuth_Text, cr.userNFI);
            }

            // Stored as the last drawn values, which timer1_Tick uses as its reference for the 15
            // percent change test.
            fErrorA = fA;
            fErrorB = fB;
            fErrorAxis = fAxis;

            float fSF;
            string sSF;

            // fSF is pixels per unit and sSF the coordinate written on the corner labels; each
            // pair multiplies to 100, so the labels mark the point 100 pixels from the centre. For
            // example fA = 3 gives 20 pixels per unit and label 5, and fA = 0.05 gives 1000 and
            // 0.1. Only sigma A chooses the scale.
            if (fA >= 5.0f)
            {
                fSF = 10.0f;
                sSF = "10";
            }
            else if (fA >= 2.0f)
            {
                fSF = 20.0f;
                sSF = "5";
            }
            else if (fA >= 1.0f)
            {
                fSF = 50.0f;
                sSF = "2";
            }
            else if (fA >= 0.5f)
            {
                fSF = 100.0f;
                sSF = "1";
            }
            else if (fA >= 0.1f)
            {
                fSF = 200.0f;
                sSF = "0.5";
            }
            else
            {
                fSF = 1000.0f;
                sSF = "0.1";
            }

            view.labelPrecisionScaleBottomLeft_Text = "(-" + sSF + ",-" + sSF + ")";
            view.labelPrecisionScaleBottomRight_Text = "(" + sSF + ",-" + sSF + ")";
            view.labelPrecisionScaleTopLeft_Text = "(-" + sSF + "," + sSF + ")";
            view.labelPrecisionScaleTopRight_Text = "(" + sSF + "," + sSF + ")";

            // Get the horizontal and vertical midpoints
            int midX = ((rect.X + rect.Width) / 2);
            // With rect at X 0 and Width 199 after the shrink, midX is 99.
            int midY = ((rect.Y + rect.Height) / 2);

            // Convert to Radians
            double dAngleRad = (double)fAxis * (Math.PI / 180.0);

            // Draw
            g.FillRectangle(grayBrush, 0, 0, view.panelPrecisionErrorEllipse_ClientRectangle.Width, view.panelPrecisionErrorEllipse_ClientRectangle.Height);
            // Ten lines each way at tenths of the panel, starting on the left and top edges; the
            // right and bottom edges come from the final DrawRectangle.
            for (int i = 0; i < 10; i++)
            {
                float z = ((float)i) / 10.0f;
                g.DrawLine(blackPen, 0, (int)(z * (float)rect.Height), rect.Width, (int)(z * (float)rect.Height));
                g.DrawLine(blackPen, (int)(z * (float)rect.Width), 0, (int)(z * (float)rect.Width), rect.Height);
            }

            // 3600 outline points: X comes from sigma A and Y from sigma B, both in pixels; each
            // point is rotated about the origin and then moved to the panel centre.
            Point[] elipt = new Point[3600];
            for (int i = 0; i < elipt.Length; i++)
            {
                elipt[i].X = System.Convert.ToInt32(fA * fSF * System.Math.Cos(i / 10 * (Math.PI / 180.0)));
                elipt[i].Y = System.Convert.ToInt32(fB * fSF * System.Math.Sin(i / 10 * (Math.PI / 180.0)));
                // Subtracting a quarter turn makes azimuth 0 point the A axis straight up, because
                // screen Y grows downward; azimuth 90 points it right, so azimuth runs clockwise
                // from the top.
                elipt[i] = RotatePoint(elipt[i], dAngleRad - (Math.PI / 2.0));
                elipt[i].X = elipt[i].X + midX;
                elipt[i].Y = elipt[i].Y + midY;
            }

            g.FillPolygon(yellowBrush, elipt);

            double dAngle;
            int radiusY, X, Y;

            // Draws semi-axis A from the centre in the same direction that the ellipse's A axis
            // was rotated to.
            radiusY = (int)(fA * fSF);
            dAngle = dAngleRad - (Math.PI / 2.0);
            X = (int)((radiusY) * System.Math.Cos(dAngle));
            Y = (int)((radiusY) * System.Math.Sin(dAngle));
            g.DrawLine(blackPen, midX, midY, midX + X, midY + Y);

            // A further quarter turn gives the B direction, perpendicular to A; with azimuth 0 it
            // points left.
            dAngle = (-Math.PI / 2.0) + dAngle;
            radiusY = (int)(fB * fSF);
            X = (int)((radiusY) * System.Math.Cos(dAngle));
            Y = (int)((radiusY) * System.Math.Sin(dAngle));
            g.DrawLine(blackPen, midX, midY, midX + X, midY + Y);

            g.DrawRectangle(blackPen, rect);
            // The bitmap and its Graphics are created for each paint and disposed here; the
            // panel's Graphics belongs to the paint event.
            graphics.DrawImage(bmp, 0, 0);
            g.Dispose();
            bmp.Dispose();

        }

        Point RotatePoint(Point inPt, double radians)
        {
            // Plain rotation about the origin; the int casts truncate toward zero, so each
            // coordinate can lose up to one pixel.
            double x = (inPt.X * System.Math.Cos(radians)) - (inPt.Y * System.Math.Sin(radians));
            double y = (inPt.X * System.Math.Sin(radians)) + (inPt.Y * System.Math.Cos(radians));
            return new Point((int)x, (int)y);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            bool SigNaN = false;

            if (TimerEnabled)
            {
                // Values are shown to two decimals; the three ellipse boxes are also the input
                // that the paint handler reads.
                view.textBoxPrecisionHDOP_Text = db.HDOP.ToString("0.00");
                view.textBoxPrecisionVDOP_Text = db.VDOP.ToString("0.00");
                view.textBoxPrecisionPDOP_Text = db.PDOP.ToString("0.00");
                view.textBoxErrorEllipseA_Text = db.fErrorEllipseSigmaA.ToString("0.00");
                view.textBoxErrorEllipseB_Text = db.fErrorEllipseSigmaB.ToString("0.00");
                view.textBoxErrorEllipseAzimuth_Text = db.fErrorEllipseAzimuth.ToString("0.00");

                view.textBoxNorthingPrecision_Text = db.sLatitudeError;
                view.textBoxEastingPrecision_Text = db.sLongitudeError;
                view.textBoxAltitudePrecision_Text = db.sAltitudeError;

                float A, B, Axis;

                SigNaN = false;
                // Parsed back from the text just written, so the comparison uses the same rounded
                // value the paint handler will see.
                A = float.Parse(view.textBoxErrorEllipseA_Text, cr.userNFI);
                // A zero reference, as before the first paint, always requests a repaint and also
                // avoids dividing by zero. Otherwise a relative change above 15 percent does: last
                // drawn 2.00 and new 2.40 gives 0.20, so the panel is invalidated, while 2.00 to
                // 2.20 gives 0.10 and does not.
                if (fErrorA == 0.0f)
                {
                    SigNaN = true;
                }
                else if ((Math.Abs(A - fErrorA) / fErrorA) > 0.15f)
                {
                    SigNaN = true;
                }

                B = float.Parse(view.textBoxErrorEllipseB_Text, cr.userNFI);
                if (fErrorB == 0.0f)
                {
                    SigNaN = true;
                }
                else if ((Math.Abs(B - fErrorB) / fErrorB) > 0.15f)
                {
                    SigNaN = true;
                }

                Axis = float.Parse(view.textBoxErrorEllipseAzimuth_Text, cr.userNFI);
                // The azimuth test is relative too, so a reference of 10 degrees allows changes up
                // to 1.5 degrees, while a reference of 200 allows up to 30.
                if (fErrorAxis == 0.0f)
                {
                    SigNaN = true;
                }
                else if ((Math.Abs(Axis - fErrorAxis) / fErrorAxis) > 0.15f)
                {
                    SigNaN = true;
                }

                if (SigNaN)
                {
                    // Invalidating triggers the paint handler, which refreshes fErrorA, fErrorB
                    // and fErrorAxis; without it the drawing and the references keep their old
                    // values.
                    view.panelPrecisionErrorEllipse_Invalidate();
                }
            }
        }
    }
}
