/*
 * Wires the Port B setup layout as a view in the same way as the Port C view. It creates a
 * SetupPortBControlPresenter on itself and relays close, All Off and disposal as events. It also
 * passes the property list's rows, columns, Bind and UpdateRows straight through.
 */
using System;
using System.Windows.Forms;
using PM3;

namespace PM3
{
    public class SetupPortBControlView : SetupPortBControl, ISetupPortBControlView
    {
        public event EventHandler ControlLoaded;
      
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;
        public event EventHandler buttonAllOffClick;
        public SetupPortBControlView()
        {
            ISetupPortBControlView vi = this;
            // The presenter lives only in this local, and it is created before the click handlers
            // are attached.
            SetupPortBControlPresenter presenter = new SetupPortBControlPresenter(vi);

            this.Disposed += new EventHandler(SetupPortBControlView_Disposed);
            this.buttonClose.Click += this.buttonClose_Click;
            this.buttonAllOff.Click +=new EventHandler(buttonAllOff_Click);

            // Raised during construction, so it can only reach handlers attached before this
            // point, such as any the presenter registered when it was created.
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }
        private void buttonAllOff_Click(object sender, EventArgs e)
        {
            if (buttonAllOffClick != null)
                buttonAllOffClick(sender, e);
        }
        /// <summary>
        /// Relays the Disposed event after disposal, with sender and arguments unchanged.
        /// </summary>
        private void SetupPortBControlView_Disposed(object sender, EventArgs e)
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
            // Skips the assignment when the title already matches.
            set { if (this.labelTitle.Text != value) this.labelTitle.Text = value; }
        }
    }
}
