/*
 * Adapts the designer-built position control to IPositionControlView so a PositionControlPresenter
 * can drive it. The constructor stores the serial connection, creates the presenter around this
 * view, hooks the close button and Disposed to relay events, and hides the DGPS label and LED. The
 * other members forward bind, update, rows and columns to the embedded properties grid, and set
 * the status LED images and heading text.
 */
using System;
using CustomControls;
using CommonCode;
using System.Windows.Forms;
using System.Drawing;


namespace PM3
{
    public class PositionControlView : PositionControl, IPositionControlView
    {
        #region - variable declarations -

        /// <summary>
        /// Raised once, from inside the constructor, so only handlers attached before that point
        /// (by the presenter's constructor) ever receive it.
        /// </summary>
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;


        private SerialConnection _myConnection;
        /// <summary>
        /// Read-only; the constructor is the only place the backing field is set.
        /// </summary>
        public SerialConnection SerialConnection
        {
            get
            {
                return _myConnection;
            }
        }

        private GPSDatabase db = GPSDatabase.Instance;

        #endregion
        #region - constructors -

        public PositionControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection ;

            IPositionControlView view = this;
            // The presenter has to be built before the ControlLoaded check below, because during
            // construction it is the only code holding a reference to this view and so the only
            // possible subscriber.
            PositionControlPresenter ip = new PositionControlPresenter(view);

            this.buttonClose.Click += new System.EventHandler(buttonClose_Click);
            this.Disposed += new EventHandler(PositionControlView_Disposed);

            // With no handler attached the event is skipped rather than invoked on null.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }

            // No Dgps conrols
            this.labelDGPSStatus.Visible = false;
            // Both controls sit directly on this control at y=275, below the bottom panel (235 +
            // 34 = 269), and stay hidden for the life of the view.
            this.pictureBoxDGPSLED.Visible = false;

        }

        /// <summary>
        /// Relays the control's own Disposed notification, passing the original sender and
        /// arguments through unchanged.
        /// </summary>
        private void PositionControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                ControlDisposed(sender, e);
            }
        }

        #endregion

        #region - control methods -

        /// <summary>
        /// Forwards the click with the button as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                buttonCloseClick(sender, e);
            }
        }


        #endregion

        #region - propertiescontrol methods -

        /// <summary>
        /// Forwards to the embedded grid so the presenter never touches the designer field
        /// directly.
        /// </summary>
        public void propertiesControlView1_UpdateRows()
        {
            this.propertiesControlView1.UpdateRows();
        }
        public void propertiesControlView1_Bind()
        {
            this.propertiesControlView1.Bind();
        }
        /// <summary>
        /// Returns the grid's own collection, so changes made through it act on the grid.
        /// </summary>
        public CustomControls.CustomRowCollection propertiesControlView1_Rows
        {
            get { return this.propertiesControlView1.Rows; }
        }
        public CustomControls.CustomColumnCollection propertiesControlView1_Columns
        {
            get { return this.propertiesControlView1.Columns; }
        }

        #endregion

        #region -panelBottom control methods -
        /// <summary>
        /// Comms Image
        /// </summary>
        public Image pictureBoxCommsLED_Image
        {
            set
            {
                // Images are compared by reference, so the box is left untouched when the same
                // Image object is passed again; a different object with identical pixels is still
                // assigned.
                if (this.pictureBoxCommsLED.Image != value)
                {
                    this.pictureBoxCommsLED.Image = value;
                }
            }
        }
        /// <summary>
        /// GPS LED Image
        /// </summary>
        public Image pictureBoxGPSLED_Image
        {
            set
            {
                if (this.pictureBoxGPSLED.Image != value)
                {
                    this.pictureBoxGPSLED.Image = value;
                }
            }
        }

        public Image pictureBoxGLOLED_Image
        {
            set
            {
                if (this.pictureBoxGLOLED.Image != value)
                {
                    this.pictureBoxGLOLED.Image = value;
                }
            }
        }


        public Image pictureBoxGALLED_Image
        {
            set
            {
                if (this.pictureBoxGALLED.Image != value)
                {
                    this.pictureBoxGALLED.Image = value;
                }
            }
        }
        public Image pictureBoxBDSLED_Image
        {
            set
            {
                if (this.pictureBoxBDSLED.Image != value)
                {
                    this.pictureBoxBDSLED.Image = value;
                }
            }
        }
        
        /// <summary>
        /// Differential LED Image
        /// </summary>
        public Image pictureBoxDiffLED_Image
        {
            set
            {
                if (this.pictureBoxDiffLED.Image != value)
                {
                    this.pictureBoxDiffLED.Image = value;
                }
            }
        }

        /// <summary>
        /// Heading control
        /// </summary>
        public Image pictureBoxHeadingLED_Image
        {
            set
            {
                if (this.pictureBoxHeadingLED.Image != value)
                {
                    this.pictureBoxHeadingLED.Image = value;
                }
            }
        }
        /// <summary>
        /// Unlike the image setters, this assigns Visible unconditionally.
        /// </summary>
        public bool pictureBoxHeadingLED_Visible
        {
            get
            {
                return this.pictureBoxHeadingLED.Visible;
            }
            set
            {
                this.pictureBoxHeadingLED.Visible = value;
            }

        }

        public string labelHeadingStatus_Text
        {
            get
            {
                return this.labelHeadingStatus.Text;
            }
            set
            {
                // String comparison is by value, so setting the same text again, e.g. "Heading"
                // over "Heading", leaves the label unchanged.
                if (this.labelHeadingStatus.Text != value)
                {
                    this.labelHeadingStatus.Text = value;
                }
            }

        }
       
        #endregion  
    }
}
