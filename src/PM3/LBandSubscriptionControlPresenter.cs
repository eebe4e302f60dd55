/*
 * Keeps a subscription panel current. Once the control loads, a 4-second Windows Forms timer runs
 * the refresh. When NTRIP is not active, the refresh sends a $JOMS query over the view's serial
 * stream. It then copies the subscription dates, library version, type and serial number from the
 * shared GPSDatabase into the view. Disposing the control stops the timer, and the TimerEnabled
 * flag keeps any late tick from touching the view.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using CommonCode;

namespace PM3
{
    public class LBandSubscriptionControlPresenter
    {
        private ILBandSubscriptionControlView view;
        private GPSDatabase db = GPSDatabase.Instance;

        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private Boolean TimerEnabled;

        public LBandSubscriptionControlPresenter(ILBandSubscriptionControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            timer1.Interval = 4000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
            // Called directly so the fields fill at load instead of after the first 4-second
            // interval.
            timer1_Tick(null, null);
        }

        void view_ControlDisposed(object sender, System.EventArgs e)
        {
            // Clears the flag and stops and releases the timer so no further ticks fire.
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                if (!db.bNTRIPActive)
                {
                    OnWriteLine("$JOMS");
                    // Each send also sets this flag in the shared GPSDatabase instance.
                    db.bSupressNextJOMS = true ;
                }

                // These show whatever db holds at this tick, not necessarily the reply to the
                // query just sent.
                view.textBoxBeginDate_Text = db.OmnistarSubscriptionStart;
                view.textBoxEndDate_Text = db.OmnistarSubscriptionEnd;
                view.textBoxLibraryVersion_Text = db.OmnistarLibraryVersion;
                view.textBoxOmnistarType_Text = db.OmnistarType;

                int d;
                d = db.SerialNumber;

                // Example: serial 181234 is shown as 18-01234, while 191234 is shown unchanged.
                if (d.ToString().StartsWith("18"))
                {
                    // if the OmniSTAR serial number starts with "18"
                    // we insert "-0" after the first two digits.
                    view.textBoxSerialNumber_Text = db.SerialNumber.ToString().Insert(2, "-0");

                }
                else
                    view.textBoxSerialNumber_Text = db.SerialNumber.ToString();
            }
        }

        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
    }
}
