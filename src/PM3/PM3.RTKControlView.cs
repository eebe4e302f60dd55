using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// RTK UI
    /// </summary>
    public class RTKControlView : RTKControl, IRTKControlView
    {
        private SerialConnection _myConnection;

        /// <summary>
        /// Constructor for this class
        /// </summary>
        /// <param name="inConnection">Serial connection for this control</param>
        public RTKControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            IRTKControlView view = this;
            new RTKControlPresenter(view);

            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.Disposed += new System.EventHandler(this.RTKControlView_Disposed);
            this.comboBoxDistance.SelectedIndexChanged += new System.EventHandler(this.comboBoxDistance_SelectedIndexChanged);

            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }



        /// <summary>
        /// Method to catch when the combobox for entering the distance to base is changed
        /// </summary>
        void comboBoxDistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDistanceSelectedIndexChanged != null)
                comboBoxDistanceSelectedIndexChanged(sender, e);
        }


        /// <summary>
        /// Event for when this control is disposed
        /// </summary>
        void RTKControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        /// <summary>
        /// Method to catch when the close button is clicked
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }




        #region IRTKControlView Properties and Methods

        /// <summary>
        /// Event for the control loading
        /// </summary>
        public event EventHandler ControlLoaded;

        /// <summary>
        /// Event for the control being disposed
        /// </summary>
        public event EventHandler ControlDisposed;

        /// <summary>
        /// Event for the close button being clicked
        /// </summary>
        public event EventHandler buttonCloseClick;


        /// <summary>
        /// Event for using the combobox to set the Distance to Base parameter
        /// </summary>
        public event EventHandler comboBoxDistanceSelectedIndexChanged;

        /// <summary>
        /// Gets and sets the RTK Base distance value
        /// </summary>
        public string textBoxDistanceToBase_Text
        {
            get { return textBoxDistanceToBase.Text; }
            set { if (textBoxDistanceToBase.Text != value) textBoxDistanceToBase.Text = value; }
        }

        /// <summary>
        /// Gets and sets the distance to base combobox value
        /// </summary>
        public int comboBoxDistance_SelectedIndex
        {
            get { return comboBoxDistance.SelectedIndex; }
            set { 
                
                if(comboBoxDistance.SelectedIndex != value)
                    comboBoxDistance.SelectedIndex = value; 
            }
        }
       


        /// <summary>
        /// Gets the connection used by this UI control
        /// </summary>
        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        #endregion
    }
}
