/*
 * Adapts the timeout dialog to IConnectionTimeoutControlView. It holds the serial connection,
 * creates its presenter with itself as the view, and turns the base form's button clicks into
 * public events. The presenter instance is not kept in a field here.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// View is an adapter for ConnectionTimeoutControl
    /// </summary>
    public class ConnectionTimeoutControlView : ConnectionTimeoutControl, IConnectionTimeoutControlView
    {
        SerialConnection _myConnection;
        #region constructor
        public ConnectionTimeoutControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            var view = (IConnectionTimeoutControlView)this;

            // create the presenter
            new ConnectionTimeoutControlPresenter(view);
            buttonIgnore.Click += new EventHandler(buttonIgnore_Click);
            buttonReConnect.Click += new EventHandler(buttonReConnect_Click);
        }
        #endregion

        #region events
        public event EventHandler buttonIgnoreClick;
        public event EventHandler buttonReConnectClick;
        #endregion

        #region event handlers
        void buttonIgnore_Click(object sender, EventArgs e)
        {
            // The event is raised only when something has subscribed; with no subscriber, a click
            // does nothing.
            if (buttonIgnoreClick != null)
                buttonIgnoreClick(sender, e);
        }

        void buttonReConnect_Click(object sender, EventArgs e)
        {
            if (buttonReConnectClick != null)
                buttonReConnectClick(sender, e);
        }
        #endregion

        #region properties
        public String labelReset_Text
        {
            get { return this.labelReset.Text; }
            // Assigns only when the text differs, so repeated writes of the same value leave the
            // label untouched.
            set { if (this.labelReset.Text != value) this.labelReset.Text = value; }
        }

        public String labelDataRx_Text
        {
            get { return this.labelDataRx.Text; }
            set { this.labelDataRx.Text = value; }
        }

        public FormDialogResult FormDialogResult { get; set; }

        /// <summary>
        /// Explicit implementation that passes through to Form.DialogResult. Setting it on a form
        /// shown with ShowDialog closes that form.
        /// </summary>
        DialogResult IConnectionTimeoutControlView.DialogResult
        {
            get { return base.DialogResult; }
            set { base.DialogResult = value; }
        }

        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }
        #endregion
    }
}
