/*
 * Presents a receiver-configuration panel in a passive-view arrangement. The constructor hands
 * itself to a ReceiverConfigControlPresenter through IReceiverConfigControlView. It then fills
 * seventeen signal checkboxes from the shared GPSDatabase singleton's DataRxConfig.SignalGetList,
 * and disables BeiDou or Galileo entries when the matching OFF mode is "YES". Clicks, check-state
 * changes and disposal are re-raised as interface events with the original sender, and wrapper
 * properties expose the controls' text, enabled, visible and checked states. The public
 * UpdateSignalCheckBoxState and ChangeSignalCheckBoxState copy include flags between the
 * checkboxes and SignalGetList in opposite directions, pairing them by label text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonCode;

namespace PM3
{
    // Presenter for Control
    public interface IReceiverConfigControlView
    {
        event EventHandler buttonCloseClick;
        /// <summary>
        /// ControlLoaded is raised at the very end of the constructor, after the presenter is
        /// created, so only handlers attached while the constructor runs can ever receive it.
        /// </summary>
        event EventHandler ControlLoaded;
        event EventHandler ControlDisposed;
        //
        // World Servo properties
        CustomControls.CustomRowCollection propertiesControlView1_Rows { get; }
        /// <summary>
        /// The grid's own row and column collections are exposed directly, and UpdateRows and Bind
        /// are forwarded to the grid unchanged.
        /// </summary>
        CustomControls.CustomColumnCollection propertiesControlView1_Columns { get; }
        void propertiesControlView1_UpdateRows();
        void propertiesControlView1_Bind();

        string labelTitle_Text { get; set; }
        bool buttonFactoryReset_Enabled { get; set; }
        bool buttonResetAlmanac_Enabled { get; set; }
        bool propertiesControlView1_Enabled { get; set; }
        /// <summary>
        /// In the view, panelResetStatus_Visible also shows or hides two labels and repaints at
        /// once, while the two "Includes" flags toggle panels named panelSIX and panelMFA.
        /// </summary>
        bool panelResetStatus_Visible { get; set; }
        bool groupBoxSignalIncludes_Visible { get; set; }
        bool groupBoxDiffIncludes_Visible { get; set; }
        //
        event EventHandler buttonFactoryResetClick;
        event EventHandler buttonResetAlmanacClick;
        /// <summary>
        /// There is one event per differential-source checkbox, plus checkBoxSignalStateChanged,
        /// which is shared by all seventeen signal checkboxes, so a handler must inspect the sender
        /// to know which box changed.
        /// </summary>
        event EventHandler checkBoxROXCheckStateChanged;
        event EventHandler checkBoxCMRCheckStateChanged;
        event EventHandler checkBoxSBASCheckStateChanged;
        event EventHandler checkBoxDFXCheckStateChanged;
        event EventHandler checkBoxRTCM2CheckStateChanged;
        event EventHandler checkBoxRTCM23CheckStateChanged;
        event EventHandler checkBoxRTCM3CheckStateChanged;
        event EventHandler checkBoxLBANDCheckStateChanged;
        event EventHandler checkBoxATLASCheckStateChanged;
        event EventHandler checkBoxBEIDOUCheckStateChanged;
        event EventHandler checkBoxEDIFCheckStateChanged;
        event EventHandler checkBoxSignalStateChanged;
        /// <summary>
        /// Setting one of these to a different value makes the checkbox raise CheckStateChanged,
        /// which the view re-raises as the matching event above.
        /// </summary>
        bool checkBoxCMR_Checked { get; set; }
        bool checkBoxDFX_Checked { get; set; }
        bool checkBoxEDIF_Checked { get; set; }
        bool checkBoxBEIDOU_Checked { get; set; }
        bool checkBoxLBAND_Checked { get; set; }
        bool checkBoxATLAS_Checked { get; set; }
        bool checkBoxRox_Checked { get; set; }
        bool checkBoxRTCM2_Checked { get; set; }
        bool checkBoxRTCM23_Checked { get; set; }
        bool checkBoxRTCM3_Checked { get; set; }
        bool checkBoxSBAS_Checked { get; set; }
    }

    /// <summary>
    /// The class is not partial, so checkBoxSignal_1 to checkBoxSignal_17, the buttons, the panels
    /// and propertiesControlView1 are all inherited from the ReceiverConfigControl base.
    /// </summary>
    public class ReceiverConfigControlView : ReceiverConfigControl, IReceiverConfigControlView
    {
        // Private props
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;

        /// <summary>
        /// These are the ordered signal checkboxes. After construction, index i holds
        /// checkBoxSignal_(i+1), and the constructor pairs index i with SignalGetList[i].
        /// </summary>
        public List<CheckBox> CheckBoxList = new List<CheckBox>();
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler ControlLoaded;
        public event System.EventHandler ControlDisposed;
        public event System.EventHandler buttonFactoryResetClick;
        public event System.EventHandler buttonResetAlmanacClick;
        public event System.EventHandler checkBoxROXCheckStateChanged;
        public event System.EventHandler checkBoxCMRCheckStateChanged;
        public event System.EventHandler checkBoxSBASCheckStateChanged;
        public event System.EventHandler checkBoxDFXCheckStateChanged;
        public event System.EventHandler checkBoxRTCM2CheckStateChanged;
        public event System.EventHandler checkBoxRTCM23CheckStateChanged;
        public event System.EventHandler checkBoxRTCM3CheckStateChanged;
        public event System.EventHandler checkBoxLBANDCheckStateChanged;
        public event System.EventHandler checkBoxATLASCheckStateChanged;
        public event System.EventHandler checkBoxBEIDOUCheckStateChanged;
        public event System.EventHandler checkBoxEDIFCheckStateChanged;
        public event System.EventHandler checkBoxSignalStateChanged;

        // This is the serial port that this control will talk to
        private SerialConnection _myConnection;
        /// <summary>
        /// Exposes the connection given to the constructor; nothing else in this class reads it.
        /// </summary>
        public SerialConnection SerialConnection { get { return _myConnection; } }

        /// <summary>
        /// inConnection is stored as given, with no null check.
        /// </summary>
        public ReceiverConfigControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            ReceiverConfigControlPresenter presenter;

            IReceiverConfigControlView view = this;
            // The presenter is created before any handler is attached or any checkbox is filled,
            // so anything it subscribes in its own constructor sees the Checked changes made below
            // and the final ControlLoaded.
            presenter = new ReceiverConfigControlPresenter(view);

            // Notify the host that this control has been disposed
            this.Disposed += new System.EventHandler(ReceiverConfigControlView_Disposed);

            CheckBoxList.Clear();
            // Signal handlers are attached before the Checked values are set below, so any box
            // whose state changes there raises checkBoxSignalStateChanged during construction. The
            // differential checkboxes are wired only later.
            this.checkBoxSignal_1.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_2.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_3.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_4.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_5.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_6.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_7.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_8.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_9.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_10.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_11.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_12.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_13.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_14.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_15.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_16.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);
            this.checkBoxSignal_17.CheckStateChanged += new System.EventHandler(this.checkBoxSignal_CheckStateChanged);

            CheckBoxList.Add(this.checkBoxSignal_1);
            CheckBoxList.Add(this.checkBoxSignal_2);
            CheckBoxList.Add(this.checkBoxSignal_3);
            CheckBoxList.Add(this.checkBoxSignal_4);
            CheckBoxList.Add(this.checkBoxSignal_5);
            CheckBoxList.Add(this.checkBoxSignal_6);
            CheckBoxList.Add(this.checkBoxSignal_7);
            CheckBoxList.Add(this.checkBoxSignal_8);
            CheckBoxList.Add(this.checkBoxSignal_9);
            CheckBoxList.Add(this.checkBoxSignal_10);
            CheckBoxList.Add(this.checkBoxSignal_11);
            CheckBoxList.Add(this.checkBoxSignal_12);
            CheckBoxList.Add(this.checkBoxSignal_13);
            CheckBoxList.Add(this.checkBoxSignal_14);
            CheckBoxList.Add(this.checkBoxSignal_15);
            CheckBoxList.Add(this.checkBoxSignal_16);
            CheckBoxList.Add(this.checkBoxSignal_17);

            // At most 17 boxes are filled. With more signals than boxes, only the first 17 are
            // shown and the rest have no box. Otherwise every signal gets a box and the leftovers
            // are hidden. Example: 12 signals fill boxes 1 to 12 and hide boxes 13 to 17, and
            // exactly 17 signals take the else branch with nothing left to hide.
            if (db.DataRxConfig.SignalGetList.Count > CheckBoxList.Count)
            {
                for (int _SIqty = 0; _SIqty < CheckBoxList.Count; _SIqty++)
                {
                    CheckBoxList[_SIqty].Text = db.DataRxConfig.SignalGetList[_SIqty].sName;
                    CheckBoxList[_SIqty].Checked = db.DataRxConfig.SignalGetList[_SIqty].bInclude;
                    CheckBoxList[_SIqty].Visible = true;
                }
            }
            else
            {
                for (int _SIqty = 0; _SIqty < db.DataRxConfig.SignalGetList.Count; _SIqty++)
                {
                    CheckBoxList[_SIqty].Text = db.DataRxConfig.SignalGetList[_SIqty].sName;
                    CheckBoxList[_SIqty].Checked = db.DataRxConfig.SignalGetList[_SIqty].bInclude;
                    CheckBoxList[_SIqty].Visible = true;
                }
                // Blanking the label matters because the enable pass below and the later lookups
                // compare by Text, and an empty label never matches the BeiDou or Galileo band
                // names.
                for (int _SIqty = db.DataRxConfig.SignalGetList.Count; _SIqty < CheckBoxList.Count; _SIqty++)
                {
                    CheckBoxList[_SIqty].Visible = false;
                    CheckBoxList[_SIqty].Text = "";
                }
            }
            // Every box is re-enabled first. Labels B1, B2 and B3 are then disabled when
            // BdsOFFMode is exactly "YES", and E5A, E5B and E1BC when GalileoOFFMode is "YES".
            // Label matching is case-insensitive via ToUpper, but the mode comparison is not, so
            // "yes" leaves all boxes enabled. Disabled boxes keep their Checked value.
            for (int _SIqty = 0; _SIqty < CheckBoxList.Count; _SIqty++)
            {
                CheckBoxList[_SIqty].Enabled = true;
                if (db.DataRxConfig.BdsOFFMode == "YES")
                {
                    if (CheckBoxList[_SIqty].Text.ToUpper() == "B1"
                    || CheckBoxList[_SIqty].Text.ToUpper() == "B2"
                    || CheckBoxList[_SIqty].Text.ToUpper() == "B3")
                    {
                        CheckBoxList[_SIqty].Enabled = false;
                    }
                }
                if (db.DataRxConfig.GalileoOFFMode == "YES")
                {
                    if (CheckBoxList[_SIqty].Text.ToUpper() == "E5A"
                    || CheckBoxList[_SIqty].Text.ToUpper() == "E5B"
                    || CheckBoxList[_SIqty].Text.ToUpper() == "E1BC")
                    {
                        CheckBoxList[_SIqty].Enabled = false;
                    }
                }
            }

            // Buttons and differential checkboxes are wired last, and their handlers only forward
            // to the interface events.
            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonFactoryReset.Click += new EventHandler(buttonFactoryReset_Click);
            buttonResetAlmanac.Click += new EventHandler(buttonResetAlmanac_Click);

            this.checkBoxROX.CheckStateChanged += new System.EventHandler(this.checkBoxROX_CheckStateChanged);
            this.checkBoxCMR.CheckStateChanged += new System.EventHandler(this.checkBoxCMR_CheckStateChanged);
            this.checkBoxSBAS.CheckStateChanged += new System.EventHandler(this.checkBoxSBAS_CheckStateChanged);
            this.checkBoxDFX.CheckStateChanged += new System.EventHandler(this.checkBoxDFX_CheckStateChanged);
            this.checkBoxRTCM2.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM2_CheckStateChanged);
            this.checkBoxRTCM23.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM23_CheckStateChanged);
            this.checkBoxRTCM3.CheckStateChanged += new System.EventHandler(this.checkBoxRTCM3_CheckStateChanged);
            this.checkBoxLBAND.CheckStateChanged += new System.EventHandler(this.checkBoxLBAND_CheckStateChanged);
            this.checkBoxATLAS.CheckStateChanged += new System.EventHandler(this.checkBoxATLAS_CheckStateChanged);
            this.checkBoxBEIDOU.CheckStateChanged += new System.EventHandler(this.checkBoxBEIDOU_CheckStateChanged);
            this.checkBoxEDIF.CheckStateChanged += new System.EventHandler(this.checkBoxEDIF_CheckStateChanged);

            // Call events
            if (ControlLoaded != null) ControlLoaded(this, new System.EventArgs());
        }

        /// <summary>
        /// Refreshes only the L-band box from IncludeLBAND. If the value differs, the box raises
        /// CheckStateChanged, which is forwarded as checkBoxLBANDCheckStateChanged, so handlers of
        /// that event run as well.
        /// </summary>
        public void UpdateDiffCheckBoxState()
        {
            checkBoxLBAND.Checked = db.DataRxConfig.IncludeLBAND;
        }
        /// <summary>
        /// Copies include flags from SignalGetList into the boxes by exact, case-sensitive match of
        /// label to sName, taking the first match. Boxes with no match keep their state, and each
        /// box that changes raises checkBoxSignalStateChanged. Labels and visibility are not
        /// rebuilt, so signals added or renamed after construction get no box here.
        /// </summary>
        public void UpdateSignalCheckBoxState()
        {
            for (int CI = 0; CI < CheckBoxList.Count; CI++)
            {
                foreach (SIGNAL_PACK var in db.DataRxConfig.SignalGetList)
                {
                    if (CheckBoxList[CI].Text == var.sName)
                    {
                        CheckBoxList[CI].Checked = var.bInclude;
                        break;
                    }
                }
            }
            // Reapplies the same BeiDou and Galileo enable rules as the constructor, so a change
            // of OFF mode in the database takes effect on the next call.
            for (int CI = 0; CI < CheckBoxList.Count; CI++)
            {
                CheckBoxList[CI].Enabled = true;
                if (db.DataRxConfig.BdsOFFMode == "YES")
                {
                    if (CheckBoxList[CI].Text.ToUpper() == "B1"
                        || CheckBoxList[CI].Text.ToUpper() == "B2"
                        || CheckBoxList[CI].Text.ToUpper() == "B3")
                    {
                        CheckBoxList[CI].Enabled = false;
                    }
                }
                if (db.DataRxConfig.GalileoOFFMode == "YES")
                {
                    if (CheckBoxList[CI].Text.ToUpper() == "E5A"
                        || CheckBoxList[CI].Text.ToUpper() == "E5B"
                        || CheckBoxList[CI].Text.ToUpper() == "E1BC")
                    {
                        CheckBoxList[CI].Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Writes one box's state back to the database, the reverse of UpdateSignalCheckBoxState.
        /// sendname is matched against the control's Name property, not its label. That box's
        /// Checked value then goes into the first SignalGetList entry whose sName equals the label.
        /// </summary>
        public void ChangeSignalCheckBoxState(string sendname)
        {
            int temp = -1;
            for (int CI = 0; CI < CheckBoxList.Count; CI++)
            {
                if (CheckBoxList[CI].Name == sendname)
                {
                    temp = CI;
                    break;
                }
            }
            // If no box has that Name, or no entry matches its label, the database is left
            // untouched.
            if (temp >= 0)
            {
                for (int CI = 0; CI < db.DataRxConfig.SignalGetList.Count; CI++)
                {
                    if (CheckBoxList[temp].Text == db.DataRxConfig.SignalGetList[CI].sName)
                    {
                        db.DataRxConfig.SignalGetList[CI].bInclude = CheckBoxList[temp].Checked;
                        break;
                    }
                }
            }
        }
        #region checkBox 되되되되되되되되되되되되되
        //
        // checkBox
        //

        public void checkBoxROX_CheckStateChanged(object sender, EventArgs e)
        {
            // Each forwarder re-raises with the original sender and arguments, and does nothing
            // when no handler is attached.
            if (checkBoxROXCheckStateChanged != null) checkBoxROXCheckStateChanged(sender, e);
        }

        public void checkBoxCMR_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxCMRCheckStateChanged != null) checkBoxCMRCheckStateChanged(sender, e);
        }

        public void checkBoxSBAS_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxSBASCheckStateChanged != null) checkBoxSBASCheckStateChanged(sender, e);
        }

        public void checkBoxDFX_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxDFXCheckStateChanged != null) checkBoxDFXCheckStateChanged(sender, e);
        }

        public void checkBoxRTCM2_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM2CheckStateChanged != null) checkBoxRTCM2CheckStateChanged(sender, e);
        }

        public void checkBoxRTCM23_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM23CheckStateChanged != null) checkBoxRTCM23CheckStateChanged(sender, e);
        }

        public void checkBoxRTCM3_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxRTCM3CheckStateChanged != null) checkBoxRTCM3CheckStateChanged(sender, e);
        }

        public void checkBoxLBAND_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxLBANDCheckStateChanged != null) checkBoxLBANDCheckStateChanged(sender, e);
        }

        public void checkBoxATLAS_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxATLASCheckStateChanged != null) checkBoxATLASCheckStateChanged(sender, e);
        }

        public void checkBoxBEIDOU_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxBEIDOUCheckStateChanged != null) checkBoxBEIDOUCheckStateChanged(sender, e);
        }

        public void checkBoxEDIF_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxEDIFCheckStateChanged != null) checkBoxEDIFCheckStateChanged(sender, e);
        }

        /// <summary>
        /// All seventeen signal boxes share this handler. The sender identifies the box that
        /// changed, and its Name is the key ChangeSignalCheckBoxState looks up.
        /// </summary>
        public void checkBoxSignal_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxSignalStateChanged != null) checkBoxSignalStateChanged(sender, e);
        }

        #endregion

        private void buttonFactoryReset_Click(object sender, EventArgs e)
        {
            if (buttonFactoryResetClick != null) buttonFactoryResetClick(sender, e);
        }

        private void buttonResetAlmanac_Click(object sender, EventArgs e)
        {
            if (buttonResetAlmanacClick != null) buttonResetAlmanacClick(sender, e);
        }

        /// <summary>
        /// Forwards disposal as ControlDisposed, with the disposed control as sender.
        /// </summary>
        private void ReceiverConfigControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null) ControlDisposed(sender, e);
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null) buttonCloseClick(sender, e);
        }


        #region World Servo properties properties 되되되되되되되되되되되되되
        //
        // world Servo properties
        //
        public void propertiesControlView1_UpdateRows()
        {
            // These pass-throughs give the embedded properties grid to callers that only know the
            // interface.
            propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();
        }
        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get
            {
                return propertiesControlView1.Rows;
            }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get
            {
                return propertiesControlView1.Columns;
            }
        }

        public string labelTitle_Text
        {
            get
            {
                return labelTitle.Text;
            }
            set
            {
                // The text is assigned only when it differs, so setting the same title again does
                // nothing.
                if (labelTitle.Text != value)
                {
                    labelTitle.Text = value;
                }
            }
        }
        public bool buttonFactoryReset_Enabled
        {
            get
            {
                return buttonFactoryReset.Enabled;
            }
            set
            {
                this.buttonFactoryReset.Enabled = value;
            }
        }
        public bool buttonResetAlmanac_Enabled
        {
            get
            {
                return buttonResetAlmanac.Enabled;
            }
            set
            {
                this.buttonResetAlmanac.Enabled = value;
            }
        }
        public bool propertiesControlView1_Enabled
        {
            get
            {
                return this.propertiesControlView1.Enabled;
            }
            set
            {
                this.propertiesControlView1.Enabled = value;
            }
        }
        /// <summary>
        /// The setter shows or hides the status panel together with label1 and label2, but the
        /// getter reports the panel alone.
        /// </summary>
        public bool panelResetStatus_Visible
        {
            get
            {
                return panelResetStatus.Visible;
            }
            set
            {
                this.panelResetStatus.Visible = value;
                this.label1.Visible = value;
                this.label2.Visible = value;
                // Update forces an immediate repaint of each control, so the change is visible
                // even if the UI thread goes on with blocking work before returning to the message
                // loop.
                panelResetStatus.Update();
                label1.Update();
                label2.Update();
            }
        }
        /// <summary>
        /// Although it is named for a group box, this property toggles panelSIX, and
        /// groupBoxDiffIncludes_Visible below toggles panelMFA.
        /// </summary>
        public bool groupBoxSignalIncludes_Visible
        {
            get
            {
                return panelSIX.Visible;
            }
            set
            {
                this.panelSIX.Visible = value;
            }
        }
        public bool groupBoxDiffIncludes_Visible
        {
            get
            {
                return panelMFA.Visible;
            }
            set
            {
                this.panelMFA.Visible = value;
            }
        }

        /// <summary>
        /// These are direct wrappers over the checkboxes. Writing a different value raises
        /// CheckStateChanged, which is forwarded as the matching interface event, so a write
        /// through them also reaches handlers of that event.
        /// </summary>
        public bool checkBoxCMR_Checked
        {
            get
            {
                return checkBoxCMR.Checked;
            }
            set
            {
                checkBoxCMR.Checked = value;
            }
        }
        public bool checkBoxDFX_Checked
        {
            get
            {
                return checkBoxDFX.Checked;
            }
            set
            {
                checkBoxDFX.Checked = value;
            }
        }
        public bool checkBoxEDIF_Checked
        {
            get
            {
                return checkBoxEDIF.Checked;
            }
            set
            {
                checkBoxEDIF.Checked = value;
            }
        }
        public bool checkBoxBEIDOU_Checked
        {
            get
            {
                return checkBoxBEIDOU.Checked;
            }
            set
            {
                checkBoxBEIDOU.Checked = value;
            }
        }
        public bool checkBoxLBAND_Checked
        {
            get
            {
                return checkBoxLBAND.Checked;
            }
            set
            {
                checkBoxLBAND.Checked = value;
            }
        }
        public bool checkBoxATLAS_Checked
        {
            get
            {
                return checkBoxATLAS.Checked;
            }
            set
            {
                checkBoxATLAS.Checked = value;
            }
        }
        public bool checkBoxRox_Checked
        {
            get
            {
                return checkBoxROX.Checked;
            }
            set
            {
                checkBoxROX.Checked = value;
            }
        }
        public bool checkBoxRTCM2_Checked
        {
            get
            {
                return checkBoxRTCM2.Checked;
            }
            set
            {
                checkBoxRTCM2.Checked = value;
            }
        }
        public bool checkBoxRTCM23_Checked
        {
            get
            {
                return checkBoxRTCM23.Checked;
            }
            set
            {
                checkBoxRTCM23.Checked = value;
            }
        }
        public bool checkBoxRTCM3_Checked
        {
            get
            {
                return checkBoxRTCM3.Checked;
            }
            set
            {
                checkBoxRTCM3.Checked = value;
            }
        }
        public bool checkBoxSBAS_Checked
        {
            get
            {
                return checkBoxSBAS.Checked;
            }
            set
            {
                checkBoxSBAS.Checked = value;
            }
        }

        #endregion
    }
}
