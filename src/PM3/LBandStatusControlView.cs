/*
 * Exposes the status screen to presenter logic. The constructor creates the presenter with this
 * view, then forwards close clicks and disposal through events and raises ControlLoaded. Each
 * status value (spot beam, frequency and data rate, subscription, region, link, maritime, remote
 * site, almanac, position, time and update states, and satellite longitude, elevation and azimuth)
 * is a string property over one text box. Each is written only when it differs. The vertical bar
 * is set through an int property that redraws only when its value changes.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public class LBandStatusControlView : LBandStatusControl, ILBANDControlView
    {
        // ItemVeiw - Fires when the Control loaded
        public event EventHandler ControlLoaded;
        // ItemVeiw - Fires when the Control Disposed
        public event EventHandler ControlDisposed;
        // ItemVeiw - Fires when the close button pressed
        public event EventHandler buttonCloseClick;

        public LBandStatusControlView()
        {
            ILBANDControlView theView = this;
            // Created before ControlLoaded is raised below. Callers only get the view after this
            // constructor returns, so handlers the presenter attaches while it is constructed are
            // the only ones that event can reach.
            LBandStatusControlPresenter thePresenter = new LBandStatusControlPresenter(theView);

            // Hook events
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            // Disposal is passed on as ControlDisposed, with the view as sender.
            this.Disposed += new EventHandler(LBandStatusControlView_Disposed);

            // If anybody is listening let them know we are up and running.
            if (ControlLoaded != null) ControlLoaded(this, new EventArgs());
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Sender is the close button, not the view; nothing happens when no one has
            // subscribed.
            if (buttonCloseClick != null) buttonCloseClick(sender, e);
        }

        void LBandStatusControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null) ControlDisposed(sender, e);
        }

        public string textBoxSpotBeam_Text
        {
            get {return this.textBoxSpotBeam.Text; }
            // Comparing first means repeated writes of the same text leave the box untouched;
            // every status property below does the same.
            set { if (this.textBoxSpotBeam.Text != value) this.textBoxSpotBeam.Text = value;}
        }

        public string textBoxOmnistarFreqUsed_Text
        {
            get { return this.textBoxOmnistarFreqUsed.Text; }
            set { if (this.textBoxOmnistarFreqUsed.Text != value) this.textBoxOmnistarFreqUsed.Text = value; }
        }

        public string textBoxOmnistarDataRate_Text
        {
            get { return this.textBoxOmnistarDataRate.Text; }
            set { if (this.textBoxOmnistarDataRate.Text != value) this.textBoxOmnistarDataRate.Text = value; }
        }

        public string textBoxSubscriptionStatus_Text
        {
            get { return this.textBoxSubscriptionStatus.Text; }
            set { if (this.textBoxSubscriptionStatus.Text != value) this.textBoxSubscriptionStatus.Text = value; }
        }

        public string textBoxRegionStatus_Text
        {
            get { return this.textBoxRegionStatus.Text; }
            set { if (this.textBoxRegionStatus.Text != value) this.textBoxRegionStatus.Text = value; }
        }

        public string textBoxSatLinkStatus_Text
        {
            get { return this.textBoxSatLinkStatus.Text; }
            set { if (this.textBoxSatLinkStatus.Text != value) this.textBoxSatLinkStatus.Text = value; }
        }

        public string textBoxMaritimeStatus_Text
        {
            get { return this.textBoxMaritimeStatus.Text; }
            set { if (this.textBoxMaritimeStatus.Text != value) this.textBoxMaritimeStatus.Text = value; }
        }

        public string textBoxRemoteSiteStatus_Text
        {
            get { return this.textBoxRemoteSiteStatus.Text; }
            set { if (this.textBoxRemoteSiteStatus.Text != value) this.textBoxRemoteSiteStatus.Text = value; }
        }

        public string textBoxAlmanacStatus_Text
        {
            get { return this.textBoxAlmanacStatus.Text; }
            set { if (this.textBoxAlmanacStatus.Text != value) this.textBoxAlmanacStatus.Text = value; }
        }

        public string textBoxPositionStatus_Text
        {
            get { return this.textBoxPositionStatus.Text; }
            set { if (this.textBoxPositionStatus.Text != value) this.textBoxPositionStatus.Text = value; }
        }

        public string textBoxTimeStatus_Text
        {
            get { return this.textBoxTimeStatus.Text; }
            set { if (this.textBoxTimeStatus.Text != value) this.textBoxTimeStatus.Text = value; }
        }

        public string textBoxSatUpdateStatus_Text
        {
            get { return this.textBoxSatUpdateStatus.Text; }
            set { if (this.textBoxSatUpdateStatus.Text != value) this.textBoxSatUpdateStatus.Text = value; }
        }

        public string textBoxOmnistarLongitude_Text
        {
            get { return this.textBoxOmnistarLongitude.Text; }
            set { if (this.textBoxOmnistarLongitude.Text != value) this.textBoxOmnistarLongitude.Text = value; }
        }

        public string textBoxOmnistarElevation_Text
        {
            get { return this.textBoxOmnistarElevation.Text; }
            set { if (this.textBoxOmnistarElevation.Text != value) this.textBoxOmnistarElevation.Text = value; }
        }

        public string textBoxOmniStarAzimuth_Text
        {
            get { return this.textBoxOmniStarAzimuth.Text; }
            set { if (this.textBoxOmniStarAzimuth.Text != value) this.textBoxOmniStarAzimuth.Text = value; }
        }

        /// <summary>
        /// Value1 is passed straight through with no range check in this property.
        /// </summary>
        public int verticalProgressBar1_Value1
        {
            get { return this.verticalProgressBar1.Value1; }
            set
            {
                if (this.verticalProgressBar1.Value1 != value)
                {
                    this.verticalProgressBar1.Value1 = value;
                    // Asks the bar to redraw at once so the new value shows immediately. It is
                    // skipped when the value is unchanged, so identical updates cause no redraw.
                    this.verticalProgressBar1.Refresh();
                }
            }
        }
    }
}
