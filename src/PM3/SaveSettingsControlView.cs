/*
 * Fits the options form to ISaveSettingsControlView. Each button Click is raised again as an
 * interface event, and the buttons' Enabled flags, the status panel's visibility, the status text
 * and the dialog result are exposed as properties. The constructor passes the view to a new
 * SaveSettingsControlPresenter before it wires the clicks and raises ControlLoaded. It also keeps
 * the given serial connection for the SerialConnection property.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PM3
{
	public class SaveSettingsControlView : SaveSettingsControl, ISaveSettingsControlView
	{
		/// <summary>
		/// Set from SynchronizationContext.Current on the thread that runs the constructor.
		/// </summary>
		SynchronizationContext context;
		public event EventHandler buttonCloseClick;
		public event EventHandler buttonSaveClick;
		public event EventHandler buttonSaveDisconnectClick;
		public event EventHandler buttonSaveProfileClick;
		public event EventHandler buttonDisconnectClick;
		public event EventHandler ControlLoaded;
		public event EventHandler buttonSwapAppsClick;

		public SaveSettingsControlView (CommonCode.SerialConnection inConnection)
		{
			_myConnection = inConnection;
			Icon = Properties.Resources.PribeTro;
			Text = Properties.Resources.ApplicationNameHGPS;

			// The presenter gets the view only through its interface. It is created before
			// ControlLoaded is raised below, so handlers it attaches while being constructed are
			// in place for that event.
			ISaveSettingsControlView view = this;
			new SaveSettingsControlPresenter(view);
			buttonClose.Click += new EventHandler(buttonClose_Click);
			buttonSave.Click += new EventHandler(buttonSave_Click);
			buttonSaveDisconnect.Click += new EventHandler(buttonSaveDisconnect_Click);
			buttonSaveProfile.Click += new EventHandler(buttonSaveProfile_Click);
			buttonDisconnect.Click += new EventHandler(buttonDisconnect_Click);
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			buttonSwapApps.Click += new EventHandler(buttonSwapApps_Click);

			context = SynchronizationContext.Current;
			// ControlLoaded fires inside the constructor. A handler attached after the constructor
			// returns never sees it.
			if (ControlLoaded != null)
				ControlLoaded(this, new EventArgs());
			this.Update();
		}

		private void buttonSwapApps_Click(object sender, EventArgs e)
		{
			if (buttonSwapAppsClick != null)
				buttonSwapAppsClick(sender, e);
		}

		void buttonSave_Click(object sender, EventArgs e)
		{
			if (buttonSaveClick != null)
				buttonSaveClick(sender, e);
		}

		void buttonSaveDisconnect_Click(object sender, EventArgs e)
		{
			if (buttonSaveDisconnectClick != null)
				buttonSaveDisconnectClick(sender, e);
		}

		void buttonSaveProfile_Click(object sender, EventArgs e)
		{
			if (buttonSaveProfileClick != null)
				buttonSaveProfileClick(sender, e);
		}

		void buttonDisconnect_Click(object sender, EventArgs e)
		{
			if (buttonDisconnectClick != null)
				buttonDisconnectClick(sender, e);
		}

		/// <summary>
		/// Cancel raises the same buttonCloseClick event as the X button, so handlers can tell the
		/// two apart only by sender.
		/// </summary>
		void buttonCancel_Click(object sender, EventArgs e)
		{
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

		void buttonClose_Click(object sender, EventArgs e)
		{
			if (buttonCloseClick != null)
				buttonCloseClick(sender, e);
		}

		#region ISaveSettingsControlView Interface Implementation

		/// <summary>
		/// Plain stored value, kept apart from the Form.DialogResult exposed below.
		/// </summary>
		public FormDialogResult FormDialogResult { get; set; }

		/// <summary>
		/// Forwards to Form.DialogResult. On a form shown with ShowDialog, setting any value other
		/// than None closes it.
		/// </summary>
		DialogResult ISaveSettingsControlView.DialogResult {
			get { return base.DialogResult; }
			set { base.DialogResult = value; }
		}

		public bool buttonSave_Enabled {
			get { return buttonSave.Enabled; }
			set { buttonSave.Enabled = value; }
		}

		public bool buttonSaveDisconnect_Enabled {
			get { return buttonSaveDisconnect.Enabled; }
			set { buttonSaveDisconnect.Enabled = value; }
		}

		public bool buttonSaveProfile_Enabled {
			get { return buttonSaveProfile.Enabled; }
			set { buttonSaveProfile.Enabled = value; }
		}

		public bool buttonDisconnect_Enabled {
			get { return buttonDisconnect.Enabled; }
			set { buttonDisconnect.Enabled = value; }
		}

		public bool buttonCancel_Enabled {
			get { return buttonCancel.Enabled; }
			set { buttonCancel.Enabled = value; }
		}

		public bool panelStatus_Visible {
			get { return panelStatus.Visible; }
			set { panelStatus.Visible = value; }
		}

		public string labelStatus_Text {
			get { return labelStatus.Text; }
			// A disposed label is skipped, and ObjectDisposedException is swallowed in case
			// disposal happens between the check and the write. A status update that arrives after
			// the form is gone is therefore dropped silently. Update repaints the label at once
			// rather than waiting for the message loop.
			set { 
				try
				{
					if (!labelStatus.IsDisposed)
					{
						labelStatus.Text = value; 
						labelStatus.Update();
					}
				}
				catch (ObjectDisposedException)
				{}
			}
		}

		CommonCode.SerialConnection _myConnection;
		/// <summary>
		/// Returns the connection passed to the constructor, which is never replaced.
		/// </summary>
		public CommonCode.SerialConnection SerialConnection
		{
			get { return(_myConnection); }
		}

		void ISaveSettingsControlView.Update ()
		{
			base.Update ();
		}

		public bool buttonSwapApps_Enabled
		{
			get { return(buttonSwapApps.Enabled); }
			set { buttonSwapApps.Enabled = value; }
		}
	#endregion

		/// <summary>
		/// Takes the same path as clicking Save, except that the sender is the form rather than
		/// buttonSave. It runs even while buttonSave is disabled.
		/// </summary>
		public void OnButtonSaveClick()
		{
			buttonSave_Click(this, new EventArgs ());
		}

		public event EventHandler ResetControls;

		/// <summary>
		/// ResetControls is raised only when this method is called, never by a button.
		/// </summary>
		public void OnResetControls ()
		{
			if (ResetControls != null)
				ResetControls(this, new EventArgs());
		}

	}
}
