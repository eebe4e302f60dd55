/*
 * Builds a read-only table of receiver authorisation settings and refreshes it every five seconds
 * while polling the phone modem for its status. The constructor only subscribes to the view's load
 * and dispose events. The table and the timer are set up when the control loads. On each tick, a
 * status request goes out over the view's serial connection while the modem power state reads
 * "ON". The tick then rebuilds the rows if that state changed since the previous tick, or
 * otherwise refreshes the existing rows.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using CommonCode;
using System.Threading;
using CustomControls;

namespace PM3
{
    public class S320AboutControlPresenter
    {
        private IS320AboutControlView view;
        private GPSDatabase db = GPSDatabase.Instance;

        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        /// <summary>
        /// Every tick checks this gate first. Clearing it on dispose stops the work done in ticks,
        /// and the timer itself is stopped and disposed there too.
        /// </summary>
        private bool TimerEnabled = false;

        /// <summary>
        /// Holds the power state seen at the previous tick. It starts empty, so the first tick
        /// rebuilds the rows whenever the state it reads is non-empty.
        /// </summary>
        string StoreGSMPowerState = "";

        public S320AboutControlPresenter(IS320AboutControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            // Tick is attached just after the timer is enabled. A Windows Forms timer raises Tick
            // from the message loop on this thread, so no tick can arrive before the handler is in
            // place.
            timer1.Interval = 5000; // 5 seconds
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += new EventHandler(timer1_Tick);

        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        #region properties
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }

        /// <summary>
        /// Rebuilds every row from scratch, which is why the tick also calls it when the power
        /// state changes. The authorisation rows read OriginalS320Config and the status row reads
        /// DataS320Config.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear(); // Clear rows

            CustomRow row1 = new CustomRow("Bluetooth");
            row1.Items.Add("Authorized: Bluetooth");
            row1.Items.Add(db.OriginalS320Config, "S320AuthBT", EditMode.ReadOnly);

            CustomRow row2 = new CustomRow("GSM");
            row2.Items.Add("Authorized: GSM");
            row2.Items.Add(db.OriginalS320Config, "S320AuthGSM", EditMode.ReadOnly);

            CustomRow row3 = new CustomRow("UHFRadio");
            row3.Items.Add("Authorized: UH Radio");
            row3.Items.Add(db.OriginalS320Config, "S320AuthUHFRadio", EditMode.ReadOnly);

            CustomRow row4 = new CustomRow("SD");
            row4.Items.Add("Authorized: SD");
            row4.Items.Add(db.OriginalS320Config, "S320AuthSD", EditMode.ReadOnly);

            CustomRow row5 = new CustomRow("Expiry");
            row5.Items.Add("Authorized: Expiry");
            row5.Items.Add(db.OriginalS320Config, "S320AuthExpiry", EditMode.ReadOnly);

            CustomRow row6 = new CustomRow("GSM Status:");
            row6.Items.Add("GSM Status:");
            row6.Items.Add(db.DataS320Config, "GSMStatus", EditMode.ReadOnly);
            
            view.propertiesControlView1_Rows.Add(row1);
            view.propertiesControlView1_Rows.Add(row2);
            view.propertiesControlView1_Rows.Add(row3);
            view.propertiesControlView1_Rows.Add(row4);
            view.propertiesControlView1_Rows.Add(row5);
            // The status row exists only while the modem is on. Switching power therefore changes
            // the row count, and that needs a full rebuild rather than an in-place update.
            if (db.DataS320Config.S320PowerstateGSM == "ON")
            {
                view.propertiesControlView1_Rows.Add(row6);
            }
        }

        #endregion
        private void OnWriteLine(string str)
        {
                view.SerialConnection.Stream.WriteLine(str);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                {
                    // Sent on every tick while the modem is on; its reply is not read in this
                    // class.
                    OnWriteLine("$JRELAY,PORTC,$GSM,STATUS");
                }

                if (StoreGSMPowerState != db.DataS320Config.S320PowerstateGSM)
                {
                    AddRowsToPropertyControl();
                    view.propertiesControlView1_Bind();
                }
                else
                {
                    view.propertiesControlView1_UpdateRows();
                }
                StoreGSMPowerState = db.DataS320Config.S320PowerstateGSM;
            }
        }
    }
}
