/*
 * Keeps the About view in step with the shared GPSDatabase singleton. The constructor only
 * subscribes to the view's load and dispose events. Loading starts a Windows Forms timer and runs
 * one refresh at once. Disposal stops and frees that timer. Each refresh rewrites the version
 * label, marks which of the two application slots holds the in-use application, shows or hides the
 * optional rows and copies every version string. The TimerEnabled flag gates every refresh and is
 * shared by all three handlers.
 */
using System;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Keeps no copy of any displayed value: each tick reads the database afresh and pushes the
    /// values through the view's setters.
    /// </summary>
    public class AboutControlPresenter
    {
        /// <summary>
        /// Private member to hold a reference to the UI
        /// </summary>
        private IAboutControlView view;

        /// <summary>
        /// Timer enabled member.  Set to TRUE to refresh the view
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// reference to GPS database
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// private member for timer
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Nothing is shown until the view raises ControlLoaded, because the timer is configured
        /// and started only in that handler.
        /// </summary>
        public AboutControlPresenter(IAboutControlView View)
        {
            // Grab the view and store a reference to it locally.
            view = View;

            // Subscribe to ControlLoaded event
            view.ControlLoaded += new EventHandler(view_ControlLoaded);

            // Subscribe to presenter events
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        /// <summary>
        /// Handles the ControlLoaded event of the AboutControlView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // An interval of 5000 ms means the view refreshes every five seconds. Windows Forms
            // timer ticks are raised on the UI thread, so no tick can run before this handler
            // finishes attaching the Tick handler.
            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
            // The direct call fills the view at once instead of after the first five-second wait.
            // The tick never reads sender or e, so passing nulls is harmless.
            timer1_Tick(null, null);    // run once
        }

        /// <summary>
        /// Handles the ControlDisposed event of the AboutControlView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            // The flag is cleared first, so any tick that still reaches the handler returns
            // without touching the disposed view.
            TimerEnabled = false;
            timer1.Enabled = false;
            // Removing a freshly built delegate works because delegate equality compares the
            // target and the method, not the instance.
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

      
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.labelPocketMaxVersionInfo_Text = "";
                view.labelPocketMaxVersionInfo_Text += " v" + this.GetType().Assembly.GetName().Version;
                // Only the value 1 puts the in-use application in slot 1. Any other value, such as
                // 0 or 2, puts it in slot 2 and shows the other application in slot 1. The in-use
                // slot is always the bold one with the LightGreen box.
                if (db.iInUseApplicationNumber == 1)
                {
                    // Each new font keeps the current name and size and changes only the style.
                    // For this reason, reading the label font after it was reassigned does no
                    // harm.
                    view.labelApplication1_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication1_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication1_BackColor = System.Drawing.Color.LightGreen;
                    view.labelApplication2_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication2_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication2_BackColor = System.Drawing.Color.White;
                        view.textBoxApplication1_Text = db.InUseApplicationName + " " + db.InUseAppFWVersion;
                    view.textBoxApplication2_Text = db.OtherApplicationName + " " + db.OtherAppFWVersion;
                }
                else
                {
                    view.labelApplication1_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication1_Font = new System.Drawing.Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, System.Drawing.FontStyle.Regular);
                    view.textBoxApplication1_BackColor = System.Drawing.Color.White;
                    view.labelApplication2_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication2_Font = new System.Drawing.Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, System.Drawing.FontStyle.Bold);
                    view.textBoxApplication2_BackColor = System.Drawing.Color.LightGreen;
                    view.textBoxApplication1_Text = db.OtherApplicationName + " " + db.OtherAppFWVersion;
                    view.textBoxApplication2_Text = db.InUseApplicationName + " " + db.InUseAppFWVersion;
                }

                // The Control Software, DSP Version and Beacon Engine rows are each shown or
                // hidden again on every tick. A change in the database therefore appears within
                // five seconds.
                if( db.ControlSW )
                {
                    view.labelDeviceVersion_Visible = true;
                    view.textBoxControlSoftware_Visible = true;
                }
                else
                {
                    view.labelDeviceVersion_Visible = false;
                    view.textBoxControlSoftware_Visible = false;
                }

                if (db.DSPVersion != "")
                {
                    view.labelDSPVersion_Visible = true;
                    view.textBoxDSPVersion_Visible = true;
                }
                else
                {
                    view.labelDSPVersion_Visible = false;
                    view.textBoxDSPVersion_Visible = false;
                }

                if (db.Beacon)
                {
                    view.labelBeaconEngine_Visible = true;
                    view.textBoxBeaconEngine_Visible = true;
                }
                else
                {
                    view.labelBeaconEngine_Visible = false;
                    view.textBoxBeaconEngine_Visible = false;
                }

                // The text is written on every tick even for hidden rows, so a row that becomes
                // visible already holds the current value.
                view.textBoxSerialNumber_Text = db.SerialNumber.ToString();
                view.textBoxControlSoftware_Text = db.ControlVersion;
                view.textBoxDSPVersion_Text = db.DSPVersion;
                view.textBoxBeaconEngine_Text = db.BeaconVersion;
                view.textBoxReceiverEngine_Text = db.ReceiverEngine;
                view.textBoxReceiverSysver_Text = db.Sysver;
                view.textBoxRxSubscriptions_Text = db.SubscriptionString;
            }
        }
    }
}
