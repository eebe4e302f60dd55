/*
 * Holds two nearly identical port-setup screens and the logic behind the save dialog. Each setup
 * screen is split in two: a layout base class builds a title bar with a close button, an "All Off"
 * button and a property list, and a view subclass re-raises clicks and disposal through its own
 * events and creates a presenter when it is built. The save presenter listens to the dialog's
 * buttons and to the shared GPSDatabase status-string event. Each button path disables the
 * buttons, runs receiver commands through the view's serial connection in a fixed order, then sets
 * the view's result. Every path that ends the dialog detaches the database handler, because the
 * database is a shared instance.
 */
using System;
using System.Windows.Forms;
using CommonCode;


namespace PM3
{
    #region --- SetupPortUControl ---
    /// <summary>
    /// Layout base for the Port U screen, 240 by 250 pixels. It has a 20-pixel title bar, the "All
    /// Off" button at y 20 and 18 high, and the property list from y 40 to the bottom. The controls
    /// are protected so the view subclass can wire their events without exposing them.
    /// </summary>
    public class SetupPortUControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected CustomControls.PropertiesControlView propertiesControlView1;
        protected System.Windows.Forms.Button buttonAllOff;

        /// <summary>
        /// Disposes the components container only on explicit disposal and only when it exists,
        /// then lets the base release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds every child control inside SuspendLayout/ResumeLayout, so the layout is
        /// calculated once rather than after each property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.buttonAllOff = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 20);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.Text = "Setup - Port U";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(220, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(18, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.propertiesControlView1.button1_Text = "Browse";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.label1_Text = "Title";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.propertiesControlView1.Location = new System.Drawing.Point(0, 40);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(240, 210);
            this.propertiesControlView1.TabIndex = 1;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // buttonAllOff
            // 
            this.buttonAllOff.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonAllOff.Location = new System.Drawing.Point(0, 20);
            this.buttonAllOff.Name = "buttonAllOff";
            this.buttonAllOff.Size = new System.Drawing.Size(69, 18);
            this.buttonAllOff.TabIndex = 4;
            this.buttonAllOff.Text = "All Off";
            // 
            // SetupPortUControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.buttonAllOff);
            this.Controls.Add(this.propertiesControlView1);
            this.Controls.Add(this.panel1);
            this.Name = "SetupPortUControl";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region --- Constructor ---

        public SetupPortUControl()
        {
            InitializeComponent();
        }

        #endregion




    }

    #region --- SetupPortUControlView ---
    /// <summary>
    /// Passive view for the Port U screen, built for a presenter. The presenter never touches the
    /// controls directly; it only subscribes to the events here and calls the pass-through members,
    /// which reach propertiesControlView1 and labelTitle.
    /// </summary>
    public class SetupPortUControlView : SetupPortUControl, ISetupPortUControlView
    {
        #region--- Internal Event variables ---
        /// <summary>
        /// Private backing delegates for the public events below; the handlers check them for null
        /// before calling, because an event with no subscribers is null.
        /// </summary>
        event System.EventHandler _ControlLoaded;
        event System.EventHandler _buttonCloseClick;
        event System.EventHandler _ControlDisposed;
        event System.EventHandler _buttonAllOffClick;
        #endregion

        #region --- Event Methods ---

        /// <summary>
        /// Uses explicit add and remove so callers can only subscribe or unsubscribe; only this
        /// class can raise the event, through the private field.
        /// </summary>
        public event System.EventHandler ControlLoaded
        {
            add
            {
                _ControlLoaded += value;
            }
            remove
            {
                _ControlLoaded -= value;
            }
        }

        public event System.EventHandler buttonCloseClick
        {
            add
            {
                _buttonCloseClick += value;
            }
            remove
            {
                _buttonCloseClick -= value;
            }
        }

        public event System.EventHandler ControlDisposed
        {
            add
            {
                _ControlDisposed += value;
            }
            remove
            {
                _ControlDisposed -= value;
            }
        }

        public event System.EventHandler buttonAllOffClick
        {
            add
            {
                _buttonAllOffClick += value;
            }
            remove
            {
                _buttonAllOffClick -= value;
            }
        }
        #endregion



        #region --- Constructor ---

        /// <summary>
        /// Builds the view, then hands it to a new presenter before wiring the control events and
        /// raising ControlLoaded. The presenter is not kept in a field here.
        /// </summary>
        public SetupPortUControlView()
            : base()
        {
            ISetupPortUControlView thisView = this;
            SetupPortUControlPresenter presenter = new SetupPortUControlPresenter(thisView);

            // Disposed is re-raised as ControlDisposed, so listeners can detach when the screen
            // goes away.
            base.Disposed += new EventHandler(SetupPortUControlView_Disposed);
            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonAllOff.Click += new EventHandler(buttonAllOff_Click);

            // Raised last, after the presenter has been constructed, so any handler the presenter
            // added during its own construction receives it; subscribers added after the
            // constructor returns never see it.
            if (_ControlLoaded != null) _ControlLoaded(this, new EventArgs());
        }

        

        #endregion
        #region--- Event Handlers ---
        /// <summary>
        /// Re-raises the click with the original button as sender, not this view.
        /// </summary>
        void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (_buttonAllOffClick != null) _buttonAllOffClick(sender, e);
        }



        void SetupPortUControlView_Disposed(object sender, EventArgs e)
        {
            if (_ControlDisposed != null) _ControlDisposed(sender, e);
        }
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (_buttonCloseClick != null) _buttonCloseClick(sender, e);
        }



        #endregion
        #region --- Public Methods ---

        /// <summary>
        /// Both methods just delegate to the property list; which one a caller needs after changing
        /// Rows or Columns depends on PropertiesControlView.
        /// </summary>
        public void propertiesControlView1_UpdateRows()
        {
            propertiesControlView1.UpdateRows();
        }

        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();

        }
        #endregion

        #region --- Public Properties ---

        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return propertiesControlView1.Rows; }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return propertiesControlView1.Columns; }
        }

        public string labelTitle_Text
        {
            get { return labelTitle.Text; }
            set
            {
                // Skips the assignment when the text is unchanged, so a repeated set does not
                // reassign the label's Text.
                if (labelTitle.Text != value)
                {
                    labelTitle.Text = value;
                }
            }
        }


        #endregion


    }
    #endregion
    #endregion

    #region --- SetupPortBT2Control ---
    /// <summary>
    /// Layout base for the Port BT2 screen. It matches SetupPortUControl control for control; only
    /// the title text and the class name differ, so a layout change must be made in both.
    /// </summary>
    public class SetupPortBT2Control : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected CustomControls.PropertiesControlView propertiesControlView1;
        protected System.Windows.Forms.Button buttonAllOff;

        #region --- Constructor ---

        public SetupPortBT2Control()
        {
            InitializeComponent();
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.buttonAllOff = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 20);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.Text = "Setup - Port BT2";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(220, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(18, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.propertiesControlView1.button1_Text = "Browse";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.label1_Text = "Title";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.propertiesControlView1.Location = new System.Drawing.Point(0, 40);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(240, 210);
            this.propertiesControlView1.TabIndex = 1;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // buttonAllOff
            // 
            this.buttonAllOff.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonAllOff.Location = new System.Drawing.Point(0, 20);
            this.buttonAllOff.Name = "buttonAllOff";
            this.buttonAllOff.Size = new System.Drawing.Size(69, 18);
            this.buttonAllOff.TabIndex = 4;
            this.buttonAllOff.Text = "All Off";
            // 
            // SetupPortBT2Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.buttonAllOff);
            this.Controls.Add(this.propertiesControlView1);
            this.Controls.Add(this.panel1);
            this.Name = "SetupPortBT2Control";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion




    }

    #region --- SetupPortBT2ControlView ---
    /// <summary>
    /// Passive view for the BT2 screen, with the same event forwarding and pass-through members as
    /// SetupPortUControlView, bound to ISetupPortBT2ControlView.
    /// </summary>
    public class SetupPortBT2ControlView : SetupPortBT2Control, ISetupPortBT2ControlView
    {
        #region--- Internal Event variables ---
        event System.EventHandler _ControlLoaded;
        event System.EventHandler _ControlDisposed;
        event System.EventHandler _buttonCloseClick;
        event System.EventHandler _buttonAllOffClick;
        #endregion

        #region --- Event Methods ---

        public event System.EventHandler ControlLoaded
        {
            add
            {
                _ControlLoaded += value;
            }
            remove
            {
                _ControlLoaded -= value;
            }
        }

        public event System.EventHandler ControlDisposed
        {
            add
            {
                _ControlDisposed += value;
            }
            remove
            {
                _ControlDisposed -= value;
            }
        }

        public event System.EventHandler buttonCloseClick
        {
            add
            {
                _buttonCloseClick += value;
            }
            remove
            {
                _buttonCloseClick -= value;
            }
        }

        public event System.EventHandler buttonAllOffClick
        {
            add
            {
                _buttonAllOffClick += value;
            }
            remove
            {
                _buttonAllOffClick -= value;
            }
        }
        #endregion



        #region --- Constructor ---
        
        /// <summary>
        /// Same sequence as the Port U view. Only the order of event wiring differs, which changes
        /// nothing, because none of these events can fire during the constructor.
        /// </summary>
        public SetupPortBT2ControlView() 
            : base()
        {
            ISetupPortBT2ControlView thisView = this;
            SetupPortBT2ControlPresenter presenter = new SetupPortBT2ControlPresenter(thisView);

            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonAllOff.Click += new EventHandler(buttonAllOff_Click);
            base.Disposed += new EventHandler(SetupPortBT2ControlView_Disposed);

            
            
            
            // As in the Port U view, only handlers added while the presenter was being built can
            // receive this call.
            if (_ControlLoaded != null) _ControlLoaded(this, new EventArgs());
        }


        #endregion
        #region --- Event Handlers ---
        void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (_buttonAllOffClick != null) _buttonAllOffClick(sender, e);
        }



        void SetupPortBT2ControlView_Disposed(object sender, EventArgs e)
        {
            if (_ControlDisposed != null) _ControlDisposed(sender, e);
        }
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (_buttonCloseClick != null) _buttonCloseClick(sender, e);
        }

        #endregion
        #region --- Public Methods ---

        public void propertiesControlView1_UpdateRows()
        {
            propertiesControlView1.UpdateRows();
        }

        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();
            
        }
        #endregion

        #region --- Public Properties ---

        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return propertiesControlView1.Rows; }
        }

        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return propertiesControlView1.Columns; }
        }

        public string labelTitle_Text
        {
            get { return labelTitle.Text; }
            set
            {
                if (labelTitle.Text != value)
                {
                    labelTitle.Text = value;
                }
            }
        }


        #endregion


    }
    #endregion
    #endregion

    #region --- SaveSettingsControlPresenter ---

    /// <summary>
    /// Drives the save dialog. It decides, per button, which receiver commands run and whether the
    /// serial stream is closed, and it reports the outcome through FormDialogResult. DialogResult
    /// is always Cancel.
    /// </summary>
    public class SaveSettingsControlPresenter
    {
        ISaveSettingsControlView view;
        /// <summary>
        /// Shared database instance; it carries the logging flag, the runningInFullPocketMax mode
        /// and the status string shown while work runs.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;

        public SaveSettingsControlPresenter(ISaveSettingsControlView View)
        {
            
            view = View;
            view.buttonCloseClick += new EventHandler(view_buttonCloseClick);
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.buttonDisconnectClick += new EventHandler(view_buttonDisconnectClick);
            view.buttonSaveClick += new EventHandler(view_buttonSaveClick);
            view.buttonSaveDisconnectClick += new EventHandler(view_buttonSaveDisconnectClick);
            view.buttonSaveProfileClick += new EventHandler(view_buttonSaveProfileClick);
            view.buttonSwapAppsClick += new EventHandler(view_buttonSwapAppsClick);
            // This subscription is on a shared object, so every path that ends the dialog removes
            // it; otherwise later status changes would still reach this presenter and its view.
            db.SaveStatusStringChanged += new EventHandler(db_SaveStatusStringChanged);
            
            
        }


        #region --- Private Methods ---
        /// <summary>
        /// Swaps receiver applications and disconnects. It does not save receiver settings first,
        /// unlike the save paths.
        /// </summary>
        void view_buttonSwapAppsClick(object sender, EventArgs e)
        {
            DisableButtons();
            view.panelStatus_Visible = true;
            // Forces a repaint so the disabled buttons and status panel show before the blocking
            // serial calls that follow on this thread.
            view.Refresh();
            // Logging is stopped both in the flag and on the receiver before the swap, so the
            // connection is not left reporting logging messages.
            if (db.LoggingData)
            {
                db.LoggingData = false;
                view.SerialConnection.Configurator.TurnOffLoggingMessages();
            }
            view.SerialConnection.Configurator.SwapRxApplications();
            // Closed only after the last Configurator call, since every call goes through this
            // connection.
            view.SerialConnection.Stream.Close();
            // Disconnect tells the caller the link is gone; the plain Close result is used only by
            // the Save and close paths, which keep the stream open.
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Removing with a new delegate works because delegate equality compares target and
            // method, so this matches the one added in the constructor.
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        /// <summary>
        /// DisableButtons and EnableButtons must cover the same six buttons; each path disables
        /// them while serial work runs.
        /// </summary>
        private void DisableButtons()
        {
            view.buttonSave_Enabled = false;
            view.buttonSaveDisconnect_Enabled = false;
            view.buttonSaveProfile_Enabled = false;
            view.buttonDisconnect_Enabled = false;
            view.buttonCancel_Enabled = false;
            view.buttonSwapApps_Enabled = false;
        }

        private void EnableButtons()
        {
            view.buttonSave_Enabled = true;
            view.buttonSaveDisconnect_Enabled = true;
            view.buttonSaveProfile_Enabled = true;
            view.buttonDisconnect_Enabled = true;
            view.buttonCancel_Enabled = true;
            view.buttonSwapApps_Enabled = true;
        }


        /// <summary>
        /// Saves settings to the receiver and writes the configuration to a user-chosen file, then
        /// disconnects. If the file dialog is cancelled, nothing is sent and the dialog stays open
        /// with its buttons re-enabled.
        /// </summary>
        void view_buttonSaveProfileClick(object sender, EventArgs e)
        {
            // Setting this raises SaveStatusStringChanged, which makes the status panel visible
            // and shows the text.
            db.SaveStatusString = "Save Profile to File...";
            view.panelStatus_Visible = true;
            DisableButtons();
            view.Refresh();

            CustomControls.SaveFileDialogCEView saveFileDialog1 = new CustomControls.SaveFileDialogCEView();

            saveFileDialog1.Filter = "All files (*.*)|*.*";
            // The file dialog starts in the directory of the running assembly, taken from its
            // CodeBase path.
            saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (db.LoggingData)
                {
                    db.LoggingData = false;
                    view.SerialConnection.Configurator.TurnOffLoggingMessages();
                }

                // In full PocketMax mode the required messages are turned off before the
                // configuration is written out; the other save paths use the same order.
                if (db.runningInFullPocketMax)
                {
                    view.SerialConnection.Configurator.TurnOffRequiredMessages();
                }
                view.SerialConnection.Configurator.WriteOutReceiverConfig();
                view.SerialConnection.Configurator.SaveReceiverSettings();
                // The file is written only after the receiver config is written out and the
                // settings are saved, and before the stream is closed.
                db.WriteOutConfigToFile(saveFileDialog1.FileName);
                view.SerialConnection.Stream.Close();
                view.FormDialogResult = FormDialogResult.Disconnect;
                view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                // After OK, the reset lines below still run. Because the handler is already
                // removed, clearing the string no longer reaches the panel.
                db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
            }

            // On cancel the handler is still attached, so this empty string makes the panel
            // visible with a blank label. The next line must therefore come after it to hide the
            // panel again.
            db.SaveStatusString = "";
            view.panelStatus_Visible = false;
            EnableButtons();
            view.Refresh();
        }

        /// <summary>
        /// Runs for every status change while the dialog is open. It always re-shows the panel, so
        /// hiding the panel must follow any change to the string.
        /// </summary>
        void db_SaveStatusStringChanged(object sender, EventArgs e)
        {
            view.panelStatus_Visible = true;
            view.labelStatus_Text = db.SaveStatusString;
        }

        /// <summary>
        /// Same receiver sequence as the OK branch of the profile save, without the file: stop
        /// logging, turn off required messages in full PocketMax mode, write the config, save, then
        /// close the stream.
        /// </summary>
        void view_buttonSaveDisconnectClick(object sender, EventArgs e)
        {
            DisableButtons();
            view.panelStatus_Visible = true;
            view.Refresh();
            
            if (db.LoggingData)
            {
                db.LoggingData = false;
                view.SerialConnection.Configurator.TurnOffLoggingMessages();
            }

            if (db.runningInFullPocketMax)
            {
                view.SerialConnection.Configurator.TurnOffRequiredMessages();
            }
            view.SerialConnection.Configurator.WriteOutReceiverConfig();
            view.SerialConnection.Configurator.SaveReceiverSettings();
            view.SerialConnection.Stream.Close();
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
            
        }

        /// <summary>
        /// Saves to the receiver but keeps the connection open, re-queries the settings and resets
        /// the controls, then reports Close rather than Disconnect.
        /// </summary>
        void view_buttonSaveClick(object sender, EventArgs e)
        {
            // Refuses to run while logging, and returns before any button is disabled or any
            // command is sent, so the dialog stays usable.
            if (db.LoggingData)
            {
                MessageBox.Show("Stop logging before saving new settings.");
                return;
            }

            DisableButtons();
            view.panelStatus_Visible = true;
            view.Refresh();

            if (db.runningInFullPocketMax)
            {
                view.SerialConnection.Configurator.TurnOffRequiredMessages();
            }
            view.SerialConnection.Configurator.WriteOutReceiverConfig();
            view.SerialConnection.Configurator.SaveReceiverSettings();
            // Settings are re-queried after saving, and the controls are reset from them before
            // the dialog reports Close.
            view.SerialConnection.Configurator.ReQueryReceiverSettings();
            view.OnResetControls();
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
            
        }

        /// <summary>
        /// Disconnects without saving. Nothing is written to the receiver except, in full PocketMax
        /// mode, the restore of its configuration.
        /// </summary>
        void view_buttonDisconnectClick(object sender, EventArgs e)
        {
            DisableButtons();
            view.panelStatus_Visible = true;
            view.Refresh();
            
            if (db.LoggingData)
            {
                db.LoggingData = false;
                view.SerialConnection.Configurator.TurnOffLoggingMessages();
            }

            
            // The required messages are turned off before the configuration is restored; outside
            // full PocketMax mode neither call is made.
            if (db.runningInFullPocketMax)
            {
                view.SerialConnection.Configurator.TurnOffRequiredMessages();
                view.SerialConnection.Configurator.RestoreReceiverConfig();
            }
            
            
            view.SerialConnection.Stream.Close();
            view.FormDialogResult = FormDialogResult.Disconnect;
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
            
        }

        /// <summary>
        /// Closes without any receiver command, keeping the connection open; it only sets the
        /// result and detaches the database handler.
        /// </summary>
        void view_buttonCloseClick(object sender, EventArgs e)
        {
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            db.SaveStatusStringChanged -= new EventHandler(db_SaveStatusStringChanged);
        }

        /// <summary>
        /// Resets the dialog to its idle state, with the status panel hidden and all buttons
        /// enabled.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            view.panelStatus_Visible = false;
            EnableButtons();
        }
        #endregion
    }
    #endregion
}
