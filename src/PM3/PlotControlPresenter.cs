/*
 * Draws a live plot of position error against a reference point, plus text readouts of the current
 * latitude, longitude and height error. The database holds the three error series and the
 * reference; the presenter reads the series and sets the reference either from the current
 * position or from the typed fields. A one-second timer started in the constructor refreshes the
 * readouts and, once plotting is enabled, invalidates the panel so the paint handler redraws.
 * fPlotYScale sets the error per horizontal gridline and lPlotXScale the samples per vertical
 * gridline; the zoom buttons, the X buttons and a horizontal drag change them.
 */
namespace PM3
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using CommonCode;

    public class PlotControlPresenter
    {
        private IPlotControlView view;
        private SolidBrush whiteBrush;
        private SolidBrush yellowBrush;
        private SolidBrush grayBrush;
        private SolidBrush backgroundBrush;
        private SolidBrush greenBrush;
        private SolidBrush orangeBrush;
        private SolidBrush GLONASSBrush;

        private Pen blackPen;
        private Pen whitePen;
        private Pen yellowPen;
        private Pen altErrorPen;
        private Pen latErrorPen;
        private Pen lonErrorPen;

        /// <summary>
        /// Press position on the panel, kept until the button is released.
        /// </summary>
        private int iMouseDownX;
        private int iMouseDownY;

        /// <summary>
        /// Off until Snapshot or Use This Point sets a reference; until then the timer does not
        /// invalidate the panel.
        /// </summary>
        private bool EnablePlot;

        /// <summary>
        /// Error per horizontal gridline; the panel spans four of them, from -2 to +2 times this
        /// value.
        /// </summary>
        private float fPlotYScale = 1;
        /// <summary>
        /// Samples per vertical gridline; the panel spans five, so five times this many samples fit
        /// across it. The X handlers keep it at 10 or more.
        /// </summary>
        private long lPlotXScale = 100;

        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Cleared on dispose so the tick body does nothing once the control is gone.
        /// </summary>
        private bool TimerEnabled;


        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        public PlotControlPresenter(IPlotControlView View)
        {
            view = View;
            view.panelPositionErrorPlotPaint += new System.Windows.Forms.PaintEventHandler(view_panelPositionErrorPlotPaint);
            view.buttonUseThisPointClick += new System.EventHandler(view_buttonUseThisPointClick);
            view.buttonSnapshotClick += new System.EventHandler(view_buttonSnapshotClick);
            view.buttonZoomInClick += new System.EventHandler(view_buttonZoomInClick);
            view.buttonZoomOutClick += new System.EventHandler(view_buttonZoomOutClick);
            view.buttonXLeftClick += new System.EventHandler(view_buttonXLeftClick);
            view.buttonXRightClick += new System.EventHandler(view_buttonXRightClick);
            view.comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged += new System.EventHandler(view_comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged);
            view.comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged += new System.EventHandler(view_comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged);
            view.comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged += new System.EventHandler(view_comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged);
            view.ControlLoaded += new System.EventHandler(view_ControlLoaded);
            view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
            view.panelPositionErrorPlotMouseDown += new System.Windows.Forms.MouseEventHandler(view_panelPositionErrorPlotMouseDown);
            view.panelPositionErrorPlotMouseUp += new System.Windows.Forms.MouseEventHandler(view_panelPositionErrorPlotMouseUp);

            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            greenBrush = new SolidBrush(Color.Green);
            orangeBrush = new SolidBrush(Color.Orange);
            GLONASSBrush = new SolidBrush(Color.Brown);
            backgroundBrush = new SolidBrush(view.BackgroundColor);

            blackPen = new Pen(Color.Black, 1);
            whitePen = new Pen(Color.White, 1);
            yellowPen = new Pen(Color.Yellow, 1);
            altErrorPen = new Pen(Color.Black, 2);
            latErrorPen = new Pen(Color.Blue, 2);
            lonErrorPen = new Pen(Color.DarkOrange, 2);

            // The timer runs from construction, before the control is loaded, refreshing only the
            // readouts until plotting is enabled.
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Dispose();
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Both DMS combos start from the same registry index, so latitude and longitude share
            // one format.
            view.comboBoxPlotReferenceDMSLatitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            view.comboBoxPlotReferenceDMSLongitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            view.comboBoxPlotReferenceAltitudeUnits_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;
        }

        void view_comboBoxPlotReferenceDMSLatitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Latitude and longitude formats are kept equal: picking one stores the registry index
            // and mirrors it into the other combo, then both reference fields are refilled from
            // the database strings.
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxPlotReferenceDMSLatitude_SelectedIndex;
            view.comboBoxPlotReferenceDMSLongitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            view.textBoxPlotReferenceLatitude_Text = db.sReferenceLatitude;
            view.textBoxPlotReferenceLongitude_Text = db.sReferenceLongitude;
        }

        void view_comboBoxPlotReferenceDMSLongitudeSelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = view.comboBoxPlotReferenceDMSLongitude_SelectedIndex;
            view.comboBoxPlotReferenceDMSLatitude_SelectedIndex = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            view.textBoxPlotReferenceLatitude_Text = db.sReferenceLatitude;
            view.textBoxPlotReferenceLongitude_Text = db.sReferenceLongitude;
        }

        void view_comboBoxPlotReferenceAltitudeUnitsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Storing the height unit index also sets the Y label scaling in the paint handler.
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxPlotReferenceAltitudeUnits_SelectedIndex;
            view.textBoxPlotReferenceAltitude_Text = db.sReferenceHeight;
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Readouts use three decimals, e.g. 0.1234 shows as "0.123".
                view.textBoxPlotNorthingError_Text = db.CurrentLatError.ToString("0.000");
                view.textBoxPlotEastingError_Text = db.CurrentLonError.ToString("0.000");
                view.textBoxPlotAltitudeError_Text = db.CurrentHgtError.ToString("0.000");

                if (EnablePlot)
                {
                    view.panelPositionErrorPlot_Invalidate();
                }
            }
        }

        void view_buttonSnapshotClick(object sender, EventArgs e)
        {
            // Takes the current position as reference, shows it, and enables plotting without
            // further checks.
            db.SetCurrentPositionAsReference();

            view.textBoxPlotReferenceLatitude_Text = db.sReferenceLatitude;
            view.textBoxPlotReferenceLongitude_Text = db.sReferenceLongitude;
            view.textBoxPlotReferenceAltitude_Text = db.sReferenceHeight;

            EnablePlot = true;
        }

        void view_buttonZoomOutClick(object sender, EventArgs e)
        {
            // Zoom out doubles the error per gridline, e.g. 1 becomes 2 and the top label reads
            // 4.00.
            fPlotYScale *= 2f;
            view.panelPositionErrorPlot_Invalidate();
        }

        void view_buttonZoomInClick(object sender, EventArgs e)
        {
            // Zoom in halves it, with no lower limit.
            fPlotYScale /= 2f;
            view.panelPositionErrorPlot_Invalidate();
        }

        void view_panelPositionErrorPlotMouseDown(object sender, MouseEventArgs e)
        {
            iMouseDownX = e.X;
            iMouseDownY = e.Y; 
        }

        void view_panelPositionErrorPlotMouseUp(object sender, MouseEventArgs e)
        {
            // A drag changes the span by the horizontal distance in pixels: pressing at x=50 and
            // releasing at x=90 turns 100 into 140; dragging left shrinks it, but not below 10.
            lPlotXScale += e.X - iMouseDownX;

            if (lPlotXScale < 10)
            {
                lPlotXScale = 10;
            }

            view.panelPositionErrorPlot_Invalidate();
        }

        void view_buttonXLeftClick(object sender, EventArgs e)
        {
            // Doubles the span, e.g. 100 becomes 200, so twice as many samples fit across the
            // panel.
            lPlotXScale *= 2;

            if (lPlotXScale < 10)
            {
                lPlotXScale = 10;
            }

            view.panelPositionErrorPlot_Invalidate();
        }

        void view_buttonXRightClick(object sender, EventArgs e)
        {
            // Halves the span with integer division, e.g. 15 becomes 7, which the clamp then
            // raises to 10.
            lPlotXScale /= 2;

            if (lPlotXScale < 10)
            {
                lPlotXScale = 10;
            }

            view.panelPositionErrorPlot_Invalidate();
        }

        void view_buttonUseThisPointClick(object sender, EventArgs e)
        {
            // The error lists are cleared first so the plot restarts against the new reference.
            db.vResetRefErrorLists();

            // Each typed reference is copied to the database unless it begins with "NOT" in any
            // letter case.
            if (!view.textBoxPlotReferenceLatitude_Text.ToUpper().StartsWith("NOT"))
                db.sReferenceLatitude = view.textBoxPlotReferenceLatitude_Text;

            if (!view.textBoxPlotReferenceLongitude_Text.ToUpper().StartsWith("NOT"))
                db.sReferenceLongitude = view.textBoxPlotReferenceLongitude_Text;

            if (!view.textBoxPlotReferenceAltitude_Text.ToUpper().StartsWith("NOT"))
                db.sReferenceHeight = view.textBoxPlotReferenceAltitude_Text;

            // Plotting is enabled only when all three reference values read back from the database
            // are non-zero; otherwise the previous state is kept.
            if ((db.dReferenceLatitude != 0.0) &&
                (db.dReferenceLongitude != 0.0) &&
                (db.fReferenceHeight != 0.0))
            {
                db.ReferenceSet = true;
                EnablePlot = true;
            }

        }

        void view_panelPositionErrorPlotPaint(object sender, PaintEventArgs e)
        {
            Graphics mygraphics = e.Graphics;

            Rectangle rect = view.panelPositionErrorPlot_ClientRectangle;
            // Draws into an off-screen bitmap and copies it to the panel in one call, then
            // disposes both.
            Bitmap myBitMap = new Bitmap(rect.Width, view.panelPositionErrorPlot_ClientRectangle.Height);
            Graphics bmg = Graphics.FromImage(myBitMap);

            // do plot...
            Rectangle PlotRect = view.panelPositionErrorPlot_ClientRectangle;
            // One pixel smaller so lines drawn at the full width or height still land on the
            // bitmap's last column or row.
            PlotRect.Width -= 1;
            PlotRect.Height -= 1;

            // draw gridlines
            bmg.FillRectangle(grayBrush, 0, 0, view.panelPositionErrorPlot_ClientRectangle.Width, view.panelPositionErrorPlot_ClientRectangle.Height);
            // Five horizontal lines at quarters of the height and six vertical lines at fifths of
            // the width.
            for (int i = 0; i < 5; i++)
            {
                float dYPos = (float)i / 4f;
                bmg.DrawLine(whitePen, 0, (int)(dYPos * PlotRect.Height), PlotRect.Width, (int)(dYPos * PlotRect.Height));
            }

            for (int i = 0; i < 6; i++)
            {
                float dXPos = (float)i / 5f;
                bmg.DrawLine(whitePen, (int)(dXPos * PlotRect.Width), 0, (int)(dXPos * PlotRect.Width), PlotRect.Height);
            }

            // updateylables
            float dUnitScale = 1.0f;
            // When HeightTypeIndex is 1 the Y labels are multiplied by 3.28084, the number of feet
            // in a metre; only the labels are scaled.
            if (PocketMaxRegistryHandler.Instance.HeightTypeIndex == 1)
                dUnitScale = 3.28084f;

            // Labels mark +2, +1, -1 and -2 times fPlotYScale; e.g. scale 0.5 with index 0 gives
            // 1.00, 0.50, -0.50 and -1.00, and zero at the centre line has no label.
            view.labelPlotUpperScale_Text = (fPlotYScale * 2.0f * dUnitScale).ToString("#0.00");
            view.labelPlotMiddleUpScale_Text = (fPlotYScale * 1.0f * dUnitScale).ToString("#0.00");
            view.labelMiddleLowScale_Text = (fPlotYScale * -1.0f * dUnitScale).ToString("#0.00");
            view.labelPlotLowerScale_Text = (fPlotYScale * -2.0f * dUnitScale).ToString("#0.00");

            // X labels are the multiples 1 to 5 of lPlotXScale, e.g. 100, 200, 300, 400, 500.
            view.labelPlotScaleX1_Text = lPlotXScale.ToString();
            view.labelPlotScaleX2_Text = (2 * lPlotXScale).ToString();
            view.labelPlotScaleX3_Text = (3 * lPlotXScale).ToString();
            view.labelPlotScaleX4_Text = (4 * lPlotXScale).ToString();
            view.labelPlotScaleX5_Text = (5 * lPlotXScale).ToString();

            // add scale setings

            float yscale = (float)PlotRect.Height / fPlotYScale / 4.0f;
            // Pixels per unit: yscale maps four times fPlotYScale onto the height and xscale maps
            // five times lPlotXScale samples onto the width. With a 200-pixel plot height and
            // scale 1, yscale is 50, so an error of 1 plots 50 pixels above the centre, on the +1
            // gridline.
            float xscale = (float)PlotRect.Width / (float)(5.0f * lPlotXScale);

            // add data
            try
            {
                // Each series needs at least two points for DrawLines and sits in its own try
                // block, so a failure skips only that series. Sample i is placed (count - i) steps
                // left of the right edge, so the newest is one step in and older ones run left;
                // positive errors plot above centre. E.g. width 500, scale 100 (xscale 1), 300
                // samples: the first lands at x=200, the last at x=499.
                if (db.lRefErrorHgt.Count > 1)
                {
                    Point[] pp = new Point[db.lRefErrorHgt.Count];
                    for (int i = 0; i < pp.Length; i++)
                    {
                        pp[i].X = PlotRect.Width - (int)(xscale * (pp.Length - (float)i));
                        pp[i].Y = (int)(PlotRect.Height * 0.5 - (db.lRefErrorHgt[i] * yscale));
                    }

                    bmg.DrawLines(altErrorPen, pp);
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Latitude error, blue pen, same mapping as the height series.
                if (db.lRefErrorLat.Count > 1)
                {
                    Point[] pp = new Point[db.lRefErrorLat.Count];
                    for (int i = 0; i < pp.Length; i++)
                    {
                        pp[i].X = PlotRect.Width - (int)(xscale * (pp.Length - (float)i));
                        pp[i].Y = (int)(PlotRect.Height * 0.5 - (db.lRefErrorLat[i] * yscale));
                    }

                    bmg.DrawLines(latErrorPen, pp);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Longitude error, dark orange pen, same mapping again.
                if (db.lRefErrorLon.Count > 1)
                {
                    Point[] pp = new Point[db.lRefErrorLon.Count];
                    for (int i = 0; i < pp.Length; i++)
                    {
                        pp[i].X = PlotRect.Width - (int)(xscale * (pp.Length - (float)i));
                        pp[i].Y = (int)(PlotRect.Height * 0.5 - (db.lRefErrorLon[i] * yscale));
                    }

                    bmg.DrawLines(lonErrorPen, pp);
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // An exception while copying is ignored, and the bitmap and its graphics are still
                // disposed below.
                mygraphics.DrawImage(myBitMap, 0, 0);
            }
            catch (Exception)
            {

            }

            bmg.Dispose();
            myBitMap.Dispose();
        }

    }
}
