/*
 * Polls the shared GPSDatabase for the distance to the correction base and shows it in the view.
 * After the view reports it has loaded, a Windows Forms timer ticks every 5000 ms. When NTRIP is
 * inactive or the distance is still zero, and RTK is authorized, each tick first sends $JRTK,18
 * over the view's serial stream. The distance combo box index is saved to the registry handler on
 * every change and restored on load. Disposal clears TimerEnabled and stops and disposes the
 * timer.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public class RTKControlPresenter
    {
        private IRTKControlView view;
        private bool TimerEnabled;
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        private Timer timer1 = new Timer();

        public RTKControlPresenter(IRTKControlView View)
        {
            view = View;

            // register for View events
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.comboBoxDistanceSelectedIndexChanged += new EventHandler(view_comboBoxDistanceSelectedIndexChanged);
        }

        private void view_comboBoxDistanceSelectedIndexChanged(object sender, EventArgs e)
        {
            PocketMaxRegistryHandler.Instance.HeightTypeIndex = view.comboBoxDistance_SelectedIndex;
        }

        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Example: with NTRIP active and a distance of 12.5, the request is skipped and
                // 12.5 is shown.
                if (!db.bNTRIPActive || (db.DistanceToBase == 0))
                {
                    if (db.AuthorizedRTK)
                    {
                        db.bSupressNextRTK18 = true;
                        OnWriteLine("$JRTK,18");
                        System.Threading.Thread.Sleep(100);
                    }
                }
                view.textBoxDistanceToBase_Text = db.DistanceToBase.ToString();
            }
        }

        private void view_ControlLoaded(object sender, EventArgs e)
        {
            view.comboBoxDistance_SelectedIndex = PocketMaxRegistryHandler.Instance.HeightTypeIndex;

            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;

            timer1.Tick += new EventHandler(timer1_Tick);
        }

        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }
    }
}
