/*
 * Builds a small panel as a passive view driven by SetupPortBT1ControlPresenter. The constructor
 * creates the presenter with this view, relays the Close and All Off clicks and disposal as public
 * events, and raises ControlLoaded once. The presenter fills and refreshes the embedded properties
 * grid through the forwarding members and sets the title text.
 */
using CommonCode;
using CustomControls;
using PM3.Properties;
using System;
using System.Windows.Forms;

namespace PM3
{
    public class SetupPortBT1ControlView : SetupPortBT1Control, ISetupPortBT1ControlView
    {
        #region CTORS & DTORS
        public SetupPortBT1ControlView()
        {
            ISetupPortBT1ControlView v = this;
            SetupPortBT1ControlPresenter p = new SetupPortBT1ControlPresenter(v);

            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.buttonAllOff.Click += new EventHandler(buttonAllOff_Click);
            this.Disposed += new EventHandler(SetupPortBT1ControlView_Disposed);
            // Raised during construction, so only a subscriber attached while the presenter was
            // being created above can see it; a later subscriber misses it.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }
        #endregion CTORS & DTORS

        #region Interface IView implementation

        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonAllOffClick;

        #region PropertiesControlView1
        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }
        public CustomRowCollection propertiesControlView1_Rows
        {
            get { return this.propertiesControlView1.Rows; }
        }
        public CustomColumnCollection propertiesControlView1_Columns
        {
            get { return this.propertiesControlView1.Columns; }
        }
        #endregion // PropertiesControlView1

        #region Label Title
        public string labelTitle_Text
        {
            get { return this.labelTitle.Text; }
            set {
                // Assigns only when the text differs, so repeated writes of the same title cause
                // no change.
                if (this.labelTitle.Text != value)
                {
                    this.labelTitle.Text = value;
                }
            }
        }
        #endregion
        #endregion IView implementation

        #region Event Handlers
        /// <summary>
        /// Like the two handlers below, this one only re-raises its click as the matching public
        /// event with the original sender and args, and does nothing when no one has subscribed.
        /// </summary>
        void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (buttonAllOffClick != null)
            {
                buttonAllOffClick(sender, e);
            }
        }
        void SetupPortBT1ControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }
        #endregion
    }
}
