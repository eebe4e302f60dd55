/*
 * Builds an S320 WinForms user control and wraps it in a view that a presenter drives through the
 * IS320UIControlView interface. The base class lays out a title bar with a close button and a
 * scrolling panel holding a properties grid, a hidden status panel, a setup button and combo, and
 * the SMS recipient, message and send controls. The derived view stores a serial connection and
 * passes itself to a new S320UIControlPresenter. It exposes control properties as accessors and
 * re-raises clicks, selection changes and disposal as its own events. Each event fires only when a
 * handler is attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CustomControls;

namespace PM3
{
	#region class "S320UIControl"
	/// <summary>
	/// Holds only the designer layout and wires no events; the fields are protected so the derived
	/// view can reach them.
	/// </summary>
	public class S320UIControl : System.Windows.Forms.UserControl
    {
        #region Private/InternalData
		/// <summary>
		/// Nothing in this class assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        protected PropertiesControlView propertiesControlView1;
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        protected Panel panelStatus;
        protected Label labelStatus;
        /// <summary>
        /// Private, unlike the other fields, so the derived view cannot reach the scrolling host
        /// panel.
        /// </summary>
        private Panel panel2;
        protected Label labelMessage;
        protected Label labelRecipient;
        protected ComboBox comboBoxRecipientSMS;
        protected ComboBox comboBoxSendSMS;
        protected Button buttonSendSMS;
        protected ComboBox comboBoxSetup;
        protected Button buttonSetup;
        #endregion

        #region Public Methods

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Only managed resources are released when disposing is true; on the finalizer path
            // they must not be touched.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Runs on every path; the base call disposes child controls and raises Disposed, which
            // the derived view relays as ControlDisposed.
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelRecipient = new System.Windows.Forms.Label();
            this.comboBoxRecipientSMS = new System.Windows.Forms.ComboBox();
            this.comboBoxSendSMS = new System.Windows.Forms.ComboBox();
            this.buttonSendSMS = new System.Windows.Forms.Button();
            this.comboBoxSetup = new System.Windows.Forms.ComboBox();
            this.buttonSetup = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 20);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(176, 14);
            this.labelTitle.Text = "S320 - User Interface";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(204, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(18, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            // 
            // panelStatus
            // 
            this.panelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelStatus.BackColor = System.Drawing.Color.White;
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Location = new System.Drawing.Point(12, 66);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(199, 64);
            this.panelStatus.Visible = false;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
            this.labelStatus.Location = new System.Drawing.Point(1, 26);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(196, 15);
            this.labelStatus.Text = "labelStatus";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelStatus.Visible = false;
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.propertiesControlView1.button1_Text = "...";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.label1_Text = "labelTitle";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.propertiesControlView1.Location = new System.Drawing.Point(0, 29);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(225, 212);
            this.propertiesControlView1.TabIndex = 2;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            //
            // panel2
            //
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.comboBoxSetup);
            this.panel2.Controls.Add(this.buttonSetup);
            this.panel2.Controls.Add(this.labelMessage);
            this.panel2.Controls.Add(this.labelRecipient);
            this.panel2.Controls.Add(this.comboBoxRecipientSMS);
            this.panel2.Controls.Add(this.comboBoxSendSMS);
            this.panel2.Controls.Add(this.buttonSendSMS);
            this.panel2.Controls.Add(this.panelStatus);
            this.panel2.Controls.Add(this.propertiesControlView1);
            this.panel2.Location = new System.Drawing.Point(0, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 349);
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelMessage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelMessage.Location = new System.Drawing.Point(10, 281);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(69, 13);
            this.labelMessage.Text = "Message:";
            // 
            // labelRecipient
            // 
            this.labelRecipient.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelRecipient.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelRecipient.Location = new System.Drawing.Point(9, 245);
            this.labelRecipient.Name = "labelRecipient";
            this.labelRecipient.Size = new System.Drawing.Size(86, 13);
            this.labelRecipient.Text = "Recipient:";
            // 
            // comboBoxRecipientSMS
            // 
            this.comboBoxRecipientSMS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.comboBoxRecipientSMS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxRecipientSMS.Location = new System.Drawing.Point(7, 259);
            this.comboBoxRecipientSMS.Name = "comboBoxRecipientSMS";
            this.comboBoxRecipientSMS.Size = new System.Drawing.Size(211, 20);
            this.comboBoxRecipientSMS.TabIndex = 14;
            // 
            // comboBoxSendSMS
            // 
            this.comboBoxSendSMS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.comboBoxSendSMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxSendSMS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxSendSMS.Location = new System.Drawing.Point(7, 296);
            this.comboBoxSendSMS.Name = "comboBoxSendSMS";
            this.comboBoxSendSMS.Size = new System.Drawing.Size(212, 20);
            this.comboBoxSendSMS.TabIndex = 12;
            // 
            // buttonSendSMS
            // 
            this.buttonSendSMS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonSendSMS.Location = new System.Drawing.Point(13, 321);
            this.buttonSendSMS.Name = "buttonSendSMS";
            this.buttonSendSMS.Size = new System.Drawing.Size(75, 23);
            this.buttonSendSMS.TabIndex = 10;
            this.buttonSendSMS.Text = "Send SMS";
            // 
            // comboBoxSetup
            // 
            this.comboBoxSetup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSetup.Items.Add("Direct IP - Base");
            this.comboBoxSetup.Items.Add("Direct IP - Rover");
            this.comboBoxSetup.Items.Add("LINK - Base");
            this.comboBoxSetup.Items.Add("LINK - Rover");
            this.comboBoxSetup.Items.Add("NTRIP - Server");
            this.comboBoxSetup.Items.Add("NTRIP - Client");
            this.comboBoxSetup.Items.Add("UHF Base");
            this.comboBoxSetup.Items.Add("UHF Rover");
            this.comboBoxSetup.Items.Add("");
            this.comboBoxSetup.Location = new System.Drawing.Point(65, 3);
            this.comboBoxSetup.Name = "comboBoxSetup";
            this.comboBoxSetup.Size = new System.Drawing.Size(159, 22);
            this.comboBoxSetup.TabIndex = 16;
            // 
            // buttonSetup
            // 
            this.buttonSetup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSetup.Location = new System.Drawing.Point(2, 3);
            this.buttonSetup.Name = "buttonSetup";
            this.buttonSetup.Size = new System.Drawing.Size(62, 21);
            this.buttonSetup.TabIndex = 15;
            this.buttonSetup.Text = "Setup";
            // 
            // S320UIControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "S320UIControl";
            this.Size = new System.Drawing.Size(227, 250);
            this.panel1.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the layout only; handler wiring happens in the derived view's constructor.
        /// </summary>
        public S320UIControl()
		{
			InitializeComponent();
		}
		#endregion
        #endregion
    }
    #endregion

	#region class "S320UIControlView"
	/// <summary>
	/// Implements IS320UIControlView by mapping each interface member onto a control inherited from
	/// the base class.
	/// </summary>
	public class S320UIControlView : S320UIControl, IS320UIControlView
	{
        #region Private/InternalData
        /// <summary>
        /// Set once in the constructor before the presenter is built and exposed read-only through
        /// SerialConnection.
        /// </summary>
        CommonCode.SerialConnection _myConnection;
        #endregion

		#region Public Events
        /// <summary>
        /// Raised when the 'Close Form' button is clicked.
        /// </summary>
        public event EventHandler buttonCloseClick;
		/// <summary>
		/// Raised when the user control is completely loaded.
		/// </summary>
		public event EventHandler ControlLoaded;
		/// <summary>
		/// Raised when the user control is discarded.
		/// </summary>
		public event EventHandler ControlDisposed;
		/// <summary>
		/// Raised when the 'Setup' button is clicked.
		/// </summary>
		public event EventHandler buttonSetupClick;
		/// <summary>
		/// Raised when the 'Send SMS' button is clicked.
		/// </summary>
		public event EventHandler buttonSendSMSClick;
		/// <summary>
		/// Raised when the selection of the 'Setup' combo box changes.
		/// </summary>
		public event EventHandler comboBoxSetupSelectedIndexChanged;
		#endregion

		#region Public Accessors
		/// <summary>
		/// Accessor to the SerialConnection object.
		/// </summary>
		public CommonCode.SerialConnection SerialConnection
		{
			get { return _myConnection; }
		}

		/// <summary>
		/// Accessor to the CustomRowCollection of the PropertiesControlView object.
		/// </summary>
		public CustomRowCollection propertiesControlView1_Rows
		{
			get { return this.propertiesControlView1.Rows; }
		}

		/// <summary>
		/// Accessor to the CustomColumnCollection of the PropertiesControlView object.
		/// </summary>
		public CustomColumnCollection propertiesControlView1_Columns
		{
			get { return this.propertiesControlView1.Columns; }
		}

        /// <summary>
        /// Accessor to the .Text property of the 'Setup' button.
        /// </summary>
        public string buttonSetup_Text
        {
            get { return this.buttonSetup.Text;  }
            set { this.buttonSetup.Text = value; }
        }

        /// <summary>
        /// Accessor to the .SelectedIndex property of the 'Setup' combo box.
        /// </summary>
        public int comboBoxSetup_SelectedIndex
        {
            // Setting -1 clears the selection, and a value outside -1 to 8 throws
            // ArgumentOutOfRangeException; index 4 selects "NTRIP - Server" and index 8 the empty
            // item. Setting this in code also raises comboBoxSetupSelectedIndexChanged.
            get { return this.comboBoxSetup.SelectedIndex;  }
            set { this.comboBoxSetup.SelectedIndex = value; }
        }

		/// <summary>
		/// Accessor to the .Text property of the 'label status'.
		/// </summary>
		public string labelStatus_Text
		{
			get { return this.labelStatus.Text; }
			set {
				// The two Update calls repaint at once, so the new status shows even while the UI
				// thread is busy with long work.
				this.labelStatus.Text = value;
				this.labelStatus.Update();
				base.Update();
			}
		}

		/// <summary>
		/// Accessor to the .Visible property of the 'label status'.
		/// </summary>
		public bool labelStatus_Visible
		{
			get { return this.labelStatus.Visible; }
			set {
				// labelStatus sits inside panelStatus, and both start hidden, so the label appears
				// only when panelStatus_Visible is also true.
				this.labelStatus.Visible = value;
				base.Update();
			}
		}

		/// <summary>
		/// Accessor to the .Visible property of the 'panelStatus'.
		/// </summary>
		public bool panelStatus_Visible
		{
			get { return this.panelStatus.Visible; }
			set {
				// base.Update repaints straight away, so the panel change shows before the
				// caller's next long step.
				this.panelStatus.Visible = value;
				base.Update();
			}
		}

		/// <summary>
		/// Accessor to the .Enabled property of the 'buttonSetup'.
		/// </summary>
		public bool buttonSetup_Enabled
		{
			get { return this.buttonSetup.Enabled; }
			set { this.buttonSetup.Enabled = value; }
		}

		/// <summary>
		/// Accessor to the .Enabled property of the 'comboBoxSetup'.
		/// </summary>
		public bool comboBoxSetup_Enabled
		{
			get { return this.comboBoxSetup.Enabled; }
			set { this.comboBoxSetup.Enabled = value; }
		}

		/// <summary>
		/// Accessor to the .Enabled property of the 'PropertiesControl'.
		/// </summary>
		public bool propertiesControlView1_Enabled
		{
			get { return this.propertiesControlView1.Enabled; }
			set { this.propertiesControlView1.Enabled = value; }
		}

        /// <summary>
        /// Accessor to the .Text property of the 'comboxBoxSendSMS'.
        /// </summary>
        public string comboBoxSendSMS_Text
        {
            // comboBoxSendSMS uses the DropDown style, so Text may hold typed text that matches no
            // entry in comboBoxSendSMS_Items.
            get { return this.comboBoxSendSMS.Text; }
            set { this.comboBoxSendSMS.Text = value; }
        }

        /// <summary>
        /// Accessor to the .Items property of the 'comboxBoxSendSMS'.
        /// </summary>
        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxSendSMS_Items
        {
            get { return this.comboBoxSendSMS.Items; }
        }

        /// <summary>
        /// Accessor to the .Items property of the 'comboBoxRecipientSMS'.
        /// </summary>
        public System.Windows.Forms.ComboBox.ObjectCollection comboBoxRecipientSMS_Items
        {
            get { return this.comboBoxRecipientSMS.Items; }
        }
 
        /// <summary>
        /// Accessor to the .Text property of the 'comboxBoxRecipientSMS'.
        /// </summary>
        public string comboBoxRecipientSMS_Text
        {
            // The recipient combo keeps the default DropDown style, so this can also be free text
            // rather than one of comboBoxRecipientSMS_Items.
            get { return this.comboBoxRecipientSMS.Text; }
            set { this.comboBoxRecipientSMS.Text = value; }
        }

        /// <summary>
        /// Accessor to the .Visible property of the 'buttonSendSMS'.
        /// </summary>
        public bool buttonSendSMS_Visible
        {
            get { return this.buttonSendSMS.Visible; }
            set { this.buttonSendSMS.Visible = value; }
        }

        /// <summary>
        /// Accessor to the .Visible property of the 'comboBoxRecipientSMS'.
        /// </summary>
        public bool comboBoxRecipientSMS_Visible
        {
            get { return this.comboBoxRecipientSMS.Visible; }
            set { this.comboBoxRecipientSMS.Visible = value; }
        }

        /// <summary>
        /// Accessor to the .Visible property of the 'comboBoxSendSMS'.
        /// </summary>
        public bool comboBoxSendSMS_Visible
        {
            get { return this.comboBoxSendSMS.Visible; }
            set { this.comboBoxSendSMS.Visible = value; }
        }

        /// <summary>
        /// Accessor to the .Visible property of the 'labelMessage'.
        /// </summary>
        public bool labelMessage_Visible
        {
            get { return this.labelMessage.Visible; }
            set { this.labelMessage.Visible = value; }
        }

        /// <summary>
        /// Accessor to the .Visible property of the 'labelRecipient'.
        /// </summary>
        public bool labelRecipient_Visible
        {
            get { return this.labelRecipient.Visible; }
            set { this.labelRecipient.Visible = value; }
        }
		#endregion

		#region Public Methods
		/// <summary>
		/// Updates the rows of the PropertiesControlView object.
		/// </summary>
		public void propertiesControlView1_UpdateRows()
		{
			// Passes straight through to the grid, so callers never touch propertiesControlView1
			// directly.
			this.propertiesControlView1.UpdateRows();
		}

		/// <summary>
		/// Build the formated rows in the PropertiesControlView object.
		/// </summary>
		public void propertiesControlView1_Bind()
		{
			this.propertiesControlView1.Bind();
		}
		#endregion

		#region Public Constructor
		/// <summary>
		/// S320UIControlView constructor
		/// </summary>
        /// <param name="inConnection">Serial Connection object for this window</param>
		public S320UIControlView( CommonCode.SerialConnection inConnection )
		{
			// Create a ViewInterface from this view.
			_myConnection = inConnection;
			// _myConnection is assigned first, so the presenter can read SerialConnection while it
			// is being built. The presenter is held only in a local, so this class keeps no
			// reference to it.
			IS320UIControlView ThisIViewInterface = (IS320UIControlView)this;

			// Create a Presenter while passing in my View Interface.
			S320UIControlPresenter m_StationConfigIP_View = new S320UIControlPresenter(ThisIViewInterface);

			// Setup event handlers.
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// Handlers are attached after the presenter exists, so no click can be forwarded
			// before the presenter's constructor has finished.
			this.buttonSetup.Click += new System.EventHandler(this.buttonSetup_Click);
			this.buttonSendSMS.Click += new System.EventHandler(this.buttonSendSMS_Click);
			this.Disposed += new System.EventHandler(this.S320UIControlView_Disposed);
			// ControlLoaded fires next, still inside the constructor, so only handlers added while
			// the presenter was being built can receive it; code that subscribes after
			// construction never sees it.
			this.comboBoxSetup.SelectedIndexChanged += new System.EventHandler(this.comboBoxSetup_SelectedIndexChanged);

			// Post ControlLoaded event
			if (this.ControlLoaded != null)
				this.ControlLoaded(this, new System.EventArgs());
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Passes on the original sender, which is this view, so the handler can tell which
		/// instance was disposed.
		/// </summary>
		private void S320UIControlView_Disposed(object sender, System.EventArgs e)
		{
			if( this.ControlDisposed != null )
				this.ControlDisposed(sender, e);
		}

		/// <summary>
		/// The sender passed on is the button, not the view; with no subscriber the click is
		/// ignored.
		/// </summary>
		private void buttonSendSMS_Click(object sender, System.EventArgs e)
		{
			if( this.buttonSendSMSClick != null )
				this.buttonSendSMSClick(sender, e);
		}

		/// <summary>
		/// With no subscriber the click does nothing; the sender passed on is buttonSetup.
		/// </summary>
		private void buttonSetup_Click(object sender, System.EventArgs e)
		{
			if( this.buttonSetupClick != null )
				this.buttonSetupClick(sender, e);
		}

		/// <summary>
		/// Fires for user selections and for code that sets comboBoxSetup_SelectedIndex alike.
		/// </summary>
		private void comboBoxSetup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( this.comboBoxSetupSelectedIndexChanged != null )
				this.comboBoxSetupSelectedIndexChanged(sender, e);
		}

        /// <summary>
        /// Only raises buttonCloseClick; removing or disposing the control is left to whoever
        /// handles the event.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            if (this.buttonCloseClick != null)
                this.buttonCloseClick(sender, e);
        }
		#endregion
	}
	#endregion
}
