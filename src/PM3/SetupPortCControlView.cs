/*
 * Turns the Port C setup layout into a view that a presenter can drive. The constructor builds a
 * SetupPortCControlPresenter on itself, and close, All Off and disposal are relayed as public
 * events. The property list's rows, columns, Bind and UpdateRows are exposed through pass-through
 * members.
 */
using System;
using System.Windows.Forms;
using PM3;

namespace PM3
{
    public class SetupPortCControlView : SetupPortCControl, ISetupPortCControlView
    {
        public event EventHandler ControlLoaded;
      
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonAllOffClick;
        public SetupPortCControlView()
        {
            ISetupPortCControlView vi = this;
            // The presenter is kept in no field; it is built before any button handler below is
            // attached.
            SetupPortCControlPresenter presenter = new SetupPortCControlPresenter(vi);

            this.Disposed += new EventHandler(SetupPortCControlView_Disposed);
            this.buttonClose.Click += this.buttonClose_Click;
            this.buttonAllOff.Click += new EventHandler(buttonAllOff_Click);
            

            // Raised within the constructor, so only handlers attached before this line receive
            // it, such as any the presenter added when it was built.
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }

        private void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (buttonAllOffClick != null)
                buttonAllOffClick(sender, e);
        }
        /// <summary>
        /// Fires after the control has been disposed, passing the original sender and arguments on.
        /// </summary>
        private void SetupPortCControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }


        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.buttonCloseClick != null)
                this.buttonCloseClick(sender, e);
        }
        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }
        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return this.propertiesControlView1.Rows; }
        }
        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return this.propertiesControlView1.Columns; }
        }
        public String labelTitle_Text
        {
            get { return this.labelTitle.Text; }
            // Assigns only when the text differs, so setting the same title leaves the label
            // untouched.
            set { if (this.labelTitle.Text != value) this.labelTitle.Text = value; }
        }
    }
}
