/*
 * Shows an about panel built on S320AboutControl. The constructor hands the view to an
 * S320AboutControlPresenter, then forwards the Close button click and disposal as interface
 * events. The embedded propertiesControlView1 grid is exposed through its row and column
 * collections plus UpdateRows and Bind pass-throughs.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using CommonCode;

namespace PM3
{
    public class S320AboutControlView : S320AboutControl, IS320AboutControlView
    {
        public event System.EventHandler buttonCloseClick;
        public event System.EventHandler ControlLoaded;
        public event System.EventHandler ControlDisposed;

        // This is the serial port that this control will talk to
        private SerialConnection _myConnection;
        public SerialConnection SerialConnection { get { return _myConnection; } }

        /// <summary>
        /// The connection is kept only for the SerialConnection property. ControlLoaded fires at
        /// the end of the constructor, after the presenter exists, so only handlers attached during
        /// construction can receive it.
        /// </summary>
        public S320AboutControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            S320AboutControlPresenter presenter;

            IS320AboutControlView view = this;
            presenter= new S320AboutControlPresenter(view);

            buttonClose.Click += new EventHandler(buttonClose_Click);

            // Notify the host that this control has been disposed
            this.Disposed += new System.EventHandler(S320AboutControlView_Disposed);

            // Call events
            if (ControlLoaded != null) ControlLoaded(this, new System.EventArgs());
        }

        /// <summary>
        /// Disposal and the Close click are re-raised with the original sender, and only when a
        /// handler is attached.
        /// </summary>
        private void S320AboutControlView_Disposed(object sender, EventArgs e)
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
            // Forwarded unchanged to the embedded grid.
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

        #endregion
    }
}
