/*
 * A WinForms satellite status panel that draws nothing itself and only relays. It raises events
 * for paint, load, dispose, clicks and tab changes, and exposes its text boxes, labels, radio
 * buttons, tab control and bar arrays as properties, so a separately built presenter can fill them
 * with data. The constructor hands the view to a new SatellitesInfoControlPresenter through
 * ISatellitesControlView, wires the designer controls to forwarding handlers, then runs the load
 * routine. The load routine gathers sixteen bar controls per constellation into arrays and sizes
 * them. The GPSDatabase singleton is the shared state: its flags decide which legends and signal
 * panels show, and bShowCNo decides whether bars use the SNR or the C/No scale.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CommonCode;

namespace PM3
{
    /// <summary>
    /// Every forwarding handler checks its event for null before raising it. The property setters
    /// that change text are the exception: they raise SatelliteDataChanged with no check.
    /// </summary>
    public class SatellitesControlView : SatellitesControl, ISatellitesControlView
    {
        /// <summary>
        /// Process-wide GPSDatabase instance. The constructor, UpdateSignalLabelPanel and the
        /// SNR/C/No toggle read its capability flags and display mode, and the toggle also writes
        /// bShowCNo back.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Each array has exactly 16 slots, filled by SatellitesInfoControlView_Load with the
        /// designer bars numbered 01 to 16 in order. Until that runs every element is null, and
        /// SetupSNRCNO_BarChartLimits would throw on the first one.
        /// </summary>
        private CustomControls.VerticalProgressBarHeaderText[] _myGPSProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
        private CustomControls.VerticalProgressBarHeaderText[] _myGLONASSProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
        private CustomControls.VerticalProgressBarHeaderText[] _myGalileoProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];
        private CustomControls.VerticalProgressBarHeaderText[] _myBeidouProgressBars = new CustomControls.VerticalProgressBarHeaderText[16];

        /// <summary>
        /// Forwarded to whoever subscribes whenever the polar plot panel repaints, with the
        /// original sender and PaintEventArgs. Drawing onto the panel is left entirely to the
        /// subscriber.
        /// </summary>
        public event PaintEventHandler panelSatellitePolarPlotPaint;
        /// <summary>
        /// Raised with a null sender and null args by every text setter below, but only when the
        /// text actually changes. It is invoked without a null check, so a handler must be attached
        /// before any of those setters receives a new value.
        /// </summary>
        public event System.EventHandler SatelliteDataChanged;
        public event System.EventHandler ControlDisposed;
        /// <summary>
        /// Raised once, from inside the constructor, via SatellitesInfoControlView_Load. Only
        /// handlers attached before that point, for example during presenter construction, will see
        /// it.
        /// </summary>
        public event System.EventHandler ControlLoad;
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler radioButtonMasterCheckedChanged;
        public event System.EventHandler radioButtonInternalCheckedChanged;
        public event System.EventHandler buttonSNRCNOclick;
        public event System.EventHandler tabControlSNRBarsSelectedIndexChanged;

        /// <summary>
        /// Connection passed in at construction and exposed read-only through SerialConnection.
        /// Nothing in this class reads from or writes to it.
        /// </summary>
        private SerialConnection _myConnection;
        public SerialConnection SerialConnection { get { return _myConnection; } }

        /// <summary>
        /// Construction order matters. The presenter is created first, then event wiring, then the
        /// load routine that fills the bar arrays and sets their limits, then the legend images and
        /// their visibility, then the tab selection.
        /// </summary>
        public SatellitesControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            // The view passes itself typed as the interface, and the presenter object is not kept
            // in any field of this class.
            ISatellitesControlView inView = this;
            new SatellitesInfoControlPresenter(inView);

            // Each designer control event is routed to a private handler that re-raises the
            // matching public event. Only these five control events and Disposed are wired here.
            this.panelSatellitePolarPlot.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSatellitePolarPlot_Paint);
            this.radioButtonMaster.CheckedChanged += new System.EventHandler(this.radioButtonMaster_CheckedChanged);
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            buttonSNRCNO.Click += new EventHandler(buttonSNRCNO_Click);
            tabControlSNRBars.SelectedIndexChanged += new EventHandler(tabControlSNRBars_SelectedIndexChanged);
            Disposed += new EventHandler(SatellitesInfoControlView_Disposed);
            // Called directly rather than through the form's Load event. The bar arrays are
            // therefore filled and sized before the constructor returns and before any caller can
            // read vGPSProgressBars and the other array properties.
            SatellitesInfoControlView_Load(null, null);
            // Legend markers: each constellation and mask state gets a fixed coloured circle image
            // from the project resources.
            pictureBoxGLONASS.Image = PM3.Properties.Resources.BrownCircle;
            pictureBoxSBAS.Image = PM3.Properties.Resources.YellowCircle;
            pictureBoxAboveMask.Image = PM3.Properties.Resources.OrangeCircle;
            pictureBoxBelowMask.Image = PM3.Properties.Resources.WhiteCircle;
            pictureBoxBeiDou.Image = PM3.Properties.Resources.RedCircle;
            pictureBoxGalileo.Image = PM3.Properties.Resources.BlueCircle;

            // GLONASS and BeiDou legends also appear when the VA320 or VR1010 flag is set, even
            // without the authorisation flag. Galileo depends only on AuthorizedGalileo.
            pictureBoxGLONASS.Visible = db.AuthorizedGLONASS || db.VA320 || db.VR1010;
            labelGLONASS.Visible = db.AuthorizedGLONASS || db.VA320 || db.VR1010;
            pictureBoxBeiDou.Visible = db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3 || db.VA320 || db.VR1010;
            labelBeiDou.Visible = db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3 || db.VA320 || db.VR1010;
            pictureBoxGalileo.Visible = db.AuthorizedGalileo;
            labelGalileo.Visible = db.AuthorizedGalileo;

            // A TabControl raises SelectedIndexChanged only when the index really changes. If the
            // first tab is already selected this does not run UpdateSignalLabelPanel, and
            // UpdateContorlsWhenOpen covers that by calling the handler directly.
            tabControlSNRBars.SelectedIndex = 0;
        }


        #region ISatellitesControlView Members

        /// <summary>
        /// Runs the tab-change path on demand with the real tab control as sender and null args.
        /// Subscribers get the forwarded event and the signal panels are relabelled for the current
        /// tab.
        /// </summary>
        public void UpdateContorlsWhenOpen()
        {
            tabControlSNRBars_SelectedIndexChanged(tabControlSNRBars, null);
        }

        /// <summary>
        /// Three shared panels and labels, here called slots L1, L2 and L5, are reused for every
        /// constellation. Each slot's caption and visibility are set from the GPSDatabase band
        /// flags for whichever tab is selected. The selected index is compared with IndexOf for
        /// each page, and IndexOf gives -1 for a page not in the collection.
        /// </summary>
        public void UpdateSignalLabelPanel()
        {
            if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRGPS))
            {
                // GPS: slot 1 is L1, slot 2 is L2, and slot 3 shows L5 only when bSystem_L5 is
                // set.
                labelL1SNR.Text = "L1";
                labelL2SNR.Text = "L2";
                if (db.bSystem_L1)
                {
                    labelL1SNR.Visible = true;
                    panelL1SNR.Visible = true;
                }
                else
                {
                    labelL1SNR.Visible = false;
                    panelL1SNR.Visible = false;
                }
                if (db.bSystem_L2)
                {
                    panelL2SNR.Visible = true;
                    labelL2SNR.Visible = true;
                }
                else
                {
                    panelL2SNR.Visible = false;
                    labelL2SNR.Visible = false;
                }
                // The third slot is hidden first and only re-shown with its caption when the band
                // is present. With bSystem_L5 false, both the panel and label stay hidden and the
                // label text is left unchanged.
                panelL5SNR.Visible = false;
                labelL5SNR.Visible = false;
                if (db.bSystem_L5)
                {
                    panelL5SNR.Visible = true;
                    labelL5SNR.Visible = true;
                    labelL5SNR.Text = "L5";
                }
            }
            else if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRGLONASS))
            {
                // GLONASS has only two bands here, so the third slot is always hidden on this tab.
                labelL1SNR.Text = "G1";
                labelL2SNR.Text = "G2";
                if (db.bSystem_G1)
                {
                    labelL1SNR.Visible = true;
                    panelL1SNR.Visible = true;
                }
                else
                {
                    labelL1SNR.Visible = false;
                    panelL1SNR.Visible = false;
                }
                if (db.bSystem_G2)
                {
                    panelL2SNR.Visible = true;
                    labelL2SNR.Visible = true;
                }
                else
                {
                    panelL2SNR.Visible = false;
                    labelL2SNR.Visible = false;
                }
                panelL5SNR.Visible = false;
                labelL5SNR.Visible = false;
            }
            else if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRGalileo))
            {
                // Galileo maps E1BC to slot 1, E5B to slot 2 and E5A to slot 3. Each is governed
                // by bSystem_E1bc, bSystem_E5b and bSystem_E5a respectively.
                labelL1SNR.Text = "E1BC";
                labelL2SNR.Text = "E5B";
                panelL5SNR.Visible = false;
                labelL5SNR.Visible = false;
                if (db.bSystem_E1bc)
                {
                    labelL1SNR.Visible = true;
                    panelL1SNR.Visible = true;
                }
                else
                {
                    labelL1SNR.Visible = false;
                    panelL1SNR.Visible = false;
                }
                if (db.bSystem_E5b)
                {
                    panelL2SNR.Visible = true;
                    labelL2SNR.Visible = true;
                }
                else
                {
                    panelL2SNR.Visible = false;
                    labelL2SNR.Visible = false;
                }
                panelL5SNR.Visible = false;
                labelL5SNR.Visible = false;
                if (db.bSystem_E5a)
                {
                    panelL5SNR.Visible = true;
                    labelL5SNR.Visible = true;
                    labelL5SNR.Text = "E5A";
                }
            }
            else if (tabControlSNRBars.SelectedIndex == tabControlSNRBars.TabPages.IndexOf(tabPageSNRBeiDou))
            {
                // BeiDou maps B1 and B2 to the first two slots, and B3 to the third slot when
                // bSystem_B3 is set.
                labelL1SNR.Text = "B1";
                labelL2SNR.Text = "B2";
                if (db.bSystem_B1)
                {
                    labelL1SNR.Visible = true;
                    panelL1SNR.Visible = true;
                }
                else
                {
                    labelL1SNR.Visible = false;
                    panelL1SNR.Visible = false;
                }
                if (db.bSystem_B2)
                {
                    panelL2SNR.Visible = true;
                    labelL2SNR.Visible = true;
                }
                else
                {
                    panelL2SNR.Visible = false;
                    labelL2SNR.Visible = false;
                }
                panelL5SNR.Visible = false;
                labelL5SNR.Visible = false;
                if (db.bSystem_B3)
                {
                    panelL5SNR.Visible = true;
                    labelL5SNR.Visible = true;
                    labelL5SNR.Text = "B3";
                }
            }
            else
            {
                // Any other tab, or no selection at all, hides all three slots.
                labelL1SNR.Visible = false;
                panelL1SNR.Visible = false;
                panelL2SNR.Visible = false;
                labelL2SNR.Visible = false;
                panelL5SNR.Visible = false;
                labelL5SNR.Visible = false;
            }
        }

        /// <summary>
        /// Subscribers are notified before the labels are rebuilt, so during their handler the
        /// signal panels still show the previous tab's layout.
        /// </summary>
        void tabControlSNRBars_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlSNRBarsSelectedIndexChanged != null)
                tabControlSNRBarsSelectedIndexChanged(sender, e);
            UpdateSignalLabelPanel();
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        /// <summary>
        /// The public event fires before bShowCNo is flipped, so subscribers still read the old
        /// display mode. For example, a handler sees false when the user is switching from SNR to
        /// C/No.
        /// </summary>
        void buttonSNRCNO_Click(object sender, EventArgs e)
        {
            if (buttonSNRCNOclick != null)
                buttonSNRCNOclick(sender, e);

            // Flipping the shared flag changes the mode for every reader of GPSDatabase, not only
            // this view.
            db.bShowCNo = !db.bShowCNo;
            // The button caption names the mode now in effect: "C/No" when bShowCNo is true, "SNR"
            // otherwise.
            buttonSNRCNO.Text = db.bShowCNo ? "C/No" : "SNR";

            // Rescaling zeroes every bar, so readings drawn on the old scale disappear until fresh
            // values arrive.
            SetupSNRCNO_BarChartLimits();
        }

        /// <summary>
        /// Array slot i receives the designer control numbered i+1; for example, slot 0 gets
        /// vProgressBarGPS01 and slot 15 gets vProgressBarGPS16. Callers indexing vGPSProgressBars
        /// and the other arrays rely on this order.
        /// </summary>
        void SatellitesInfoControlView_Load(object sender, EventArgs e)
        {
            _myGPSProgressBars[0] = vProgressBarGPS01;
            _myGPSProgressBars[1] = vProgressBarGPS02;
            _myGPSProgressBars[2] = vProgressBarGPS03;
            _myGPSProgressBars[3] = vProgressBarGPS04;
            _myGPSProgressBars[4] = vProgressBarGPS05;
            _myGPSProgressBars[5] = vProgressBarGPS06;
            _myGPSProgressBars[6] = vProgressBarGPS07;
            _myGPSProgressBars[7] = vProgressBarGPS08;
            _myGPSProgressBars[8] = vProgressBarGPS09;
            _myGPSProgressBars[9] = vProgressBarGPS10;
            _myGPSProgressBars[10] = vProgressBarGPS11;
            _myGPSProgressBars[11] = vProgressBarGPS12;
            _myGPSProgressBars[12] = vProgressBarGPS13;
            _myGPSProgressBars[13] = vProgressBarGPS14;
            _myGPSProgressBars[14] = vProgressBarGPS15;
            _myGPSProgressBars[15] = vProgressBarGPS16;

            _myGLONASSProgressBars[0] = vProgressBarGLONASS01;
            _myGLONASSProgressBars[1] = vProgressBarGLONASS02;
            _myGLONASSProgressBars[2] = vProgressBarGLONASS03;
            _myGLONASSProgressBars[3] = vProgressBarGLONASS04;
            _myGLONASSProgressBars[4] = vProgressBarGLONASS05;
            _myGLONASSProgressBars[5] = vProgressBarGLONASS06;
            _myGLONASSProgressBars[6] = vProgressBarGLONASS07;
            _myGLONASSProgressBars[7] = vProgressBarGLONASS08;
            _myGLONASSProgressBars[8] = vProgressBarGLONASS09;
            _myGLONASSProgressBars[9] = vProgressBarGLONASS10;
            _myGLONASSProgressBars[10] = vProgressBarGLONASS11;
            _myGLONASSProgressBars[11] = vProgressBarGLONASS12;
            _myGLONASSProgressBars[12] = vProgressBarGLONASS13;
            _myGLONASSProgressBars[13] = vProgressBarGLONASS14;
            _myGLONASSProgressBars[14] = vProgressBarGLONASS15;
            _myGLONASSProgressBars[15] = vProgressBarGLONASS16;

            _myGalileoProgressBars[0] = vProgressBarGalileo01;
            _myGalileoProgressBars[1] = vProgressBarGalileo02;
            _myGalileoProgressBars[2] = vProgressBarGalileo03;
            _myGalileoProgressBars[3] = vProgressBarGalileo04;
            _myGalileoProgressBars[4] = vProgressBarGalileo05;
            _myGalileoProgressBars[5] = vProgressBarGalileo06;
            _myGalileoProgressBars[6] = vProgressBarGalileo07;
            _myGalileoProgressBars[7] = vProgressBarGalileo08;
            _myGalileoProgressBars[8] = vProgressBarGalileo09;
            _myGalileoProgressBars[9] = vProgressBarGalileo10;
            _myGalileoProgressBars[10] = vProgressBarGalileo11;
            _myGalileoProgressBars[11] = vProgressBarGalileo12;
            _myGalileoProgressBars[12] = vProgressBarGalileo13;
            _myGalileoProgressBars[13] = vProgressBarGalileo14;
            _myGalileoProgressBars[14] = vProgressBarGalileo15;
            _myGalileoProgressBars[15] = vProgressBarGalileo16;

            _myBeidouProgressBars[0] = vProgressBarBEIDOU01;
            _myBeidouProgressBars[1] = vProgressBarBEIDOU02;
            _myBeidouProgressBars[2] = vProgressBarBEIDOU03;
            _myBeidouProgressBars[3] = vProgressBarBEIDOU04;
            _myBeidouProgressBars[4] = vProgressBarBEIDOU05;
            _myBeidouProgressBars[5] = vProgressBarBEIDOU06;
            _myBeidouProgressBars[6] = vProgressBarBEIDOU07;
            _myBeidouProgressBars[7] = vProgressBarBEIDOU08;
            _myBeidouProgressBars[8] = vProgressBarBEIDOU09;
            _myBeidouProgressBars[9] = vProgressBarBEIDOU10;
            _myBeidouProgressBars[10] = vProgressBarBEIDOU11;
            _myBeidouProgressBars[11] = vProgressBarBEIDOU12;
            _myBeidouProgressBars[12] = vProgressBarBEIDOU13;
            _myBeidouProgressBars[13] = vProgressBarBEIDOU14;
            _myBeidouProgressBars[14] = vProgressBarBEIDOU15;
            _myBeidouProgressBars[15] = vProgressBarBEIDOU16;

            // ControlLoad is raised only after all four arrays are complete, so a subscriber can
            // already use the bar array properties.
            if (ControlLoad != null)
                ControlLoad(this, new EventArgs());

            // The caption is set from the stored mode without toggling it, so the button matches
            // whatever bShowCNo held before this view existed.
            buttonSNRCNO.Text = db.bShowCNo ? "C/No" : "SNR";

            SetupSNRCNO_BarChartLimits();
        }

        /// <summary>
        /// The bar maximum is 30 in SNR mode and 30 + 30 = 60 in C/No mode. The scale picture is
        /// swapped to the matching 30 or 60 image so the axis agrees with the bars.
        /// </summary>
        private void SetupSNRCNO_BarChartLimits()
        {
            int iCNoOffset = 0;
            if (db.bShowCNo)
            {
                iCNoOffset = 30;
                pictureBox_Scale.Image = PM3.Properties.Resources.ScaleBar_60;
            }
            else
            {
                pictureBox_Scale.Image = PM3.Properties.Resources.ScaleBar_30;
            }

            // Every bar in each array gets all three values reset to 0 and all three maxima set to
            // the same limit. A null element, which happens if this runs before the arrays are
            // filled, throws here.
            foreach (CustomControls.VerticalProgressBarHeaderText bar in _myGPSProgressBars)
            {
                bar.Value1 = 0;
                bar.Value2 = 0;
                bar.Value3 = 0;
                bar.Maximum1 = 30 + iCNoOffset;
                bar.Maximum2 = 30 + iCNoOffset;
                bar.Maximum3 = 30 + iCNoOffset;
            }

            foreach (CustomControls.VerticalProgressBarHeaderText bar in _myGLONASSProgressBars)
            {
                bar.Value1 = 0;
                bar.Value2 = 0;
                bar.Value3 = 0;
                bar.Maximum1 = 30 + iCNoOffset;
                bar.Maximum2 = 30 + iCNoOffset;
                bar.Maximum3 = 30 + iCNoOffset;
            }

            foreach (CustomControls.VerticalProgressBarHeaderText bar in _myGalileoProgressBars)
            {
                bar.Value1 = 0;
                bar.Value2 = 0;
                bar.Value3 = 0;
                bar.Maximum1 = 30 + iCNoOffset;
                bar.Maximum2 = 30 + iCNoOffset;
                bar.Maximum3 = 30 + iCNoOffset;
            }


            foreach (CustomControls.VerticalProgressBarHeaderText bar in _myBeidouProgressBars)
            {
                bar.Value1 = 0;
                bar.Value2 = 0;
                bar.Value3 = 0;
                bar.Maximum1 = 30 + iCNoOffset;
                bar.Maximum2 = 30 + iCNoOffset;
                bar.Maximum3 = 30 + iCNoOffset;
            }
        }

        /// <summary>
        /// Raised when Dispose runs, including through CloseControl, and passes the original sender
        /// and args on to ControlDisposed subscribers.
        /// </summary>
        void SatellitesInfoControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        void radioButtonMaster_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMasterCheckedChanged != null)
                radioButtonMasterCheckedChanged(sender, e);
        }

        void radioButtonInternal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonInternalCheckedChanged != null)
                radioButtonInternalCheckedChanged(sender, e);
        }

        /// <summary>
        /// All drawing of the polar plot happens in the subscriber, using the Graphics supplied in
        /// the forwarded PaintEventArgs.
        /// </summary>
        void panelSatellitePolarPlot_Paint(object sender, PaintEventArgs e)
        {
            if (panelSatellitePolarPlotPaint != null)
                panelSatellitePolarPlotPaint(sender, e);
        }

        /// <summary>
        /// Marks the panel for repaint. The next Paint then reaches subscribers through
        /// panelSatellitePolarPlotPaint.
        /// </summary>
        public void panelSatellitePolarPlot_Invalidate()
        {
            panelSatellitePolarPlot.Invalidate();
        }

        /// <summary>
        /// Client area of the plot panel, available to a subscriber that needs the drawing size,
        /// for example to fit the polar plot into it.
        /// </summary>
        public Rectangle panelSatellitePolarPlot_ClientRectangle
        {
            get { return panelSatellitePolarPlot.ClientRectangle; }
        }

        /// <summary>
        /// Pattern shared by every text setter in this class: assign only when the new string
        /// differs, then raise SatelliteDataChanged. Repeating an identical value therefore raises
        /// nothing, while any real change raises one notification per property.
        /// </summary>
        public String textBoxGNSSUsed_Text
        {
            set
            {
                if (textBoxGNSSUsed.Text != value)
                {
                    textBoxGNSSUsed.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxGNSSUsed.Text; }
        }

        public String textBoxGNSSTracked_Text
        {
            set
            {
                if (textBoxGNSSTracked.Text != value)
                {
                    textBoxGNSSTracked.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxGNSSTracked.Text; }
        }

        public String textboxSlaveTracked_Text
        {
            set
            {
                if (textBoxSlaveTracked.Text != value)
                {
                    textBoxSlaveTracked.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxSlaveTracked.Text; }
        }

        public String textBoxUsedL1_Text
        {
            set
            {
                if (textBoxUsedL1.Text != value)
                {
                    textBoxUsedL1.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedL1.Text; }
        }

        /// <summary>
        /// The Visible properties in this class are plain pass-throughs to the matching designer
        /// control. Setting them raises no event.
        /// </summary>
        public bool textBoxUsedL1_Visible
        {
            set { textBoxUsedL1.Visible = value; }
            get { return textBoxUsedL1.Visible; }
        }

        public bool labelUsedL1_Visible
        {
            set { labelUsedL1.Visible = value; }
            get { return labelUsedL1.Visible; }
        }

        public String textBoxUsedL2_Text
        {
            set
            {
                if (textBoxUsedL2.Text != value)
                {
                    textBoxUsedL2.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedL2.Text; }
        }

        public bool textBoxUsedL2_Visible
        {
            set { textBoxUsedL2.Visible = value; }
            get { return textBoxUsedL2.Visible; }
        }

        public bool labelUsedL2_Visible
        {
            set { labelUsedL2.Visible = value; }
            get { return labelUsedL2.Visible; }
        }

        public String textBoxUsedL5_Text
        {
            set
            {
                if (textBoxUsedL5.Text != value)
                {
                    textBoxUsedL5.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedL5.Text; }
        }

        public bool textBoxUsedL5_Visible
        {
            set { textBoxUsedL5.Visible = value; }
            get { return textBoxUsedL5.Visible; }
        }

        public bool labelUsedL5_Visible
        {
            set { labelUsedL5.Visible = value; }
            get { return labelUsedL5.Visible; }
        }

        public String textBoxUsedG1_Text
        {
            set
            {
                if (textBoxUsedG1.Text != value)
                {
                    textBoxUsedG1.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedG1.Text; }
        }

        public bool textBoxUsedG1_Visible
        {
            set { textBoxUsedG1.Visible = value; }
            get { return textBoxUsedG1.Visible; }
        }

        public bool labelUsedG1_Visible
        {
            set { labelUsedG1.Visible = value; }
            get { return labelUsedG1.Visible; }
        }

        public String textBoxUsedG2_Text
        {
            set
            {
                if (textBoxUsedG2.Text != value)
                {
                    textBoxUsedG2.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedG2.Text; }
        }

        public bool textBoxUsedG2_Visible
        {
            set { textBoxUsedG2.Visible = value; }
            get { return textBoxUsedG2.Visible; }
        }

        public bool labelUsedG2_Visible
        {
            set { labelUsedG2.Visible = value; }
            get { return labelUsedG2.Visible; }
        }

        public String textBoxUsedB1_Text
        {
            set
            {
                if (textBoxUsedB1.Text != value)
                {
                    textBoxUsedB1.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedB1.Text; }
        }

        public bool textBoxUsedB1_Visible
        {
            set { textBoxUsedB1.Visible = value; }
            get { return textBoxUsedB1.Visible; }
        }

        public bool labelUsedB1_Visible
        {
            set { labelUsedB1.Visible = value; }
            get { return labelUsedB1.Visible; }
        }

        public String textBoxUsedB2_Text
        {
            set
            {
                if (textBoxUsedB2.Text != value)
                {
                    textBoxUsedB2.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedB2.Text; }
        }

        public bool textBoxUsedB2_Visible
        {
            set { textBoxUsedB2.Visible = value; }
            get { return textBoxUsedB2.Visible; }
        }

        public bool labelUsedB2_Visible
        {
            set { labelUsedB2.Visible = value; }
            get { return labelUsedB2.Visible; }
        }
        public String textBoxUsedB3_Text
        {
            set
            {
                if (textBoxUsedB3.Text != value)
                {
                    textBoxUsedB3.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedB3.Text; }
        }

        public bool textBoxUsedB3_Visible
        {
            set { textBoxUsedB3.Visible = value; }
            get { return textBoxUsedB3.Visible; }
        }

        public bool labelUsedB3_Visible
        {
            set { labelUsedB3.Visible = value; }
            get { return labelUsedB3.Visible; }
        }

        public String textBoxUsedE5a_Text
        {
            set
            {
                if (textBoxUsedE5a.Text != value)
                {
                    textBoxUsedE5a.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedE5a.Text; }
        }

        public bool textBoxUsedE5a_Visible
        {
            set { textBoxUsedE5a.Visible = value; }
            get { return textBoxUsedE5a.Visible; }
        }

        public bool labelUsedE5a_Visible
        {
            set { labelUsedE5a.Visible = value; }
            get { return labelUsedE5a.Visible; }
        }

        public String textBoxUsedE5b_Text
        {
            set
            {
                if (textBoxUsedE5b.Text != value)
                {
                    textBoxUsedE5b.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedE5b.Text; }
        }

        public bool textBoxUsedE5b_Visible
        {
            set { textBoxUsedE5b.Visible = value; }
            get { return textBoxUsedE5b.Visible; }
        }

        public bool labelUsedE5b_Visible
        {
            set { labelUsedE5b.Visible = value; }
            get { return labelUsedE5b.Visible; }
        }

        public String textBoxUsedE5ab_Text
        {
            set
            {
                if (textBoxUsedE5ab.Text != value)
                {
                    textBoxUsedE5ab.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedE5ab.Text; }
        }

        public bool textBoxUsedE5ab_Visible
        {
            set { textBoxUsedE5ab.Visible = value; }
            get { return textBoxUsedE5ab.Visible; }
        }

        public bool labelUsedE5ab_Visible
        {
            set { labelUsedE5ab.Visible = value; }
            get { return labelUsedE5ab.Visible; }
        }

        public String textBoxUsedE6_Text
        {
            set
            {
                if (textBoxUsedE6.Text != value)
                {
                    textBoxUsedE6.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedE6.Text; }
        }

        public bool textBoxUsedE6_Visible
        {
            set { textBoxUsedE6.Visible = value; }
            get { return textBoxUsedE6.Visible; }
        }

        public bool labelUsedE6_Visible
        {
            set { labelUsedE6.Visible = value; }
            get { return labelUsedE6.Visible; }
        }

        public String textBoxUsedE1bc_Text
        {
            set
            {
                if (textBoxUsedE1bc.Text != value)
                {
                    textBoxUsedE1bc.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxUsedE1bc.Text; }
        }

        public bool textBoxUsedE1bc_Visible
        {
            set { textBoxUsedE1bc.Visible = value; }
            get { return textBoxUsedE1bc.Visible; }
        }

        public bool labelUsedE1bc_Visible
        {
            set { labelUsedE1bc.Visible = value; }
            get { return labelUsedE1bc.Visible; }
        }

        /// <summary>
        /// These pairs let the presenter hide the total used and tracked counts and their captions
        /// independently of the per-band fields.
        /// </summary>
        public bool textBoxGNSSUsed_Visible
        {
            set { textBoxGNSSUsed.Visible = value; }
            get { return textBoxGNSSUsed.Visible; }
        }

        public bool labelTotalUsed_Visible
        {
            set { labelTotalUsed.Visible = value; }
            get { return labelTotalUsed.Visible; }
        }

        public bool textBoxGNSSTracked_Visible
        {
            set { textBoxGNSSTracked.Visible = value; }
            get { return textBoxGNSSTracked.Visible; }
        }

        public bool labelTracked_Visible
        {
            set { labelTracked.Visible = value; }
            get { return labelTracked.Visible; }
        }

        /// <summary>
        /// Property name keeps lowercase "textbox" while the underlying control is
        /// textBoxSlaveTracked. The same applies to the text property above.
        /// </summary>
        public bool textboxSlaveTracked_Visible
        {
            set { textBoxSlaveTracked.Visible = value; }
            get { return textBoxSlaveTracked.Visible; }
        }

        public bool labelSlaveTracked_Visible
        {
            set { labelSlaveTracked.Visible = value; }
            get { return labelSlaveTracked.Visible; }
        }

        /// <summary>
        /// SBAS counts follow the same change-then-notify rule as the other text setters.
        /// </summary>
        public String textBoxSBASUsed_Text
        {
            set
            {
                if (textBoxSBASUsed.Text != value)
                {
                    textBoxSBASUsed.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxSBASUsed.Text; }
        }
        public String textBoxSBASTracked_Text
        {
            set
            {
                if (textBoxSBASTracked.Text != value)
                {
                    textBoxSBASTracked.Text = value; SatelliteDataChanged.Invoke(null, null);
                }
            }
            get { return textBoxSBASTracked.Text; }
        }

        public bool textBoxSBASTracked_Visible
        {
            set { textBoxSBASTracked.Visible = value; }
            get { return textBoxSBASTracked.Visible; }
        }

        public bool textBoxSBASUsed_Visible
        {
            set { textBoxSBASUsed.Visible = value; }
            get { return textBoxSBASUsed.Visible; }
        }

        public bool labelSBASTracked_Visible
        {
            set { labelSBASTracked.Visible = value; }
            get { return labelSBASTracked.Visible; }
        }

        public bool labelSBASUsed_Visible
        {
            set { labelSBASUsed.Visible = value; }
            get { return labelSBASUsed.Visible; }
        }

        /// <summary>
        /// Static SBAS caption, shown or hidden separately from the SBAS count boxes and their
        /// labels.
        /// </summary>
        public bool labelSBASSatsStatic_Visible
        {
            set { labelSBASSatsStatic.Visible = value; }
            get { return labelSBASSatsStatic.Visible; }
        }

        /// <summary>
        /// The master and slave radio buttons can be hidden one by one. Only the master button's
        /// CheckedChanged is forwarded.
        /// </summary>
        public bool radioButtonMaster_Visible
        {
            set { radioButtonMaster.Visible = value; }
            get { return radioButtonMaster.Visible; }
        }

        public bool radioButtonSlave_Visible
        {
            set { radioButtonSlave.Visible = value; }
            get { return radioButtonSlave.Visible; }
        }

        /// <summary>
        /// Read-only view of this control's BackColor, for code outside that needs to match the
        /// panel background.
        /// </summary>
        public Color BackgroundColor
        {
            get { return this.BackColor; }
        }

        /// <summary>
        /// Assigning a different index makes the TabControl raise SelectedIndexChanged. That
        /// re-raises tabControlSNRBarsSelectedIndexChanged and relabels the signal slots. Assigning
        /// the current index does nothing.
        /// </summary>
        public int tabControlSNRBars_SelectedIndex
        {
            set
            {
                if (tabControlSNRBars.SelectedIndex != value)
                    tabControlSNRBars.SelectedIndex = value;
            }
            get
            {
                return tabControlSNRBars.SelectedIndex;
            }
        }

        /// <summary>
        /// Returns the tab control's own live page collection, not a copy. Pages added or removed
        /// through it change the visible tabs.
        /// </summary>
        public TabControl.TabPageCollection tabControlSNRBars_TabPages
        {
            get
            {
                return tabControlSNRBars.TabPages;
            }
        }

        public bool radioButtonMaster_Checked
        {
            get { return radioButtonMaster.Checked; }
            set { radioButtonMaster.Checked = value; }
        }

        /// <summary>
        /// Each bar array property returns the field's array itself. Setting Value1 to Value3 on an
        /// element updates the on-screen control directly, within the maxima set by
        /// SetupSNRCNO_BarChartLimits.
        /// </summary>
        public CustomControls.VerticalProgressBarHeaderText[] vGPSProgressBars
        {
            get { return _myGPSProgressBars; }
        }

        public CustomControls.VerticalProgressBarHeaderText[] vGLONASSProgressBars
        {
            get { return _myGLONASSProgressBars; }
        }

        public CustomControls.VerticalProgressBarHeaderText[] vBEIDOUProgressBars
        {
            get { return _myBeidouProgressBars; }
        }

        public CustomControls.VerticalProgressBarHeaderText[] vGALILEOProgressBars
        {
            get { return _myGalileoProgressBars; }
        }

        /// <summary>
        /// The tab index properties return the page's current position, or -1 if it is no longer in
        /// the collection. Callers can compare them with tabControlSNRBars_SelectedIndex.
        /// </summary>
        public int tabPageSNRBeiDou_Index
        {
            get { return tabControlSNRBars.TabPages.IndexOf(tabPageSNRBeiDou); }
        }

        public int tabPageSNRGalileo_Index
        {
            get { return tabControlSNRBars.TabPages.IndexOf(tabPageSNRGalileo); }
        }

        public int tabPageSNRGLONASS_Index
        {
            get { return tabControlSNRBars.TabPages.IndexOf(tabPageSNRGLONASS); }
        }

        /// <summary>
        /// Disposing raises Disposed and so ControlDisposed before this returns. The result is
        /// DialogResult.OK in every case.
        /// </summary>
        public DialogResult CloseControl()
        {
            this.Dispose();
            return DialogResult.OK;
        }

        #endregion
    }
}
