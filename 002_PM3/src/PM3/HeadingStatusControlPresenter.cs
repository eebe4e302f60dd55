/*
 * Drives a heading status panel through an IHeadingStatusControlView: it subscribes to the view's
 * load, dispose, combo box and paint events, fills the view's text boxes once a second from the
 * shared GPSDatabase instance, and draws three round dials: heading with course over ground, rate
 * of turn, and speed. The load handler must run first, because it creates the pens and brushes
 * that every paint handler uses and starts the timer that drives the refresh. Each tick copies the
 * latest readings into the view's text and labels, and its invalidations make the paint handlers
 * redraw the dials from the same database.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Keeps no readings of its own; every value shown is read from GPSDatabase at the moment of a
    /// tick or a paint.
    /// </summary>
    public class HeadingStatusControlPresenter
    {
        // View
        private IHeadingStatusControlView view;

        // Member Data
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may set the view's controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private SolidBrush whiteBrush;
        private SolidBrush yellowBrush;
        private SolidBrush grayBrush;
        private SolidBrush backgroundBrush;
        /// <summary>
        /// The 2 px pens draw the needles, and the 1 px black and white pens draw outlines and
        /// crosshairs.
        /// </summary>
        private Pen blackPen, whitePen, blackPen2, orangePen, bluePen;
        /// <summary>
        /// Cleared on dispose and checked by every tick before it touches the view.
        /// </summary>
        private bool TimerEnabled;

        // Construction
        public HeadingStatusControlPresenter(IHeadingStatusControlView View)                              
        {            
            // Only events are wired here, and the paint handlers rely on the drawing tools that
            // the load handler creates.
            view = View;

            // hookup event handlers
            view.ControlLoaded += new System.EventHandler(this.view_ControlLoaded);
            view.ControlDisposed += new System.EventHandler(this.view_ControlDisposed);
            view.comboBoxSpeedTypeSelectedIndexChanged += new System.EventHandler(this.view_comboBoxSpeedTypeSelectedIndexChanged);
            view.panelVectorDashboardPaint += new System.Windows.Forms.PaintEventHandler(this.view_panelVectorDashboardPaint);
            view.panelVectorDashboardROTPaint += new System.Windows.Forms.PaintEventHandler(this.view_panelVectorDashboardROTPaint);
            view.panelVectorDashboardSpeedPaint += new System.Windows.Forms.PaintEventHandler(this.view_panelVectorDashboardSpeedPaint);
        }

        // Event Handlers
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            //Define the brushes and pens we will be using on the compass picturebox
            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            // Taken from the view so that the area outside each round dial matches the control's
            // background.
            backgroundBrush = new SolidBrush(view.BackgroundColor);
            blackPen = new Pen(Color.Black);
            whitePen = new Pen(Color.White);
            blackPen2 = new Pen(Color.Black, 2f);
            orangePen = new Pen(Color.Orange, 2f);
            bluePen = new Pen(Color.Blue, 2f);


            // Restores the speed type that the combo box handler last saved, so the choice carries
            // over to the next opening.
            view.comboBoxSpeedType_SelectedIndex = PocketMaxRegistryHandler.Instance.SpeedTypeIndex;

            // Ticks every 1000 ms. A Forms timer raises Tick only from the message loop, so no
            // tick can run before this handler has finished.
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // From now on every tick returns without touching the view.
            TimerEnabled = false;
            timer1.Enabled = false;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
            if (whiteBrush != null)
            {
                whiteBrush.Dispose();
                yellowBrush.Dispose();
                grayBrush.Dispose();
                backgroundBrush.Dispose();
                blackPen.Dispose();
                whitePen.Dispose();
                blackPen2.Dispose();
                orangePen.Dispose();
                bluePen.Dispose();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Invalidate the exposed part of the control
                view.panelVectorDashboard_Invalidate();
                view.panelVectorDashboardROT_Invalidate();
                view.panelVectorDashboardSpeed_Invalidate();

                // These values come from the database already as text and are shown unchanged.
                view.textBoxCOG_Text = db.COG;
                view.textBoxSpeed_Text = db.Speed;
                view.textBoxROT_Text = db.DataVectorConfig.ROT;
                view.textBoxHeave_Text = db.DataVectorConfig.Heave;
                view.textBoxPitch_Text = db.DataVectorConfig.Pitch;
                view.textBoxYAW_Text = db.DataVectorConfig.Yaw;
                view.textBoxRoll_Text = db.DataVectorConfig.Roll;

                // The heading text falls back to the word Invalid while the heading is not valid.
                if (db.DataVectorConfig.ValidHeading)
                {
                    view.textBoxHeading_Text = db.DataVectorConfig.Heading;
                }
                else
                {
                    view.textBoxHeading_Text = "Invalid";
                }

                // Raw tilt is shown only for a CAN receiver, and the label is blanked for any
                // other. For example, tilts of 1.5 and -0.3 read XTilt:1.5° YTilt:-0.3°.
                if (db.bIsCANreceiver)
                {
                    view.labelRawXYTilt_Text = "XTilt:" + db.fRawXTilt + "° YTilt:" + db.fRawYTilt + "°";
                    // Temperature and gyro figures are appended only while the raw gyro count is
                    // non-zero, as in T25°C G:12 A:340.
                    if (db.iRawGyroCount != 0)
                        view.labelRawXYTilt_Text += " T" + db.iTemperature + "°C G:" + db.iRawGyroCount + " A:" + db.iRawGyroAccumulation;
                }
                else
                {
                    view.labelRawXYTilt_Text = "";
                }


                // The heading type is N when HeadingFromGPS is set and G otherwise, and it is
                // blank while the heading is invalid.
                if (db.DataVectorConfig.ValidHeading)
                {
                    if (db.DataVectorConfig.HeadingFromGPS)
                        view.labelHeadingType_Text = "N";
                    else
                        view.labelHeadingType_Text = "G";
                }
                else
                    view.labelHeadingType_Text = "";
            }
        }

        private void view_comboBoxSpeedTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved on every change, and this is the value the load handler restores next time.
            PocketMaxRegistryHandler.Instance.SpeedTypeIndex = view.comboBoxSpeedType_SelectedIndex;
        }

        /// <summary>
        /// Draws a compass dial: a gray face with a tick ring, the N, E, S and W letters and labels
        /// at 45, 135, 225 and 315. A full-radius blue heading needle is drawn only for a valid
        /// heading, and a shorter orange course needle is drawn every time.
        /// </summary>
        private void view_panelVectorDashboardPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics; // Create graphic object that represents the drawing surface.

            Bitmap bitmap = new Bitmap(view.panelVectorDashboard_ClientRectangle.Width, view.panelVectorDashboard_ClientRectangle.Height);
            Graphics g1 = Graphics.FromImage(bitmap);

            // do the drawing into a bitmap since this gets called often and we want to save cpu

            Rectangle r = view.panelVectorDashboard_ClientRectangle;
            // The bitmap is exactly the client size, so shrinking by one pixel keeps the right and
            // bottom edges of the outline ellipse inside it.
            r.Width -= 1;
            r.Height -= 1;

            int w = r.Width;
            int h = r.Height;

            g1.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboard_ClientRectangle.Width, view.panelVectorDashboard_ClientRectangle.Height);

            g1.FillEllipse(grayBrush, r);  // background
            g1.DrawEllipse(blackPen, r); // outline

            int radius = w / 2;

            // draw tick marks at 15 degree intervals
            for (int deg = 0; deg < 360; deg = deg + 15)
            {
                double angle;

                // Draws full spokes from the centre every 15°, 24 in all.
                angle = deg * Math.PI / 180;

                int x1 = Convert.ToInt32(w / 2) + Convert.ToInt32(radius * Math.Sin(angle));
                int y1 = Convert.ToInt32(h / 2) + Convert.ToInt32(radius * Math.Cos(angle));

                using (Pen redPen = new Pen(Color.Red, 1))
                    g1.DrawLine(redPen, Convert.ToInt16(w / 2), Convert.ToInt16(h / 2), x1, y1);

            }

            // Covering the spokes with a face inset 6 px on each side leaves only their outer 6 px
            // visible, and these become the tick marks.
            g1.FillEllipse(grayBrush, r.X + 6, r.Y + 6, r.Width - 12, r.Height - 12);

            r = view.panelVectorDashboard_ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;

            // A white crosshair through the centre along the north-south and east-west axes.
            g1.DrawLine(whitePen, r.X + r.Width / 2, r.Y, r.X + r.Width / 2, r.Y + r.Height);
            g1.DrawLine(whitePen, r.X, r.Y + r.Height / 2, r.X + r.Width, r.Y + r.Height / 2);

            SolidBrush blueBrush = new SolidBrush(Color.DarkBlue);
            SolidBrush blackBrush = new SolidBrush(Color.Black);

            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;

            StringFormat sfRight = new StringFormat();

            Font tinyFont = new Font("Verdana", 8, FontStyle.Regular);

            // Each label box is 30 by 16 px, centred on a circle 10 px inside the rim, at a math
            // angle measured counter-clockwise from east with y flipped for the screen. An angle
            // of -45° lands lower right, which is heading 135; 45° (upper right) is 45, 135°
            // (upper left) is 315 and 225° (lower left) is 225.
            Rectangle rectN1 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((-90 + 45) * (2.0 * Math.PI) / 360.0))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((-90 + 45) * (2.0 * Math.PI) / 360.0)) - 8, 30, 16);

            Rectangle rectS1 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((90 - 45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((90 - 45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rectS2 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((180 - 45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((180 - 45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rectN2 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((270 - 45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((270 - 45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            g1.DrawString("135", tinyFont, blueBrush, rectN1, sfCenter);
            g1.DrawString("225", tinyFont, blueBrush, rectN2, sfCenter);
            g1.DrawString("315", tinyFont, blueBrush, rectS2, sfCenter);
            g1.DrawString("45", tinyFont, blueBrush, rectS1, sfCenter);
            
            // The letters are placed by their top-left point, and E and S are pulled 16 px in from
            // the far edge so they stay inside the bitmap.
            g1.DrawString("W", tinyFont, blackBrush, (float)0, (float)(r.Height / 2), sfRight);
            g1.DrawString("E", tinyFont, blackBrush, (float)(r.Width - 16), (float)(r.Height / 2), sfRight);
            g1.DrawString("S", tinyFont, blackBrush, (float)(r.Width / 2), (float)(r.Height - 16), sfRight);
            g1.DrawString("N", tinyFont, blackBrush, (float)(r.Width / 2), (float)0, sfRight);

            if (db.DataVectorConfig.ValidHeading)
            {
                // Turns a compass heading, clockwise from north, into a math angle of 90° minus
                // the heading, so heading 0 points straight up. With r.Width 199, heading 90 gives
                // x2 = 99 + 99 = 198 and y2 = 99, at the right edge.
                double angle = 90 * (2 * Math.PI) / 360 - db.DataVectorConfig.fHeading * Math.PI / 180;
                int x2 = r.X + r.Width / 2 + (int)((r.Width / 2d) * Math.Cos(angle));
                int y2 = r.Y + r.Height / 2 - (int)((r.Width / 2d) * Math.Sin(angle));
                g1.DrawLine(bluePen, r.X + r.Width / 2, r.Y + r.Height / 2, x2, y2);
            }

            // Course over ground is drawn even while the heading is invalid, and its needle is a
            // third of the width long so it stands apart from the heading needle.
            float cog = db.fCOG;

            double angle1 = 90 * (2 * Math.PI) / 360 - cog * Math.PI / 180;

            int x3 = r.X + r.Width / 2 + (int)((r.Width / 3d) * Math.Cos(angle1));
            int y3 = r.Y + r.Height / 2 - (int)((r.Width / 3d) * Math.Sin(angle1));
            g1.DrawLine(orangePen, r.X + r.Width / 2, r.Y + r.Height / 2, x3, y3);

            // The finished bitmap reaches the panel in one call, so the dial is never seen half
            // drawn.
            g.DrawImage(bitmap, 0, 0);

            tinyFont.Dispose();
            sfRight.Dispose();
            sfCenter.Dispose();
            blackBrush.Dispose();
            blueBrush.Dispose();
            g1.Dispose();
            bitmap.Dispose();
        }

        private void view_panelVectorDashboardROTPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics; // Create graphic object that represents the drawing surface.

            Bitmap bitmap = new Bitmap(view.panelVectorDashboardROT_ClientRectangle.Width, view.panelVectorDashboardROT_ClientRectangle.Height);
            Graphics g1 = Graphics.FromImage(bitmap);

            // do the drawing into a bitmap since this gets called often and we want to save cpu

            Rectangle r = view.panelVectorDashboardROT_ClientRectangle;
            r.Width += (int)(r.Width * 0.5);
            r.Height += (int)(r.Height * 0.2);

            g1.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboardROT_ClientRectangle.Width, view.panelVectorDashboardROT_ClientRectangle.Height);

            // Squaring the box on the enlarged height gives a circle 20% taller than the panel,
            // and therefore taller than the bitmap. Its lower part is clipped, so mostly the upper
            // arc with the scale shows. For example, a 100x80 panel gives a 96x96 circle in a
            // 100x80 bitmap.
            r.Width = r.Height;

            g1.FillEllipse(grayBrush, r);  // background
            g1.DrawEllipse(blackPen, r); // outline

            SolidBrush blueBrush = new SolidBrush(Color.DarkBlue);

            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;

            Font tinyFont = new Font("Verdana", 8, FontStyle.Regular);

            int radius = r.Width / 2;

            Rectangle rectN1 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((-90 + 45) * (2.0 * Math.PI) / 360.0))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((-90 + 45) * (2.0 * Math.PI) / 360.0)) - 8, 30, 16);

            Rectangle rectS1 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((90 - 45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((90 - 45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rectS2 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((180 - 45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((180 - 45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rectN2 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((270 - 45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((270 - 45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            // The labels follow the needle mapping below: 0 at the top, ±3 at 45° to either side
            // and ±9 at 135°, lower right and lower left.
            Rectangle rect0 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((90) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((90) * (2 * Math.PI) / 360)) - 8, 30, 16);

            g1.DrawString("3", tinyFont, blueBrush, rectS1, sfCenter);
            g1.DrawString("-3", tinyFont, blueBrush, rectS2, sfCenter);
            g1.DrawString("0", tinyFont, blueBrush, rect0, sfCenter);
            g1.DrawString("9", tinyFont, blueBrush, rectN1, sfCenter);
            g1.DrawString("-9", tinyFont, blueBrush, rectN2, sfCenter);

            float fScaleFactor = (float)15;//change this 15 to suit your needs

            float valuedegrees;
            // Rate of turn arrives as text and is parsed here. At 15° of needle per unit, full
            // deflection of 135° falls at ±9. For example, 2 gives 30° right of top, and -20 gives
            // -300, which is clamped to -135.
            valuedegrees = fScaleFactor * float.Parse(db.DataVectorConfig.ROT);

            // Clamping keeps the needle within the labelled 270° arc.
            if (valuedegrees < -135)
            {
                valuedegrees = -135;
            }
            else if (valuedegrees > 135)
            {
                valuedegrees = 135;
            }

            double angle = 90 * (2 * Math.PI) / 360 - valuedegrees * Math.PI / 180;

            // Uses the same heading-to-screen conversion as the compass needle, at full radius.
            int x2 = r.X + r.Width / 2 + (int)((r.Width / 2d) * Math.Cos(angle));
            int y2 = r.Y + r.Height / 2 - (int)((r.Width / 2d) * Math.Sin(angle));

            g1.DrawLine(blackPen2, r.X + r.Width / 2, r.Y + r.Height / 2, x2, y2);

            g.DrawImage(bitmap, 0, 0);

            tinyFont.Dispose();
            sfCenter.Dispose();
            blueBrush.Dispose();
            g1.Dispose();
            bitmap.Dispose();
        }

        private void view_panelVectorDashboardSpeedPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics; // Create graphic object that represents the drawing surface.

            Bitmap bitmap = new Bitmap(view.panelVectorDashboardSpeed_ClientRectangle.Width, view.panelVectorDashboardSpeed_ClientRectangle.Height);
            Graphics g1 = Graphics.FromImage(bitmap);

            // do the drawing into a bitmap since this gets called often and we want to save cpu

            Rectangle r = view.panelVectorDashboardSpeed_ClientRectangle;

            // Sizes the circle the same way as the rate of turn dial: square on 120% of the panel
            // height and clipped by the bitmap.
            r.Width += (int)(r.Width * 0.5);
            r.Height += (int)(r.Height * 0.2);

            g1.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboardSpeed_ClientRectangle.Width, view.panelVectorDashboardSpeed_ClientRectangle.Height);

            r.Width = r.Height;

            g1.FillEllipse(grayBrush, r);  // background
            g1.DrawEllipse(blackPen, r); // outline

            SolidBrush blueBrush = new SolidBrush(Color.DarkBlue);

            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;

            Font tinyFont = new Font("Verdana", 8, FontStyle.Regular);

            int radius = r.Width / 2;

            // The labels run clockwise from lower left, where 0 sits at math angle 225°, to lower
            // right, where 60 sits at -45°, at 10 units per 45°, matching the needle mapping
            // below.
            Rectangle rect0 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((225) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((225) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rect10 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((180) * (2.0 * Math.PI) / 360.0))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((180) * (2.0 * Math.PI) / 360.0)) - 8, 30, 16);

            Rectangle rect20 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((135) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((135) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rect40 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((45) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rect30 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((90) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((90) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rect50 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((0) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((0) * (2 * Math.PI) / 360)) - 8, 30, 16);

            Rectangle rect60 =
                new Rectangle((int)(r.Width / 2 + (radius - 10) * Math.Cos((-45) * (2 * Math.PI) / 360))
                    - 15, (int)(r.Height / 2 - (radius - 10) * Math.Sin((-45) * (2 * Math.PI) / 360)) - 8, 30, 16);


            g1.DrawString("0", tinyFont, blueBrush, rect0, sfCenter);
            g1.DrawString("10", tinyFont, blueBrush, rect10, sfCenter);
            g1.DrawString("20", tinyFont, blueBrush, rect20, sfCenter);
            g1.DrawString("30", tinyFont, blueBrush, rect30, sfCenter);
            g1.DrawString("40", tinyFont, blueBrush, rect40, sfCenter);
            g1.DrawString("50", tinyFont, blueBrush, rect50, sfCenter);
            g1.DrawString("60", tinyFont, blueBrush, rect60, sfCenter);

            // Any exception while reading the speed or drawing the needle is discarded, so the
            // face and labels still appear, only without a needle.
            try
            {
                float fSpeed = GPSDatabase.Instance.fSpeed;
                // At 4.5° per unit from a start of -135°, 0 sits lower left, 30 at the top and 60
                // at full scale. For example, speed 12 gives -135 + 54 = -81°, just above the left
                // side, and speeds above 60 are clamped to 135.
                float fScaleFactor = (float)4.5;//change to suit your scale

                float valuedegrees;
                valuedegrees = -135 + fScaleFactor * fSpeed;

                if (valuedegrees < -135)
                {
                    valuedegrees = -135;
                }
                else if (valuedegrees > 135)
                {
                    valuedegrees = 135;
                }

                double angle = 90 * (2 * Math.PI) / 360 - valuedegrees * Math.PI / 180;

                int x2 = r.X + r.Width / 2 + (int)((r.Width / 2d) * Math.Cos(angle));
                int y2 = r.Y + r.Height / 2 - (int)((r.Width / 2d) * Math.Sin(angle));

                g1.DrawLine(blackPen2, r.X + r.Width / 2, r.Y + r.Height / 2, x2, y2);
            }
            catch (Exception) { }

            g.DrawImage(bitmap, 0, 0);

            tinyFont.Dispose();
            sfCenter.Dispose();
            blueBrush.Dispose();
            g1.Dispose();
            bitmap.Dispose();
        }
    }
}
