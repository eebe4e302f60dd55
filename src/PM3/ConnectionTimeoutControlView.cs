/*
 * Wraps the timeout dialog for a ConnectionTimeoutControlPresenter. The constructor keeps the
 * serial connection and builds the presenter over this view. It then relays the two button clicks
 * as interface events. Label texts and both dialog results are exposed through the interface.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
	public class ConnectionTimeoutControlView : ConnectionTimeoutControl, IConnectionTimeoutControlView
	{
		public event EventHandler buttonIgnoreClick;
		public event EventHandler buttonReConnectClick;
		private SerialConnection _myConnection;
		public SerialConnection SerialConnection
		{
			get { return this._myConnection; }
		}

		public ConnectionTimeoutControlView(SerialConnection inConnection)
			: base()
		{
			this._myConnection = inConnection;
			IConnectionTimeoutControlView view = (IConnectionTimeoutControlView)this;
			// The relayed click events fire only on user clicks, so the presenter can subscribe
			// here before the Click handlers are attached below.
			new ConnectionTimeoutControlPresenter(view);
			this.buttonIgnore.Click += new EventHandler(buttonIgnore_Click);
			this.buttonReConnect.Click += new EventHandler(buttonReConnect_Click);
		}
		void buttonIgnore_Click(object sender, EventArgs e)
		{
			// With no subscriber, the click is dropped.
			if (buttonIgnoreClick != null)
				buttonIgnoreClick(sender, e);
		}
		void buttonReConnect_Click(object sender, EventArgs e)
		{
			if (buttonReConnectClick != null)
				buttonReConnectClick(sender, e);
		}
		public string labelReset_Text
		{
			get { return this.labelReset.Text; }
			// Assigns only on change, so setting the same text repeatedly leaves the label alone;
			// labelDataRx_Text below always assigns.
			set { if (this.labelReset.Text != value)this.labelReset.Text = value; }
		}
		public string labelDataRx_Text
		{
			get { return this.labelDataRx.Text; }
			set { this.labelDataRx.Text = value; }
		}
		/// <summary>
		/// An auto-property kept apart from the Form's DialogResult; setting it does not close the
		/// dialog.
		/// </summary>
		public FormDialogResult FormDialogResult
		{
			get;
			set;
		}
		/// <summary>
		/// Routes the interface's DialogResult to the Form's own, so a value set through the
		/// interface closes a modally shown dialog.
		/// </summary>
		DialogResult IConnectionTimeoutControlView.DialogResult
		{
			get { return base.DialogResult; }
			set { base.DialogResult = value; }
		}

	}
}
