/*
 * Drives the differential-correction setup view. On load it fills the position boxes from the
 * shared GPSDatabase; after that, a 5000 ms timer sends $JRAD,1 over the serial stream and copies
 * the database's status text and LED image into the view. Each of the five buttons writes its own
 * $JRAD command, clears edifOK, sets a status message and calls the tick at once. The new message
 * therefore shows without waiting, and a $JRAD,1 follows straight after the command. Disposal
 * clears TimerEnabled and stops and disposes the timer.
 */
using System;
using System.Windows.Forms;


namespace PM3
{
    public class EDiffSetupControlPresenter
    {
        private IEDiffSetupControlView view;
        private bool TimerEnabled;
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        private Timer timer1 = new Timer();

        public EDiffSetupControlPresenter(IEDiffSetupControlView View)
        {
            view = View;

            // register for View events
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.buttonMRKCPInitializeClick += new EventHandler(view_buttonMRKCPInitializeClick);
            view.buttonMRKCPRecalibrateClick += new EventHandler(view_buttonMRKCPRecalibrateClick);
            view.buttonMRUCPInitializeClick += new EventHandler(view_buttonMRUCPInitializeClick);
            view.buttonMRUCPRecalibrateClick += new EventHandler(view_buttonMRUCPRecalibrateClick);
            view.buttonSRInitializeClick += new EventHandler(view_buttonSRInitializeClick);
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                OnWriteLine("$JRAD,1");
                view.labelStatusInformation_Text = db.edifStatus;
                view.pictureBoxeDifLED_Image = db.ImageeDifStatus;
            }
        }

        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // The format setting is forced to "DDD" only while the three position strings are
            // read; the saved index is then put back so the user's choice survives.
            int index = PocketMaxRegistryHandler.Instance.DMSTypeIndex;
            PocketMaxRegistryHandler.Instance.sDMSTypeIndex = "DDD";
            view.textBoxLat_Text = db.sLatitude;
            view.textBoxLon_Text = db.sLongitude;
            view.textBoxHgt_Text = db.sHeight;
            PocketMaxRegistryHandler.Instance.DMSTypeIndex = index;

            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;

            timer1.Tick += new EventHandler(timer1_Tick);
            // Immediate tick so the status and LED appear on load instead of after five seconds.
            timer1_Tick(null, null);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Enabled = false;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
        private void view_buttonMRUCPInitializeClick(object sender, EventArgs e)
        {
            OnWriteLine("$JRAD,1,P");
            db.edifOK = false;
            db.edifStatus = "Initializing with current position...";
            timer1_Tick(null, null);
        }

        private void view_buttonMRUCPRecalibrateClick(object sender, EventArgs e)
        {
            OnWriteLine("$JRAD,2");
            db.edifOK = false;
            db.edifStatus = "Recalibrating...";
            timer1_Tick(null, null);
        }

        private void view_buttonMRKCPInitializeClick(object sender, EventArgs e)
        {
            // Text box contents are sent exactly as typed; for example, 51.5, -0.1 and 20 give
            // $JRAD,1,51.5,-0.1,20.
            OnWriteLine("$JRAD,1," + view.textBoxLat_Text + "," + view.textBoxLon_Text + "," + view.textBoxHgt_Text);
            db.edifOK = false;
            db.edifStatus = "Initialiizing with known coordinates...";
            timer1_Tick(null, null);
        }

        /// <summary>
        /// Same command and status text as the unknown-point recalibrate handler.
        /// </summary>
        private void view_buttonMRKCPRecalibrateClick(object sender, EventArgs e)
        {
            OnWriteLine("$JRAD,2");
            db.edifOK = false;
            db.edifStatus = "Recalibrating...";
            timer1_Tick(null, null);
        }

        private void view_buttonSRInitializeClick(object sender, EventArgs e)
        {
            OnWriteLine("$JRAD,3");
            db.edifOK = false;
            db.edifStatus = "Initializing...";
            timer1_Tick(null, null);
        }
      
    }
}
