/*
 * Presents a control that saves a combo-box choice in the registry handler and shows the distance
 * to base from the shared GPS database. On ControlLoaded it restores the saved index and starts a
 * five-second timer. On each tick, when NTRIP is inactive or the distance is 0 and RTK is
 * authorized, it marks the next RTK 18 reply for suppression and writes "$JRTK,18" to the serial
 * stream; every tick then displays DistanceToBase. ControlDisposed clears the flag and stops and
 * disposes the timer.
 */
using System;

namespace PM3
{
    public class RTKControlPresenter
    {
        IRTKControlView view;
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private bool TimerEnabled;

        public RTKControlPresenter(IRTKControlView View)
        {
            view = View;

            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);

            view.comboBoxDistanceSelectedIndexChanged += new EventHandler(view_comboBoxDistanceSelectedIndexChanged);
        }

        void view_comboBoxDistanceSelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen index in the registry handler, which ControlLoaded reads back the
            // next time the control loads.
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxDistance_SelectedIndex;
        }

        private void Write(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                //every 5 seconds,  if NTRIP not active or base distance is not set, then expect 18 sentences
                if (!db.bNTRIPActive || db.DistanceToBase == 0)
                {
                    if(db.AuthorizedRTK)
                    {
                        db.bSupressNextRTK18 = true;
                        Write("$JRTK,18");
                        // Forms timers tick on the UI thread, so this sleep blocks the interface
                        // for 100 ms after each request.
                        System.Threading.Thread.Sleep(100);
                    }
                }


                view.textBoxDistanceToBase_Text = db.DistanceToBase.ToString();
            }
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            view.comboBoxDistance_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;

            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            // Removal with a new delegate works because delegates match by target and method, so
            // this detaches timer1_Tick.
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }
    }
}
