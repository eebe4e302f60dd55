/*
 * Builds a read-only property grid in the view that shows the device's authorization flags and,
 * when GSM power is on, the GSM status, then refreshes it every five seconds. The constructor
 * hooks the view's load and dispose events: loading builds the columns and rows, binds them and
 * starts the timer, and disposing stops it. Each tick asks for GSM status over the serial stream
 * and either rebuilds the rows or just updates their values.
 */
using System;
using CustomControls;
using CommonCode;

namespace PM3
{
    public class S320AboutControlPresenter
    {
        private IS320AboutControlView view;
        /// <summary>
        /// Shared singleton; its config objects are the data sources the rows bind to and the
        /// source the timer compares against.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Holds the GSM power state seen on the previous tick, so a change can be detected.
        /// </summary>
        private string StoreGSMPowerState = "";
        private bool TimerEnabled;

        public S320AboutControlPresenter(IS320AboutControlView View)
        {
            view = View;
            // All setup waits for ControlLoaded, so nothing touches the view before it exists.
            view.ControlLoaded += view_ControlLoaded;
            view.ControlDisposed += view_ControlDisposed;
        }

        private void view_ControlLoaded(object sender, System.EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            // Bind Data to all Property Controls
            view.propertiesControlView1_Bind();
            // A Windows Forms timer raises Tick on the UI thread, so the handler can update the
            // view directly.
            timer1.Interval = 5000;
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Tick += timer1_Tick;
        }

        private void view_ControlDisposed(object sender, System.EventArgs e)
        {
            // Clearing the flag first makes any tick that still gets through do nothing once
            // teardown starts.
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= timer1_Tick;
            timer1.Dispose();
        }

        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, System.Windows.Forms.HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, System.Windows.Forms.HorizontalAlignment.Center);
        }

        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();
            CustomRow RowBT = new CustomRow("Bluetooth");
            RowBT.Items.Add("Authorized: Bluetooth");
            RowBT.Items.Add(db.OriginalS320Config, "S320AuthBT", EditMode.ReadOnly, false);

            CustomRow RowGSM = new CustomRow("GSM");
            RowGSM.Items.Add("Authorized: GSM");
            RowGSM.Items.Add(db.OriginalS320Config, "S320AuthGSM", EditMode.ReadOnly, false);

            CustomRow RowUHF = new CustomRow("UHFRadio");
            RowUHF.Items.Add("Authorized: UH Radio");
            RowUHF.Items.Add(db.OriginalS320Config, "S320AuthUHFRadio", EditMode.ReadOnly, false);

            CustomRow RowSD = new CustomRow("SD");
            RowSD.Items.Add("Authorized: SD");
            RowSD.Items.Add(db.OriginalS320Config, "S320AuthSD", EditMode.ReadOnly, false);

            CustomRow RowEXPIRY = new CustomRow("Expiry");
            RowEXPIRY.Items.Add("Authorized: Expiry");
            RowEXPIRY.Items.Add(db.OriginalS320Config, "S320AuthExpiry", EditMode.ReadOnly, false);

            CustomRow RowPW = new CustomRow("GSM Status:");
            RowPW.Items.Add("GSM Status:");
            RowPW.Items.Add(db.DataS320Config, "GSMStatus", EditMode.ReadOnly, false);

            // Add the row to the RowCollection.
            view.propertiesControlView1_Rows.Add(RowBT);
            view.propertiesControlView1_Rows.Add(RowGSM);
            view.propertiesControlView1_Rows.Add(RowUHF);
            view.propertiesControlView1_Rows.Add(RowSD);
            view.propertiesControlView1_Rows.Add(RowEXPIRY);
            // The status row exists only while GSM power reads "ON", so the row set depends on
            // that state.
            if (db.DataS320Config.S320PowerstateGSM == "ON")
                view.propertiesControlView1_Rows.Add(RowPW);
        }

        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Requests a fresh GSM status through the view's serial connection only while GSM
                // is powered.
                if (db.DataS320Config.S320PowerstateGSM == "ON")
                    OnWriteLine("$JRELAY,PORTC,$GSM,STATUS");
                // A power-state change adds or removes the status row, so the rows must be rebuilt
                // and rebound. Otherwise the rows stay as they are and only their values are
                // refreshed.
                if (StoreGSMPowerState != db.DataS320Config.S320PowerstateGSM)
                {
                    AddRowsToPropertyControl();
                    view.propertiesControlView1_Bind();
                }
                else
                    view.propertiesControlView1_UpdateRows();
                StoreGSMPowerState = db.DataS320Config.S320PowerstateGSM;
            }
        }
    }
}
