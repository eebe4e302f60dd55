using System;
using CommonCode;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Permissions;

namespace PM3
{
    public class LinkPortsControlPresenter
    {
        /// <summary>
        /// Private member to hold a reference to the UI
        /// </summary>
        private ILinkPortsControlView view;
        
        /// <summary>
        /// Timer enabled member.  Set to TRUE to send outputs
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

        public LinkPortsControlPresenter(ILinkPortsControlView View)
        {
            // Grab the view and store a reference to it locally.
            view = View;

            // Subscribe to ControlLoaded event
            view.ControlLoaded += new EventHandler(view_ControlLoaded);

            // Subscribe to presenter events
            view.ControlDisposed += new EventHandler(view_ControlDisposed);

            // attach events
            view.buttonLinkConnectClick += new EventHandler(view_buttonLinkConnectClick);
            view.buttonLinkSendClick += new EventHandler(view_buttonLinkSendClick);
            view.buttonLinkTerminalPauseClick += new EventHandler(view_buttonLinkTerminalPauseClick);
            view.checkBoxLinkAllInputToReceiverCheckStateChanged += new EventHandler(view_checkBoxLinkAllInputToReceiverCheckStateChanged);
            view.checkBoxLinkAllOutputToPortCheckStateChanged += new EventHandler(view_checkBoxLinkAllOutputToPortCheckStateChanged);

            // start timer that checks for output
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Handles the ControlLoaded event of the LinkPortsControlView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            InitializeLinkPorts();
        }

        /// <summary>
        /// Handles the ControlDisposed event of the LinkPortsControlView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

         /// <summary>
        /// Handles the Timer Tick event of the LinkPortsControlView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                if (!db.PauseLinkTerminal)
                {
                    view.textBoxSerialTerminal_Text = db.TerminalData;
                    view.textBoxLinkTerminal_Text = db.LinkData;
                    if (db.LinkOutput && db.TemporaryLinkOutputData.Length > 0)
                    {
                        lock (db.LinkOutputLock)
                        {
                            view.WriteLinkPort(db.TemporaryLinkOutputData, false);
                            db.TemporaryLinkOutputData = "";
                        }
                    }
                }
            }
        }

        void view_checkBoxLinkAllInputToReceiverCheckStateChanged(object sender, EventArgs e)
        {
            db.LinkInput = view.checkBoxLinkAllInputToReceiver_Checked;
        }

        void view_checkBoxLinkAllOutputToPortCheckStateChanged(object sender, EventArgs e)
        {
            db.LinkOutput = view.checkBoxLinkAllOutputToPort_Checked;
        }

        void view_buttonLinkConnectClick(object sender, EventArgs e)
        {
            view.comboBoxLinkPort_Enabled = !view.comboBoxLinkPort_Enabled;
            view.comboBoxLinkBaudRate_Enabled = !view.comboBoxLinkBaudRate_Enabled;
            if (!view.comboBoxLinkBaudRate_Enabled)
            {
                // connected state
                string s = view.OpenLinkPort(view.comboBoxLinkPort_Text, view.comboBoxLinkBaudRate_Text);
                if (s.Length == 0)
                {
                    db.LinkData = " ";
                    view.buttonLinkConnect_Text = "Close";
                }
                else
                {
                    view.comboBoxLinkPort_Enabled = true;
                    view.comboBoxLinkBaudRate_Enabled = true;
                }

            }
            else
            {
                // not connected
                view.buttonLinkConnect_Text = "Connect";
                view.DisconnectLinkPort();
            }


        }

        /// <summary>
        /// Writes a line to the link port
        /// </summary>
        /// <param name="str">The line to write.</param>
        private void OnWriteLine(string str)
        {
            view.WriteLinkPort(str, true);      // send it to link port
        }

        void view_buttonLinkSendClick(object sender, EventArgs e)
        {
            OnWriteLine(view.comboBoxLinkCommands_Text);

            lock (db.LinkData) { db.LinkData += view.comboBoxLinkCommands_Text + "\r\n"; }
            if (!view.comboBoxLinkCommands_Items.Contains(view.comboBoxLinkCommands_Text.ToUpper()))
                view.comboBoxLinkCommands_Items.Add(view.comboBoxLinkCommands_Text.ToUpper());
            view.comboBoxLinkCommands_Text = "";
        }


        void view_buttonLinkTerminalPauseClick(object sender, EventArgs e)
        {
            db.PauseLinkTerminal = (db.PauseLinkTerminal) ? false : true;
            if (db.PauseLinkTerminal)
                view.buttonLinkTerminalPause_Text = "resume";
            else
                view.buttonLinkTerminalPause_Text = "pause";
        }

        /// <summary>
        /// Inits the Link port info.
        /// </summary>
        public void InitializeLinkPorts()
        {
            view.comboBoxLinkPort_Items.Clear();
            String[] s = SerialPort.GetPortNames();
            foreach (string p in s)
            {
                // check that port exists in system
                if (p != "COM0" && p != db.CurrentPort)
                {
                    // We need to remove any characters beyond the Integer
                    // value of the serial port
                    string s2 = p;
                    while (s2[s2.Length - 1] < '0' || s2[s2.Length - 1] > '9')
                        s2 = s2.Substring(0, s2.Length - 1);
                    view.comboBoxLinkPort_Items.Add(s2);
                }
            }
            try
            {
                view.comboBoxLinkPort_SelectedIndex = 0;
            }
            catch (Exception)
            {
                view.buttonLinkConnect_Enabled= false;
            }
            view.comboBoxLinkBaudRate_Text = "19200";

            view.checkBoxLinkAllInputToReceiver_Checked = db.LinkInput = false;
            view.checkBoxLinkAllOutputToPort_Checked = db.LinkOutput = false;

        }


    }

}
