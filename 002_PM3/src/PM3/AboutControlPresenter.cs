/*
 * Keeps an about/status view in step with the shared GPSDatabase singleton by copying its version,
 * serial number and subscription fields into the view every five seconds. The constructor
 * subscribes to the view's load, dispose and button events. Loading starts the timer and refreshes
 * at once. Disposal stops the timer and frees the fonts. The subscription button writes commands
 * to the view's serial stream, waits for the database's flag, and then refreshes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Management;

namespace PM3
{
    public class AboutControlPresenter
    {
        IAboutControlView view;
        CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        Timer timer1 = new Timer();
        /// <summary>
        /// Cleared on disposal so that timer1_Tick, including its direct calls, stops writing to
        /// the view.
        /// </summary>
        bool TimerEnabled;
        /// <summary>
        /// Created on the first refresh and swapped between the two application slots, then
        /// disposed with the control.
        /// </summary>
        Font boldFont;
        Font regularFont;

        public AboutControlPresenter(IAboutControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonSubUpdateClick += new EventHandler(view_buttonSubUpdateClick);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;            
            timer1.Tick += new EventHandler(timer1_Tick);
            // The first tick comes only after 5000 ms, so this direct call fills the view straight
            // away.
            timer1_Tick(null, null);
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            // Removal works with a new delegate instance because delegate equality compares the
            // target and method.
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
            if (boldFont != null)
            {
                boldFont.Dispose();
                boldFont = null;
            }
            if (regularFont != null)
            {
                regularFont.Dispose();
                regularFont = null;
            }
        }

        void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        void view_buttonSubUpdateClick(object sender, EventArgs e)
        {
            if (view.textBoxRxSubscriptionCode_Text.Length > 0)
            {
                // Sends the entered code, pauses briefly, then sends a bare query; the loop below
                // polls once a second until bValidJK becomes true, which is set outside this
                // class.
                OnWriteLine("$JK," + view.textBoxRxSubscriptionCode_Text);
                System.Threading.Thread.Sleep(100);
                // Cleared before the query so that only a flag set after it can end the wait.
                db.bValidJK = false;
                OnWriteLine("$JK");
                while (!db.bValidJK)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                timer1_Tick(null,null);
            }
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.labelPocketMaxVersionInfo_Text = "";
                // Rebuilt from empty each tick as " v" plus the assembly version, so the text does
                // not grow.
                view.labelPocketMaxVersionInfo_Text += " v" + this.GetType().Assembly.GetName().Version.ToString();
                if (boldFont == null)
                {
                    // Takes name and size from the label fonts before any reassignment, so the
                    // first tick sees the view's own fonts.
                    boldFont = new Font(view.labelApplication1_Font.Name, view.labelApplication1_Font.Size, FontStyle.Bold);
                    regularFont = new Font(view.labelApplication2_Font.Name, view.labelApplication2_Font.Size, FontStyle.Regular);
                }
                // Slot 1 is highlighted only when the number is exactly 1; any other value, 0
                // included, highlights slot 2 and swaps which application's text goes in each box.
                if (db.iInUseApplicationNumber == 1)
                {
                    view.labelApplication1_Font = boldFont;
                    view.textBoxApplication1_Font = boldFont;
                    view.textBoxApplication1_BackColor = System.Drawing.Color.LightGreen;
                    view.labelApplication2_Font = regularFont;
                    view.textBoxApplication2_Font = regularFont;
                    view.textBoxApplication2_BackColor = System.Drawing.Color.White;
                    view.textBoxApplication1_Text = db.InUseApplicationName + " " + db.InUseAppFWVersion;
                    view.textBoxApplication2_Text = db.OtherApplicationName + " " + db.OtherAppFWVersion;
                }
                else
                {
                    view.labelApplication1_Font = regularFont;
                    view.textBoxApplication1_Font = regularFont;
                    view.textBoxApplication1_BackColor = System.Drawing.Color.White;
                    view.labelApplication2_Font = boldFont;
                    view.textBoxApplication2_Font = boldFont;
                    view.textBoxApplication2_BackColor = System.Drawing.Color.LightGreen;
                    view.textBoxApplication1_Text = db.OtherApplicationName + " " + db.OtherAppFWVersion;
                    view.textBoxApplication2_Text = db.InUseApplicationName + " " + db.InUseAppFWVersion;
                }
                if (db.ControlSW)
                {
                    view.labelDeviceVersion_Visible = true;
                    view.textBoxControlSoftware_Visible = true;
                }
                else
                {
                    view.labelDeviceVersion_Visible = false;
                    view.textBoxControlSoftware_Visible = false;
                }
                // Any DSP version other than "" shows the row, so a null one also shows it.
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
                // All text fields are written every tick, even for rows hidden above.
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
