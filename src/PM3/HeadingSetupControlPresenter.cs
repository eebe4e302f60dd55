/*
 * Edits heading-sensor settings side by side. When the view loads, it builds a table where each
 * setting appears twice: read-only from OriginalVectorConfig, and editable from DataVectorConfig,
 * both taken from the GPSDatabase singleton. It then binds the table and starts a 2 s timer that
 * re-reads the bound values. Some rows depend on receiver type: Pitch/Roll is omitted for CAN
 * receivers, and Moving Base appears only on dual-frequency vector units. Disposing the view
 * clears the flag that the tick checks and stops and disposes the timer.
 */
using System;
using CommonCode;
using CustomControls;

namespace PM3
{
    public class HeadingSetupControlPresenter
    {
        private IHeadingSetupControlView view;
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Gate for the tick handler. It starts false, is set on load, and is cleared on dispose.
        /// </summary>
        private bool TimerEnabled = false;
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
       
        public HeadingSetupControlPresenter(IHeadingSetupControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
        }

        /// <summary>
        /// Builds columns, then rows, then binds, and only then starts the timer. No immediate tick
        /// runs, so the first refresh comes 2 s after load.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            this.AddColumnsToPropertyControl();
            this.AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();
            
            timer1.Enabled = true;
            TimerEnabled = true;
            timer1.Interval = 2000;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Clears the flag, then stops, unhooks and disposes the timer.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                // Re-reads every bound cell, so the Current column follows OriginalVectorConfig if
                // it changes while the screen is open.
                view.propertiesControlView1_UpdateRows();
            }
        }

        /// <summary>
        /// Columns: parameter label, current value, new value, and a spacer.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();

            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, System.Windows.Forms.HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("ChangeColumn", "Change", -2, System.Windows.Forms.HorizontalAlignment.Right);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, System.Windows.Forms.HorizontalAlignment.Center);
        }

        /// <summary>
        /// Each row shows one property from OriginalVectorConfig as read-only, then the same
        /// property from DataVectorConfig as editable. The editable cell is a Yes/No or Pitch/Roll
        /// combo box, or a free text box for the tau, bias and MSEP values. Edits land in the bound
        /// DataVectorConfig property, and the original stays as the reference.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();

            CustomRow row0 = new CustomRow("GyroAiding");
            row0.Items.Add("Gyro Aiding");
            row0.Items.Add(db.OriginalVectorConfig, "GyroAid", EditMode.ReadOnly, true);
            row0.Items.Add(db.DataVectorConfig, "GyroAid", EditMode.ComboBoxEdit, new string[] { "Yes", "No" }, true, true);

            CustomRow row1 = new CustomRow("NegativeTilt");
            row1.Items.Add("Negative Tilt");
            row1.Items.Add(db.OriginalVectorConfig, "NegativeTilt", EditMode.ReadOnly, true);
            row1.Items.Add(db.DataVectorConfig, "NegativeTilt", EditMode.ComboBoxEdit, new string[] { "Yes", "No" }, true, true);

            CustomRow row2 = new CustomRow("TiltAiding");
            row2.Items.Add("Tilt Aiding");
            row2.Items.Add(db.OriginalVectorConfig, "TiltAid", EditMode.ReadOnly, true);
            row2.Items.Add(db.DataVectorConfig, "TiltAid", EditMode.ComboBoxEdit, new string[] { "Yes", "No" }, true, true);

            CustomRow row3 = new CustomRow("FlipBoard");
            row3.Items.Add("Flip Board");
            row3.Items.Add(db.OriginalVectorConfig, "FlipBoard", EditMode.ReadOnly, true);
            row3.Items.Add(db.DataVectorConfig, "FlipBoard", EditMode.ComboBoxEdit, new string[] { "Yes", "No" }, true, true);

            CustomRow row4 = new CustomRow("LevelOperation");
            row4.Items.Add("Level Operation");
            row4.Items.Add(db.OriginalVectorConfig, "Level", EditMode.ReadOnly, true);
            row4.Items.Add(db.DataVectorConfig, "Level", EditMode.ComboBoxEdit, new string[] { "Yes", "No" }, true, true);

            CustomRow row5 = new CustomRow("PitchRoll");
            row5.Items.Add("Pitch/Roll Mode");
            row5.Items.Add(db.OriginalVectorConfig, "BindRollConfig", EditMode.ReadOnly, true);
            row5.Items.Add(db.DataVectorConfig, "BindRollConfig", EditMode.ComboBoxEdit, new string[] { "Pitch", "Roll" }, true, true);

            CustomRow row6 = new CustomRow("HeadingTau");
            row6.Items.Add("Heading Tau");
            row6.Items.Add(db.OriginalVectorConfig, "HTAU", EditMode.ReadOnly, true);
            // Text-box rows take free text, and no check on the entered value is made here.
            row6.Items.Add(db.DataVectorConfig, "HTAU", EditMode.TextBox, true);

            CustomRow row7 = new CustomRow("HeadingRateTau");
            row7.Items.Add("Heading Rate Tau");
            row7.Items.Add(db.OriginalVectorConfig, "HRTAU", EditMode.ReadOnly, true);
            row7.Items.Add(db.DataVectorConfig, "HRTAU", EditMode.TextBox, true);

            CustomRow row8 = new CustomRow("COGTau");
            row8.Items.Add("COG Tau");
            row8.Items.Add(db.OriginalVectorConfig, "COGTAU", EditMode.ReadOnly, true);
            row8.Items.Add(db.DataVectorConfig, "COGTAU", EditMode.TextBox, true);

            CustomRow row9 = new CustomRow("SpeedTau");
            row9.Items.Add("Speed Tau");
            row9.Items.Add(db.OriginalVectorConfig, "SPDTAU", EditMode.ReadOnly, true);
            row9.Items.Add(db.DataVectorConfig, "SPDTAU", EditMode.TextBox, true);

            CustomRow row10 = new CustomRow("HeadingBias");
            row10.Items.Add("Heading Bias");
            row10.Items.Add(db.OriginalVectorConfig, "HBias", EditMode.ReadOnly, true);
            row10.Items.Add(db.DataVectorConfig, "HBias", EditMode.TextBox, true);

            CustomRow row11 = new CustomRow("PitchBias");
            row11.Items.Add("Pitch Bias");
            row11.Items.Add(db.OriginalVectorConfig, "PBias", EditMode.ReadOnly, true);
            row11.Items.Add(db.DataVectorConfig, "PBias", EditMode.TextBox, true);

            CustomRow row12 = new CustomRow("MSEP");
            row12.Items.Add("MSEP");
            row12.Items.Add(db.OriginalVectorConfig, "MSEP", EditMode.ReadOnly, true);
            row12.Items.Add(db.DataVectorConfig, "MSEP", EditMode.TextBox, true);

            CustomRow row13 = new CustomRow("CSEP");
            // CSEP has a single value cell, read-only and bound to DataVectorConfig, so it has no
            // Change entry and cannot be edited on this screen.
            row13.Items.Add("CSEP");
            row13.Items.Add(db.DataVectorConfig, "CSEP", EditMode.ReadOnly, true);

			
            CustomRow row14 = new CustomRow("MoveBase");
            row14.Items.Add("Moving Base");
            row14.Items.Add(db.OriginalVectorConfig, "MoveBase", EditMode.ReadOnly, true);
            row14.Items.Add(db.DataVectorConfig, "MoveBase", EditMode.ComboBoxEdit, new string[] { "Yes", "No" }, true, true);


            view.propertiesControlView1_Rows.Add(row0);
            view.propertiesControlView1_Rows.Add(row1);
            view.propertiesControlView1_Rows.Add(row2);
            view.propertiesControlView1_Rows.Add(row3);
            view.propertiesControlView1_Rows.Add(row4);
            // The Pitch/Roll row is omitted for CAN receivers.
            if (!db.bIsCANreceiver)
            view.propertiesControlView1_Rows.Add(row5);
            view.propertiesControlView1_Rows.Add(row6);
            view.propertiesControlView1_Rows.Add(row7);
            view.propertiesControlView1_Rows.Add(row8);
            view.propertiesControlView1_Rows.Add(row9);
            view.propertiesControlView1_Rows.Add(row10);
            view.propertiesControlView1_Rows.Add(row11);
            view.propertiesControlView1_Rows.Add(row12);
            view.propertiesControlView1_Rows.Add(row13);

            // Moving Base is shown only when the receiver is both dual frequency and a vector
            // unit.
            if (db.isDualFrequency && db.IsVector)
                view.propertiesControlView1_Rows.Add(row14);
        }

    }
}
