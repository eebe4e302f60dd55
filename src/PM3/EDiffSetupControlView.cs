/*
 * Makes the designer panel the view half of a view–presenter pair. The constructor keeps the
 * serial connection and hands itself to a new presenter as IEDiffSetupControlView. It then hooks
 * every button click and the Disposed event to private handlers that re-raise them as public
 * interface events. The presenter can drive the screen back through the SerialConnection getter
 * and the text and image properties at the end. Each forwarder checks for subscribers first, so
 * with none attached a click does nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CommonCode;

namespace PM3
{
    public class EDiffSetupControlView : EDiffSetupControl, IEDiffSetupControlView
    {
        //-------------------------------------------------------------------------
        // Constructor
        //-------------------------------------------------------------------------
        public EDiffSetupControlView(SerialConnection inConnection)
            : base()
        {
            // Stored before the presenter is created, so the connection can already be read
            // through SerialConnection while the presenter is being built.
            _myConnection = inConnection;

            //We're the view, so we need to instantiate our presenter and give it a reference to us
            IEDiffSetupControlView myIZeView = (IEDiffSetupControlView)this;
            // Created before any button is wired and before ControlLoaded is raised at the end of
            // this constructor. Because that raise happens inside the constructor, only handlers
            // attached by then, during this presenter's construction, ever receive it.
            EDiffSetupControlPresenter IZePresenter = new EDiffSetupControlPresenter(myIZeView);

            //Wire events
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.Disposed += new EventHandler(EDiffSetupControlView_Disposed);

            this.buttonMRKCPInitialize.Click += new EventHandler(buttonMRKCPInitialize_Click);
            this.buttonMRKCPRecalibrate.Click += new EventHandler(buttonMRKCPRecalibrate_Click);

            this.buttonMRUCPInitialize.Click += new EventHandler(buttonMRUCPInitialize_Click);
            this.buttonMRUCPRecalibrate.Click += new EventHandler(buttonMRUCPRecalibrate_Click);

            this.buttonSRInitialize.Click += new EventHandler(buttonSRInitialize_Click);

            //We are live, so call the events...
            if (this.ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }
        #region IEDiffSetupControlView Members

        private SerialConnection _myConnection;
        public SerialConnection SerialConnection
        {
            get { return this._myConnection; }
        }
        #endregion

        #region Specific EDiff Events
        private void buttonMRKCPInitialize_Click(object sender, EventArgs e)
        {
            // The original sender, the clicked button, is passed on rather than this view, so
            // subscribers can tell which control fired; the other forwarders do the same.
            if (this.buttonMRKCPInitializeClick != null)
                this.buttonMRKCPInitializeClick(sender, e);
        }

        private void buttonMRKCPRecalibrate_Click(object sender, EventArgs e)
        {
            if (this.buttonMRKCPRecalibrateClick != null)
                this.buttonMRKCPRecalibrateClick(sender, e);
        }

        private void buttonMRUCPInitialize_Click(object sender, EventArgs e)
        {
            if (this.buttonMRUCPInitializeClick != null)
                this.buttonMRUCPInitializeClick(sender, e);
        }

        private void buttonMRUCPRecalibrate_Click(object sender, EventArgs e)
        {
            if (this.buttonMRUCPRecalibrateClick != null)
                this.buttonMRUCPRecalibrateClick(sender, e);
        }

        private void buttonSRInitialize_Click(object sender, EventArgs e)
        {
            if (this.buttonSRInitializeClick != null)
                this.buttonSRInitializeClick(sender, e);
        }
        #endregion

        #region Generic IZe Events
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.buttonCloseClick != null)
                this.buttonCloseClick(sender, e);
        }

        private void EDiffSetupControlView_Disposed(object sender, EventArgs e)
        {
            // Re-raises the control's Disposed event through the interface, so the presenter
            // learns of teardown without handling the WinForms event itself.
            if (this.ControlDisposed != null)
                this.ControlDisposed(sender, e);
        }
        #endregion


        #region IEDiffSetupControlView Members

        public event EventHandler buttonMRKCPInitializeClick;

        public event EventHandler buttonMRKCPRecalibrateClick;

        public event EventHandler buttonMRUCPInitializeClick;

        public event EventHandler buttonMRUCPRecalibrateClick;

        public event EventHandler buttonSRInitializeClick;
        #endregion
        #region IZeCurrentDisplayControlView Members

        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;

        public event EventHandler buttonCloseClick;
        #endregion

        #region Settables
        #region PictureBoxImages
        /// <summary>
        /// Unlike the text setters below, this assigns on every set, even when the same image is
        /// given again.
        /// </summary>
        public Image pictureBoxeDifLED_Image { get { return pictureBoxeDifLED.Image; } set { pictureBoxeDifLED.Image = value; } }
        #endregion

        
        #region StringProperties ToBe Set
        /// <summary>
        /// Each text setter writes only when the new value differs, so setting the same status or
        /// coordinate text again leaves the control untouched. Reads return the control's current
        /// text, including whatever the user typed into the Lat, Lon and Hgt boxes.
        /// </summary>
        public string labelStatusInformation_Text { get { return labelStatusInformation.Text; } set { if (labelStatusInformation.Text != value) { labelStatusInformation.Text = value; } } }
        public string textBoxLat_Text { get { return textBoxLat.Text; } set { if (textBoxLat.Text != value) { textBoxLat.Text = value; } } }
        public string textBoxLon_Text { get { return textBoxLon.Text; } set { if (textBoxLon.Text != value) { textBoxLon.Text = value; } } }
        public string textBoxHgt_Text { get { return textBoxHgt.Text; } set { if (textBoxHgt.Text != value) { textBoxHgt.Text = value; } } }
        #endregion

       
        
        #endregion
    }
}
