/*
 * Presents an SBAS status control over the shared GPS database and the view's serial stream. The
 * constructor wires the view events, creates the brushes and pens, and starts a one-second timer;
 * each tick mirrors the database's auto or manual mode and the per-channel PRN, azimuth,
 * elevation, longitude and BER values into the view, then invalidates the BER plot. User choices
 * go out as "$JWAASPRN" commands, and combo-box changes are followed by a bare "$JWAASPRN" query.
 * The third channel's controls are shown at load only when db.Eclipse or db.Eclipse2 is set, and
 * most commands include a third PRN only when they are visible. The plot's x scale changes by
 * dragging or by the two buttons, and the plot is redrawn off-screen in the paint handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace PM3
{
    public class SBASControlPresenter
    {
        ISBASControlView view;

        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        SolidBrush whiteBrush, yellowBrush, grayBrush, backgroundBrush;
        Pen blackPen, bluePen, greenPen, maroonPen, whitePen, yellowPen;
        /// <summary>
        /// Number of samples in one of the plot's five x divisions, so the full width covers 5 ×
        /// lPlotXScale samples; every handler that changes it clamps it to at least 10.
        /// </summary>
        long lPlotXScale = 100;

        /// <summary>
        /// Pointer position at mouse down; only the X value feeds the scale change when the button
        /// is released.
        /// </summary>
        int iMouseDownX, iMouseDownY;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Cleared on disposal; a tick runs its body only while this is set.
        /// </summary>
        private bool TimerEnabled;

        public SBASControlPresenter(ISBASControlView View)
        {
            view = View;
            
            view.panelBERErrorPlotPaint += new PaintEventHandler(view_panelBERErrorPlotPaint);
            view.panelBERErrorPlotMouseDown += new MouseEventHandler(view_panelBERErrorPlotMouseDown);
            view.panelBERErrorPlotMouseUp += new MouseEventHandler(view_panelBERErrorPlotMouseUp);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            view.buttonXLeftClick += new EventHandler(view_buttonXLeftClick);
            view.buttonXRightClick += new EventHandler(view_buttonXRightClick);

            view.comboBoxSBASPRN1SelectedIndexChanged += new EventHandler(view_comboBoxSBASPRN1SelectedIndexChanged);
            view.comboBoxSBASPRN2SelectedIndexChanged += new EventHandler(view_comboBoxSBASPRN2SelectedIndexChanged);
            view.comboBoxSBASPRN3SelectedIndexChanged += new EventHandler(view_comboBoxSBASPRN3SelectedIndexChanged);

            view.radioButtonSBASAutoModeCheckedChanged += new EventHandler(view_radioButtonSBASAutoModeCheckedChanged);
            view.radioButtonSBASPRNManualCheckedChanged += new EventHandler(view_radioButtonSBASPRNManualCheckedChanged);

            

            whiteBrush = new SolidBrush(Color.White);
            yellowBrush = new SolidBrush(Color.Yellow);
            grayBrush = new SolidBrush(Color.LightGray);
            // Captures the view's BackColor once, at construction; a later BackColor change does
            // not reach this brush.
            backgroundBrush = new SolidBrush(view.BackColor);
            blackPen = new Pen(Color.Black);
            whitePen = new Pen(Color.White);
            yellowPen = new Pen(Color.Yellow);
            bluePen = new Pen(Color.Blue, 2);
            greenPen = new Pen(Color.Green, 2);
            maroonPen = new Pen(Color.Maroon, 2);

            // Unlike RTK, this timer starts ticking at construction rather than on ControlLoaded.
            timer1.Interval = 1000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // The visibility chosen here is read back later through labelChannel3PRN_Visible to
            // choose between two- and three-PRN commands.
            if (db.Eclipse || db.Eclipse2)
            {
                view.labelChannel3PRN_Visible = true;
                view.comboBoxSBASPRN3_Visible = true;
                view.textBoxPRN3_Az_Visible = true;
                view.textBoxPRN3_Ele_Visible = true;
                view.textBoxPRN3_Lon_Visible = true;
                view.textBoxPRN3_Visible = true;
            }
            else
            {
                view.labelChannel3PRN_Visible = false;
                view.comboBoxSBASPRN3_Visible = false;
                view.textBoxPRN3_Az_Visible = false;
                view.textBoxPRN3_Ele_Visible = false;
                view.textBoxPRN3_Lon_Visible = false;
                view.labelPRN3_BER_Visible = false;
                view.verticalProgressBar3_Visible = false;
                view.textBoxPRN3_Visible = false;
            }

            // Requests receiver state once the control has loaded; no reply is read here, and the
            // tick shows whatever has reached the database.
            Write("$JGEO,ALL");
            Write("$JWAASPRN");
        }

        private void Write(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Dispose();
        }

        void view_radioButtonSBASPRNManualCheckedChanged(object sender, EventArgs e)
        {
            // Acts only on a real switch from auto to manual; if the tick's copy of
            // db.bSBAS_AutoMode into the radios raises CheckedChanged, the flag already matches
            // and nothing is sent.
            if (view.radioButtonSBASPRNManual_Checked && db.bSBAS_AutoMode)
            {
                db.bSBAS_AutoMode = false;

                // Manual PRNs come from the text boxes, so text boxes holding 122 and 134 with
                // channel 3 hidden send "$JWAASPRN,122,134".
                if (view.labelChannel3PRN_Visible)
                    Write("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.textBoxPRN2_Text + "," + view.textBoxPRN3_Text);
                else
                    Write("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.textBoxPRN2_Text);
            }
        }

        void view_radioButtonSBASAutoModeCheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the manual handler: it writes only when the database still records manual
            // mode, then records auto mode before sending.
            if (view.radioButtonSBASAutoMode_Checked && !db.bSBAS_AutoMode)
            {
                db.bSBAS_AutoMode = true;

                Write("$JWAASPRN,AUTO");
            }
        }

        void view_comboBoxSBASPRN1SelectedIndexChanged(object sender, EventArgs e)
        {
            // The changed channel takes the combo's text and the other channels keep their
            // text-box values; the bare query that follows asks the receiver for its current PRN
            // setting.
            if (view.labelChannel3PRN_Visible)
                Write("$JWAASPRN," + view.comboBoxSBASPRN1_Text + "," + view.textBoxPRN2_Text + "," + view.textBoxPRN3_Text);
            else
                Write("$JWAASPRN," + view.comboBoxSBASPRN1_Text + "," + view.textBoxPRN2_Text);

            Write("$JWAASPRN");
        }

        void view_comboBoxSBASPRN2SelectedIndexChanged(object sender, EventArgs e)
        {
            if (view.labelChannel3PRN_Visible)
                Write("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.comboBoxSBASPRN2_Text + "," + view.textBoxPRN3_Text);
            else
                Write("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.comboBoxSBASPRN2_Text);

            Write("$JWAASPRN");
        }

        void view_comboBoxSBASPRN3SelectedIndexChanged(object sender, EventArgs e)
        {
            // Always sends three PRNs; this combo is hidden when the third channel is not shown at
            // load.
            Write("$JWAASPRN," + view.textBoxPRN1_Text + "," + view.textBoxPRN2_Text + "," + view.comboBoxSBASPRN3_Text);
            Write("$JWAASPRN");
        }

        void view_panelBERErrorPlotMouseDown(object sender, MouseEventArgs e)
        {
            iMouseDownX = e.X;
            iMouseDownY = e.Y;
        }

        void view_panelBERErrorPlotMouseUp(object sender, MouseEventArgs e)
        {
            // The horizontal drag distance in pixels is added to the scale: a 40-pixel drag to the
            // right from 100 gives 140, and a 200-pixel drag to the left gives -100, which is
            // clamped to 10.
            lPlotXScale += e.X - iMouseDownX;
            if (lPlotXScale < 10)
                lPlotXScale = 10;
            view.panelBERErrorPlot_Invalidate();
        }

        void view_buttonXLeftClick(object sender, EventArgs e)
        {
            // The left button doubles the span, so 100 becomes 200 and more samples fit across the
            // width.
            lPlotXScale *= 2;
            if (lPlotXScale < 10)
                lPlotXScale = 10;
            view.panelBERErrorPlot_Invalidate();
        }

        void view_buttonXRightClick(object sender, EventArgs e)
        {
            // Integer halving: 15 becomes 7, which is then clamped back to 10.
            lPlotXScale /= 2;
            if (lPlotXScale < 10)
                lPlotXScale = 10;
            view.panelBERErrorPlot_Invalidate();
        }

        void view_panelBERErrorPlotPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Rectangle rect = view.panelBERErrorPlot_ClientRectangle;

            // The plot is drawn into a bitmap the size of the panel's client area and copied to
            // the panel with a single DrawImage call.
            Bitmap m = new Bitmap(rect.Width, view.panelBERErrorPlot_ClientRectangle.Height);
            Graphics gr = Graphics.FromImage(m);
            Rectangle r = view.panelBERErrorPlot_ClientRectangle;
            // One pixel smaller, so the last grid lines at r.Width and r.Height fall inside the
            // bitmap; a 201-pixel-wide panel gets vertical lines at x = 0, 40, 80, 120, 160 and
            // 200.
            r.Width -= 1;
            r.Height -= 1;

            gr.FillRectangle(grayBrush, 0, 0, view.panelBERErrorPlot_ClientRectangle.Width, view.panelBERErrorPlot_ClientRectangle.Height);

            // Five horizontal lines split the height into four bands.
            for (var i = 0; i < 5; i++)
            {
                float i1 = (float)i / 4;
                gr.DrawLine(whitePen, 0, (int)(i1 * r.Height), r.Width, (int)(i1 * r.Height));
            }

            // Six vertical lines split the width into the five x divisions labelled below.
            for (var i = 0; i < 6; i++)
            {
                float i1 = (float)i / 5;
                gr.DrawLine(whitePen, (int)(i1 * r.Width), 0, (int)(i1 * r.Width), r.Height);

            }

            // Division labels are multiples of the scale: at 100 they read 100, 200, 300, 400 and
            // 500.
            view.labelPlotScaleX1_Text = lPlotXScale.ToString();
            view.labelPlotScaleX2_Text = (2 * lPlotXScale).ToString();
            view.labelPlotScaleX3_Text = (3 * lPlotXScale).ToString();
            view.labelPlotScaleX4_Text = (4 * lPlotXScale).ToString();
            view.labelPlotScaleX5_Text = (5 * lPlotXScale).ToString();

            // The y axis spans BER values 0 to 500 with 0 at the bottom: with r.Height 200, ypixel
            // is 0.4, so a BER of 100 plots at y = (500 − 100) × 0.4 = 160; values outside 0–500
            // fall outside the bitmap.
            float ypixel = (float)r.Height / 500;
            // Maps 5 × lPlotXScale samples onto the width, so r.Width 200 at scale 100 gives 0.4
            // pixels per sample.
            float xpixel = (float)r.Width / (5 * lPlotXScale);

            // Any exception while reading the list or drawing skips this series for the current
            // paint, and the rest of the plot still draws.
            try
            {
                Point[] pts = new Point[db.lSBASBER1.Count];

                for (var i = 0; i < pts.Length; i++)
                {
                    // The last list entry lands at the right edge and earlier ones step left; with
                    // three entries and xpixel 0.4 the X values are 200 − 1 = 199, then 200 and
                    // 200, and entries beyond the width get negative X and fall off the left.
                    pts[i].X = r.Width - (int)(xpixel * (pts.Length - i));
                    pts[i].Y = (int)((500 - db.lSBASBER1[i]) * ypixel);
                }

                if (pts.Length > 0)
                    gr.DrawLines(bluePen, pts);

            }
            catch (Exception) { }

            try
            {
                // The second series is built the same way from lSBASBER2 and drawn in green.
                Point[] pts = new Point[db.lSBASBER2.Count];

                for (var i = 0; i < pts.Length; i++)
                {
                    pts[i].X = r.Width - (int)(xpixel * (pts.Length - i));
                    pts[i].Y = (int)((500 - db.lSBASBER2[i]) * ypixel);
                }

                if (pts.Length > 0)
                    gr.DrawLines(greenPen, pts);

            }
            catch (Exception) { }

            try
            {
                // Copies the finished bitmap onto the panel at the origin; a failure here is
                // ignored.
                g.DrawImage(m, 0, 0);
            }
            catch (Exception) { }

            // The Graphics that draws into the bitmap is disposed before the bitmap itself, on
            // every paint.
            gr.Dispose();
            m.Dispose();
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.radioButtonSBASAutoMode_Checked = db.bSBAS_AutoMode;

                // Auto mode locks the PRN combos and text boxes; manual mode enables the combos
                // and makes the text boxes editable.
                if (db.bSBAS_AutoMode)
                {
                    view.radioButtonSBASAutoMode_Checked = true;
                    view.radioButtonSBASPRNManual_Checked = false;

                    view.comboBoxSBASPRN1_Enabled = false;
                    view.comboBoxSBASPRN2_Enabled = false;
                    view.comboBoxSBASPRN3_Enabled = false;

                    view.textBoxPRN1_ReadOnly = true;
                    view.textBoxPRN2_ReadOnly = true;
                    view.textBoxPRN3_ReadOnly = true;
                }
                else
                {
                    view.radioButtonSBASAutoMode_Checked = false;
                    view.radioButtonSBASPRNManual_Checked = true;

                    view.comboBoxSBASPRN1_Enabled = true;
                    view.comboBoxSBASPRN2_Enabled = true;
                    view.comboBoxSBASPRN3_Enabled = true;

                    view.textBoxPRN1_ReadOnly = false;
                    view.textBoxPRN2_ReadOnly = false;
                    view.textBoxPRN3_ReadOnly = false;
                }

                // Channel 3 values are copied each second even when its controls are hidden.
                view.textBoxPRN1_Az_Text = db.iSBAS_PRN1_Az.ToString();
                view.textBoxPRN2_Az_Text = db.iSBAS_PRN2_Az.ToString();
                view.textBoxPRN3_Az_Text = db.iSBAS_PRN3_Az.ToString();

                view.labelPRN1_BER_Text = db.iSBAS_PRN1_BER.ToString();
                view.labelPRN2_BER_Text = db.iSBAS_PRN2_BER.ToString();
                view.labelPRN3_BER_Text = db.iSBAS_PRN3_BER.ToString();

                view.textBoxPRN1_Ele_Text = db.iSBAS_PRN1_Ele.ToString();
                view.textBoxPRN2_Ele_Text = db.iSBAS_PRN2_Ele.ToString();
                view.textBoxPRN3_Ele_Text = db.iSBAS_PRN3_Ele.ToString();

                view.textBoxPRN1_Lon_Text = db.iSBAS_PRN1_Lon.ToString();
                view.textBoxPRN2_Lon_Text = db.iSBAS_PRN2_Lon.ToString();
                view.textBoxPRN3_Lon_Text = db.iSBAS_PRN3_Lon.ToString();

                // The PRN text boxes are rewritten from the database each tick, and they supply
                // the values that the manual-mode and combo handlers send.
                view.textBoxPRN1_Text = db.iSBAS_PRN1.ToString();
                view.textBoxPRN2_Text = db.iSBAS_PRN2.ToString();
                view.textBoxPRN3_Text = db.iSBAS_PRN3.ToString();

                // The progress bars take the raw BER integers, the same values shown in the BER
                // labels.
                view.verticalProgressBar1_Value1 = db.iSBAS_PRN1_BER;
                view.verticalProgressBar2_Value1 = db.iSBAS_PRN2_BER;
                view.verticalProgressBar3_Value1 = db.iSBAS_PRN3_BER;

                // Forces a repaint each second so the plot picks up new entries in the BER lists.
                view.panelBERErrorPlot_Invalidate();
            }
        }
    }
}
