/*
 * Runs the countdown behind a no-data dialog for a serial stream: a half-second timer reads how
 * long the stream has gone without data and shows that and the time left before reset. The dialog
 * closes by itself when data is flowing again or when the silence passes SecondsUntilReset, which
 * also closes the stream; the Ignore and Reconnect buttons end it early. Each exit stops the timer
 * and sets DialogResult to Cancel, so the owner tells the outcomes apart only by FormDialogResult,
 * Close or Disconnect.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public class ConnectionTimeoutControlPresenter
    {
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        IConnectionTimeoutControlView view;

        /// <summary>
        /// Silence limit in seconds; the reset fires on the first tick above it, so at 121 seconds.
        /// </summary>
        int SecondsUntilReset = 120;
            
        public ConnectionTimeoutControlPresenter(IConnectionTimeoutControlView View)
        {
            view = View;

            view.buttonIgnoreClick += new EventHandler(view_buttonIgnoreClick);
            view.buttonReConnectClick += new EventHandler(view_buttonReConnectClick);

            timer1.Interval = 500; // half second intervals
            timer1.Enabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);

        }

        void timer1_Tick(object sender, EventArgs e)
        {
            // Truncated to whole seconds, so 2.9 seconds of silence reads as 2.
            int seconds = (int)view.SerialConnection.Stream.TimeSinceDataReceived.TotalSeconds;

            view.labelDataRx_Text = "No data received for " + seconds.ToString() + " seconds";
            // At 30 seconds of silence this shows 90; on the tick that reaches 121 it shows -1
            // just before the reset below runs.
            view.labelReset_Text = "Resetting in: " + (SecondsUntilReset - seconds).ToString() + " seconds";

            //It is supposedly barely possible that the receiver could start up again after running unattended for a long time
            //so if it is receiving data again, then close this control so we can 
            //just use the newly received data
            if (seconds < 2)
            {
                timer1.Enabled = false;
                
                view.FormDialogResult = FormDialogResult.Close;
                view.DialogResult = DialogResult.Cancel;
                return;
            }

            if (seconds > SecondsUntilReset)
            {
                timer1.Enabled = false;

                view.SerialConnection.Stream.Close();

                view.FormDialogResult = FormDialogResult.Disconnect;
                view.DialogResult = DialogResult.Cancel;
                return;
            }
        }

        void view_buttonIgnoreClick(object sender, EventArgs e)
        {
            // The stream is left open and only told to ignore timeouts.
            view.SerialConnection.Stream.IgnoreTimeout = true;
            timer1.Enabled = false;

            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = DialogResult.Cancel;
        }

        void view_buttonReConnectClick(object sender, EventArgs e)
        {
            view.SerialConnection.Stream.IgnoreTimeout = false;
            timer1.Enabled = false;

            // Reconnect closes the stream at once, the same as the automatic reset.
            view.SerialConnection.Stream.Close();

            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = DialogResult.Cancel;
        }
    }
}
