/*
 * Draws a live heading, rate-of-turn and speed dashboard and keeps its text fields filled from the
 * shared GPSDatabase singleton. The constructor only subscribes to view events. Pens, brushes and
 * the one-second timer are created when the view raises ControlLoaded, so the paint handlers
 * depend on that event having fired first. Each tick invalidates the three panels, which makes the
 * view raise the paint events handled here, and copies the current readings into the text boxes.
 * Every paint handler renders into an off-screen bitmap and copies it to its panel in one call,
 * and ControlDisposed stops the timer and frees the drawing objects.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    public class HeadingStatusControlPresenter
    {
        /// <summary>
        /// All access to panels, text boxes and the combo box goes through this view interface.
        /// </summary>
        IHeadingStatusControlView view;

        /// <summary>
        /// These drawing objects are shared by all three paint handlers. They are created together
        /// in view_ControlLoaded and disposed together in view_ControlDisposed.
        /// </summary>
        SolidBrush whiteBrush;
        SolidBrush yellowBrush;
        SolidBrush grayBrush;
        SolidBrush backgroundBrush;
        Pen blackPen;
        Pen whitePen;
        Pen blackPen2;
        Pen orangePen;
        Pen bluePen;

        /// <summary>
        /// Readings are pulled from this singleton on every tick and every paint; nothing in this
        /// class writes to it.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Checked on each tick, so a tick that is already queued when the control is disposed does
        /// nothing.
        /// </summary>
        bool TimerEnabled;

        /// <summary>
        /// Only wires up handlers; no pen, brush or timer handler exists until the view raises
        /// ControlLoaded.
        /// </summary>
        public HeadingStatusControlPresenter(IHeadingStatusControlView View)
        {
            this.view = View;

            this.view.ControlLoaded += new EventHandler(view_ControlLoaded);
            this.view.ControlDisposed += new EventHandler(view_ControlDisposed);

            this.view.comboBoxSpeedTypeSelectedIndexChanged += new EventHandler(view_comboBoxSpeedTypeSelectedIndexChanged);
            this.view.panelVectorDashboardPaint += new PaintEventHandler(view_panelVectorDashboardPaint);
            this.view.panelVectorDashboardROTPaint += new PaintEventHandler(view_panelVectorDashboardROTPaint);
            this.view.panelVectorDashboardSpeedPaint += new PaintEventHandler(view_panelVectorDashboardSpeedPaint);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {

            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            // The view's background color is captured once at load, so a later change to that
            // color does not reach the dials.
            backgroundBrush = new SolidBrush(view.BackgroundColor);
            blackPen = new Pen(Color.Black);
            whitePen = new Pen(Color.White);
            blackPen2 = new Pen(Color.Black, 2);
            orangePen = new Pen(Color.Orange, 2);
            bluePen = new Pen(Color.Blue, 2);

            // Restores the persisted speed type choice; view_comboBoxSpeedTypeSelectedIndexChanged
            // writes it back when the user changes it.
            view.comboBoxSpeedType_SelectedIndex = PocketMaxRegistryHandler.Instance.SpeedTypeIndex;

            // A WinForms timer raises Tick on the UI thread, so timer1_Tick can touch the view
            // directly.
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Dispose();
            // All brushes and pens are created together in view_ControlLoaded. One null check
            // therefore tells whether the view ever loaded and whether every one of them exists.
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

        /// <summary>
        /// Runs once a second. Invalidating the panels queues their paint events, and the text
        /// boxes receive the current database strings.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled == true)
            {
                //重绘图元及其数值表
                view.panelVectorDashboard_Invalidate();
                view.panelVectorDashboardROT_Invalidate();
                view.panelVectorDashboardSpeed_Invalidate();

                view.textBoxCOG_Text = db.COG;
                view.textBoxSpeed_Text = db.Speed;
                view.textBoxROT_Text = db.DataVectorConfig.ROT;
                view.textBoxHeave_Text = db.DataVectorConfig.Heave;
                view.textBoxPitch_Text = db.DataVectorConfig.Pitch;
                view.textBoxYAW_Text = db.DataVectorConfig.Yaw;
                view.textBoxRoll_Text = db.DataVectorConfig.Roll;

                // The heading text is shown only when flagged valid; the heading needle in
                // view_panelVectorDashboardPaint is skipped under the same flag.
                if (db.DataVectorConfig.ValidHeading == true)
                {
                    view.textBoxHeading_Text = db.DataVectorConfig.Heading;
                }
                else
                {
                    view.textBoxHeading_Text = "Invalid";
                }
            }
        }

        /// <summary>
        /// Persists the chosen speed type; this presenter reads the index nowhere else.
        /// </summary>
        private void view_comboBoxSpeedTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.SpeedTypeIndex = view.comboBoxSpeedType_SelectedIndex;
        }

        /// <summary>
        /// Compass dial: a gray face with rim ticks every 15 degrees, letter and diagonal labels, a
        /// blue heading needle reaching the rim and a shorter orange COG needle.
        /// </summary>
        private void view_panelVectorDashboardPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle panelSize = view.panelVectorDashboard_ClientRectangle;
            // Everything is drawn on this bitmap and copied to the panel in a single DrawImage, so
            // the panel never shows a half-drawn dial.
            Bitmap flickerFreeBitmap = new Bitmap(panelSize.Width, view.panelVectorDashboard_ClientRectangle.Height);
            System.Drawing.Graphics flickerFreeGraphics = System.Drawing.Graphics.FromImage(flickerFreeBitmap);

            Rectangle circleRect = view.panelVectorDashboard_ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom edges of the outline inside the
            // bitmap.
            circleRect.Width -= 1;
            circleRect.Height -= 1;

            int width = circleRect.Width;
            int height = circleRect.Height;

            //painting scale... 

            flickerFreeGraphics.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboard_ClientRectangle.Width, view.panelVectorDashboard_ClientRectangle.Height);
            flickerFreeGraphics.FillEllipse(grayBrush, circleRect);
            flickerFreeGraphics.DrawEllipse(blackPen, circleRect);

            // The radius comes from the width only, so on a non-square panel the ticks follow a
            // circle while the face is an ellipse.
            int rad = width / 2;
            // Draws 24 red spokes from the center out to the radius, one every 15 degrees. Sin
            // gives x and Cos gives y, so 0 degrees points straight down.
            for (int deg = 0; deg < 360; deg += 15)
            {
                double dRad = deg * Math.PI / 180;
                int x1 = Convert.ToInt32(width / 2) + Convert.ToInt32(rad * Math.Sin(dRad));
                int y1 = Convert.ToInt32(height / 2) + Convert.ToInt32(rad * Math.Cos(dRad));
                using (Pen redPen = new Pen(Color.Red, 1)) flickerFreeGraphics.DrawLine(redPen, Convert.ToInt32(width / 2), Convert.ToInt32(height / 2), x1, y1);
            }

            // Covers the spokes with a face inset 6 pixels on every side, so only the outer 6
            // pixels of each spoke remain as tick marks.
            flickerFreeGraphics.FillEllipse(grayBrush, circleRect.X + 6, circleRect.Y + 6, circleRect.Width - 12, circleRect.Height - 12);

            circleRect = view.panelVectorDashboard_ClientRectangle;
            circleRect.Width -= 1;
            circleRect.Height -= 1;

            // A white vertical and horizontal line cross at the center of the face.
            flickerFreeGraphics.DrawLine(whitePen, circleRect.X + circleRect.Width / 2, circleRect.Y, circleRect.X + circleRect.Width / 2, circleRect.Y + circleRect.Height);
            flickerFreeGraphics.DrawLine(whitePen, circleRect.X, circleRect.Y + circleRect.Height / 2, circleRect.X + circleRect.Width, circleRect.Y + circleRect.Height / 2);


            SolidBrush blueBrush = new SolidBrush(Color.DarkBlue);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            StringFormat stringFormat2 = new StringFormat();
            Font font = new Font("Verdana", 8, FontStyle.Regular);

            // Each label box is 30 by 16 pixels, centered on a point rad - 10 pixels from the
            // center along a fixed angle in radians. Sin is subtracted because screen y grows
            // downward.
            Rectangle rect135 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(5.49778714378214)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(5.49778714378214)) - 8, 30, 16);
            Rectangle rect45 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(0.785398163397448)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(0.785398163397448)) - 8, 30, 16);
            Rectangle rect315 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(2.35619449019234)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(2.35619449019234)) - 8, 30, 16);
            Rectangle rect225 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(3.92699081698724)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(3.92699081698724)) - 8, 30, 16);
           
            flickerFreeGraphics.DrawString("135", font, blueBrush, rect135, stringFormat);
            flickerFreeGraphics.DrawString("225", font, blueBrush, rect225, stringFormat);
            flickerFreeGraphics.DrawString("315", font, blueBrush, rect315, stringFormat);
            flickerFreeGraphics.DrawString("45", font, blueBrush, rect45, stringFormat);
            // The four letters use fixed pixel offsets from the edges rather than the angle
            // formula.
            flickerFreeGraphics.DrawString("W", font, blackBrush, 0, circleRect.Height / 2, stringFormat2);
            flickerFreeGraphics.DrawString("E", font, blackBrush, circleRect.Width - 16, circleRect.Height / 2, stringFormat2);
            flickerFreeGraphics.DrawString("S", font, blackBrush, circleRect.Width / 2, circleRect.Height - 16, stringFormat2);
            flickerFreeGraphics.DrawString("N", font, blackBrush, circleRect.Width / 2, 0, stringFormat2);

            //painting heading... 
            if (db.DataVectorConfig.ValidHeading == true)
            {
                // Converts a compass bearing, clockwise from the top, to a math angle,
                // counterclockwise from the right. For heading 90, dRad is 0, Cos is 1 and Sin is
                // 0, so the needle ends at the right edge; heading 0 gives dRad π/2 and points up.
                double dRad = (Math.PI / 2) - (db.DataVectorConfig.fHeading * Math.PI / 180);
                int x1 = circleRect.X + circleRect.Width / 2 + (int)((circleRect.Width / 2d) * Math.Cos(dRad));
                int y1 = circleRect.Y + circleRect.Height / 2 - (int)((circleRect.Width / 2d) * Math.Sin(dRad));
                flickerFreeGraphics.DrawLine(bluePen, circleRect.X + circleRect.Width / 2, circleRect.Y + circleRect.Height / 2, x1, y1);
            }

            //painting COG...
            float cog = db.fCOG;
            double gRad = (Math.PI / 2) - (cog * Math.PI / 180);
            // The COG needle is a third of the width long against half for heading, so the two
            // stay apart when they point the same way. It is drawn whether or not the heading is
            // valid.
            int x3 = circleRect.X + circleRect.Width / 2 + (int)((circleRect.Width / 3d) * Math.Cos(gRad));
            int y3 = circleRect.Y + circleRect.Height / 2 - (int)((circleRect.Width / 3d) * Math.Sin(gRad));
            flickerFreeGraphics.DrawLine(orangePen, circleRect.X + circleRect.Width / 2, circleRect.Y + circleRect.Height / 2, x3, y3);
            // Blits the finished frame, then frees the bitmap and its Graphics, which are created
            // anew on every paint.
            g.DrawImage(flickerFreeBitmap, 0, 0);
            flickerFreeGraphics.Dispose();
            flickerFreeBitmap.Dispose();
        }

        /// <summary>
        /// Rate-of-turn gauge: a partly visible circle with five scale labels and one needle set
        /// from the ROT text.
        /// </summary>
        private void view_panelVectorDashboardROTPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle panelSize = view.panelVectorDashboardROT_ClientRectangle;
            Bitmap flickerFreeBitmap = new Bitmap(panelSize.Width, view.panelVectorDashboardROT_ClientRectangle.Height);
            System.Drawing.Graphics flickerFreeGraphics = System.Drawing.Graphics.FromImage(flickerFreeBitmap);

            Rectangle circleRect = view.panelVectorDashboardROT_ClientRectangle;
            circleRect.Width += (int)(circleRect.Width * 0.5);
            circleRect.Height += (int)(circleRect.Height * 0.2);
            //painting scale... 

            flickerFreeGraphics.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboardROT_ClientRectangle.Width, view.panelVectorDashboardROT_ClientRectangle.Height);

            // Width is replaced by the enlarged height, so the face is a circle 1.2 times the
            // panel height anchored at the top-left. For a 100 by 80 panel the circle is 96 pixels
            // wide, centered at (48, 48), and its lowest 16 pixels fall outside the 80-pixel
            // bitmap.
            circleRect.Width = circleRect.Height;
            flickerFreeGraphics.FillEllipse(grayBrush, circleRect);
            flickerFreeGraphics.DrawEllipse(blackPen, circleRect);

            SolidBrush blackBrush = new SolidBrush(Color.DarkBlue);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            Font font = new Font("Verdana", 8, FontStyle.Regular);
            // The label radius uses the enlarged circle, so labels sit 10 pixels inside its rim
            // even where that rim is cut off.
            int rad = circleRect.Width / 2;
            Rectangle recPlus3 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(5.49778714378214)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(5.49778714378214)) - 8, 30, 16);
            Rectangle recMinus3 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(0.785398163397448)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(0.785398163397448)) - 8, 30, 16);
            Rectangle recMinus9 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(2.35619449019234)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(2.35619449019234)) - 8, 30, 16);
            Rectangle recPlus9 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(3.92699081698724)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(3.92699081698724)) - 8, 30, 16);
            Rectangle recZero = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(1.570796326794897)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(1.570796326794897)) - 8, 30, 16);
            flickerFreeGraphics.DrawString("3", font, blackBrush, recMinus3, stringFormat);
            flickerFreeGraphics.DrawString("-3", font, blackBrush, recMinus9, stringFormat);
            flickerFreeGraphics.DrawString("0", font, blackBrush, recZero, stringFormat);
            flickerFreeGraphics.DrawString("9", font, blackBrush, recPlus3, stringFormat);
            flickerFreeGraphics.DrawString("-9", font, blackBrush, recPlus9, stringFormat);

            //painting ROT... 

            float maxROT = 15;
            // The ROT string is parsed on every paint and scaled to 15 degrees per unit.
            float deg = maxROT * float.Parse( db.DataVectorConfig.ROT);
            // Clamps to plus or minus 135 degrees, which is 9 units. A ROT of 3 gives 45 degrees,
            // while 12 gives 180 and is held at 135.
            if (deg < -maxROT * 9)
                deg = -maxROT*9;
            if (deg > maxROT * 9)
                deg = maxROT*9;
            
            // Uses the same bearing-to-math conversion as the compass needle, so 0 points straight
            // up and positive values swing clockwise.
            double dRad = (Math.PI / 2) - (deg * Math.PI / 180);

            int x1 = circleRect.X + circleRect.Width / 2 + (int)((circleRect.Width / 2d) * Math.Cos(dRad));
            int y1 = circleRect.Y + circleRect.Height / 2 - (int)((circleRect.Width / 2d) * Math.Sin(dRad));
            flickerFreeGraphics.DrawLine(blackPen2, circleRect.X + circleRect.Width / 2, circleRect.Y + circleRect.Height / 2, x1, y1);
            g.DrawImage(flickerFreeBitmap, 0, 0);
            flickerFreeGraphics.Dispose();
            flickerFreeBitmap.Dispose();
        }

        /// <summary>
        /// Speed gauge laid out like the ROT gauge, with labels from 0 to 60 around the enlarged
        /// circle.
        /// </summary>
        private void view_panelVectorDashboardSpeedPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle panelSize = view.panelVectorDashboardSpeed_ClientRectangle;
            Bitmap flickerFreeBitmap = new Bitmap(panelSize.Width, view.panelVectorDashboardSpeed_ClientRectangle.Height);
            System.Drawing.Graphics flickerFreeGraphics = System.Drawing.Graphics.FromImage(flickerFreeBitmap);

            Rectangle circleRect = view.panelVectorDashboardSpeed_ClientRectangle;
            circleRect.Width += (int)(circleRect.Width * 0.5);
            circleRect.Height += (int)(circleRect.Height * 0.2);
            //painting scale... 

            flickerFreeGraphics.FillRectangle(backgroundBrush, 0, 0, view.panelVectorDashboardSpeed_ClientRectangle.Width, view.panelVectorDashboardSpeed_ClientRectangle.Height);

            circleRect.Width = circleRect.Height;
            flickerFreeGraphics.FillEllipse(grayBrush, circleRect);
            flickerFreeGraphics.DrawEllipse(blackPen, circleRect);

            SolidBrush blackBrush = new SolidBrush(Color.DarkBlue);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            Font font = new Font("Verdana", 8, FontStyle.Regular);
            int rad = circleRect.Width / 2;
            // These label boxes use the same 30 by 16 box and rad - 10 placement as the other
            // dials, but several angles are written as fractions of Math.PI.
            Rectangle rect0 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(Math.PI)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(Math.PI)) - 8, 30, 16);
            Rectangle rect30 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(Math.PI / 2)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(Math.PI / 2)) - 8, 30, 16);
            Rectangle rect20 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(2.35619449019234)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(2.35619449019234)) - 8, 30, 16);
            Rectangle rect10 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(3.92699081698724)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(3.92699081698724)) - 8, 30, 16);
            Rectangle rect40 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(Math.PI * (0.25))) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(Math.PI * (0.25))) - 8, 30, 16);
            Rectangle rect50 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(0)) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(0)) - 8, 30, 16);
            Rectangle rect60 = new Rectangle((int)(circleRect.Width / 2 + (rad - 10) * Math.Cos(-Math.PI * (0.25))) - 15, (int)(circleRect.Height / 2 - (rad - 10) * Math.Sin(-Math.PI * (0.25))) - 8, 30, 16);

            // Placement follows each rectangle's angle, not its name. "10" uses the angle Math.PI
            // and sits at the left, "30" sits at the top, and 40, 50 and 60 step clockwise down to
            // the lower right.
            flickerFreeGraphics.DrawString("0", font, blackBrush, rect10, stringFormat);
            flickerFreeGraphics.DrawString("10", font, blackBrush, rect0, stringFormat);
            flickerFreeGraphics.DrawString("20", font, blackBrush, rect20, stringFormat);
            flickerFreeGraphics.DrawString("30", font, blackBrush, rect30, stringFormat);
            flickerFreeGraphics.DrawString("40", font, blackBrush, rect40, stringFormat);

            flickerFreeGraphics.DrawString("50", font, blackBrush, rect50, stringFormat);

            flickerFreeGraphics.DrawString("60", font, blackBrush, rect60, stringFormat);

            //painting Speed... 
            try
            {
                // Any exception while computing or drawing the needle is swallowed, so the frame
                // is still copied to the panel without a needle.
                float maxSP = 4.5f;
                // Maps speed at 4.5 degrees per unit, starting from -135. Speed 0 gives -135,
                // speed 30 gives 0 (straight up) and speed 60 gives 135. Anything above 60 is held
                // at 135, and anything below 0 is held at -135.
                float deg = -135 + maxSP * db.fSpeed;
                if (deg < -(maxSP*30))
                    deg = -(maxSP*30);
                if (deg > (maxSP * 30))
                    deg = (maxSP * 30);

                double dRad = (Math.PI / 2) - (deg * Math.PI / 180);
                
                int x1 = circleRect.X + circleRect.Width / 2 + (int)((circleRect.Width / 2d) * Math.Cos(dRad));
                int y1 = circleRect.Y + circleRect.Height / 2 - (int)((circleRect.Width / 2d) * Math.Sin(dRad));
                
                flickerFreeGraphics.DrawLine(blackPen2, circleRect.X + circleRect.Width / 2, circleRect.Y + circleRect.Height / 2, x1, y1);
            }
            catch (Exception)
            {
            } g.DrawImage(flickerFreeBitmap, 0, 0);
            flickerFreeGraphics.Dispose();
            flickerFreeBitmap.Dispose();
        }
    }
}
