/*
 * Runs the eDif setup screen: it shows the current position, sends $JRAD command lines to the
 * receiver over the view's serial stream, and shows the status the database holds. A five-second
 * timer sends "$JRAD,1" and copies db.edifStatus and the status image into the view. Each button
 * sends its own command, sets edifOK to false, writes a progress message into edifStatus and runs
 * the tick at once so the message shows without waiting. The TimerEnabled flag gates the tick
 * body, so after disposal neither the timer nor a direct call writes to the port.
 */
namespace PM3
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using CommonCode;

    public class EDiffSetupControlPresenter
    {
        private IEDiffSetupControlView view;
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Set on load and cleared on dispose; timer1_Tick does nothing while it is false.
        /// </summary>
        private bool TimerEnabled;

        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        public EDiffSetupControlPresenter(IEDiffSetupControlView View)
        {
            view = View;
            view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
            view.ControlLoaded += new System.EventHandler(view_ControlLoaded);
            view.buttonMRKCPInitializeClick += new System.EventHandler(view_buttonMRKCPInitializeClick);
            view.buttonMRKCPRecalibrateClick += new System.EventHandler(view_buttonMRKCPRecalibrateClick);
            view.buttonMRUCPInitializeClick += new System.EventHandler(view_buttonMRUCPInitializeClick);
            view.buttonMRUCPRecalibrateClick += new System.EventHandler(view_buttonMRUCPRecalibrateClick);
            view.buttonSRInitializeClick += new System.EventHandler(view_buttonSRInitializeClick);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                OnWriteLine("$JRAD,1");
                
                view.labelStatusInformation_Text = db.edifStatus;
                view.pictureBoxeDifLED_Image = db.ImageeDifStatus;
            }
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // The position strings are read while the registry DMS setting is forced to "DDD"; the
            // saved index is put back afterwards so the user's setting is unchanged.
            int DMSValueSave = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            
            PocketMaxRegistryHandler.Instance.sDMSTypeIndex = "DDD";
            view.textBoxLat_Text = db.sLatitude;
            view.textBoxLon_Text = db.sLongitude;
            view.textBoxHgt_Text = db.sHeight;
            
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = DMSValueSave;

            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);

            // Runs the tick once straight away so status appears without waiting the first five
            // seconds.
            timer1_Tick(null, null);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            // Clearing the flag first also silences any later direct tick call from a button
            // handler; the timer is then stopped, unhooked and disposed.
            TimerEnabled = false;
            timer1.Enabled = false;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        private void OnWriteLine(string str)
        {
            // Every command goes out as one line on the view's serial stream.
            view.SerialConnection.Stream.WriteLine(str);
        }

        void view_buttonMRUCPInitializeClick(object sender, EventArgs e)
        {
            // Same command as the timer's poll, with an extra P field.
            OnWriteLine("$JRAD,1,P");
            db.edifOK = false;
            db.edifStatus = "Initializing with current position...";
            timer1_Tick(null, null);
        }

        void view_buttonMRUCPRecalibrateClick(object sender, EventArgs e)
        {
            OnWriteLine("$JRAD,2");
            db.edifOK = false;
            db.edifStatus = "Recalibrating...";
            timer1_Tick(null, null);
        }

        void view_buttonMRKCPInitializeClick(object sender, EventArgs e)
        {
            // The typed coordinates are sent unchanged and comma-joined: latitude "a", longitude
            // "b" and height "c" give "$JRAD,1,a,b,c".
            OnWriteLine("$JRAD,1," + view.textBoxLat_Text + "," + view.textBoxLon_Text + "," + view.textBoxHgt_Text);
            db.edifOK = false;
            db.edifStatus = "Initialiizing with known coordinates...";
            timer1_Tick(null, null);
        }

        void view_buttonMRKCPRecalibrateClick(object sender, EventArgs e)
        {
            // Sends the same command as the other recalibrate button.
            OnWriteLine("$JRAD,2");
            db.edifOK = false;
            db.edifStatus = "Recalibrating...";
            timer1_Tick(null, null);
        }

        void view_buttonSRInitializeClick(object sender, EventArgs e)
        {
            // Each handler ends by running the tick so the new status text shows immediately.
            OnWriteLine("$JRAD,3");
            db.edifOK = false;
            db.edifStatus = "Initializing...";
            timer1_Tick(null, null);
        }
    }
}
