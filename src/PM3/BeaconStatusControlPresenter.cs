/*
 * Shows read-only beacon status. On load it builds a three-column property list whose value cells
 * are bound by name to properties of the shared GPSDatabase, binds it, and starts a one-second
 * timer. Each tick copies four beacon readings from the database into the view's progress bars and
 * asks the list to refresh its rows, so the display follows the database. Disposing the control
 * stops the timer.
 */
namespace PM3
{
    using System;
    using System.Windows.Forms;
    using CommonCode;
    using CustomControls;

    public class BeaconStatusControlPresenter
    {
        private IBeaconStatusControlView view;

        /// <summary>
        /// Shared database instance; it supplies both the bar values and the values bound into the
        /// rows.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;

        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        public BeaconStatusControlPresenter(IBeaconStatusControlView View)
        {
            view = View;
            view.ControlLoaded += new System.EventHandler(view_ControlLoaded);
            view.ControlDisposed += new System.EventHandler(view_ControlDisposed);
        }

        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Columns and rows must exist before the list is bound, and the timer starts last so
            // its first tick finds a bound list.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();

            view.propertiesControlView1_Bind();

            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Enabled = true;
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Values are pulled once a second rather than pushed, so the display can trail the
        /// database by up to one interval.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            view.verticalProgressBar1_Value1 = db.BeaconSS;
            view.verticalProgressBar2_Value1 = db.BeaconSNR;
            view.verticalProgressBar3_Value1 = db.BeaconMTP;
            view.verticalProgressBar4_Value1 = db.BeaconWER;

            view.propertiesControlView1_UpdateRows();
        }

        // Creates columns for the PropertyController.
        private void AddColumnsToPropertyControl()
        {
            // Clearing first means a repeated load rebuilds the columns instead of appending
            // duplicates.
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
        }


        // Creates rows for the PropertyController
        private void AddRowsToPropertyControl()
        {
            // Each row holds three items to match the three columns: a caption, a read-only value
            // bound to the named database property, and a blank filler for the last column. The
            // string given to CustomRow is the row's name, kept apart from its caption.
            view.propertiesControlView1_Rows.Clear();
            CustomRow row = new CustomRow("BeaconFrequency");
            row.Items.Add("Beacon Frequency");
            row.Items.Add(db, "BeaconFrequency", EditMode.ReadOnly, true);
            row.Items.Add(" ");

            CustomRow row1 = new CustomRow("TuneMode");
            row1.Items.Add("Tune Mode");
            row1.Items.Add(db, "sBeaconFrequencyMode", EditMode.ReadOnly, true);
            row1.Items.Add(" ");

            CustomRow row2 = new CustomRow("MSKMode");
            row2.Items.Add("MSK Mode");
            row2.Items.Add(db, "sBeaconBaudMode", EditMode.ReadOnly, true);
            row2.Items.Add(" ");

            CustomRow row3 = new CustomRow("MSKRate");
            row3.Items.Add("MSK Rate");
            row3.Items.Add(db, "BeaconBaudrate", EditMode.ReadOnly, true);
            row3.Items.Add(" ");

            CustomRow row4 = new CustomRow("StationID");
            row4.Items.Add("Station ID");
            row4.Items.Add(db, "BeaconID", EditMode.ReadOnly, true);
            row4.Items.Add(" ");

            CustomRow row5 = new CustomRow("BeaconHealth");
            row5.Items.Add("Health");
            row5.Items.Add(db, "BeaconHealth", EditMode.ReadOnly, true);
            row5.Items.Add(" ");

            // Rows appear in the list in the order they are added here.
            view.propertiesControlView1_Rows.Add(row);
            view.propertiesControlView1_Rows.Add(row1);
            view.propertiesControlView1_Rows.Add(row2);
            view.propertiesControlView1_Rows.Add(row3);
            view.propertiesControlView1_Rows.Add(row4);
            view.propertiesControlView1_Rows.Add(row5);
        }

    }
}
