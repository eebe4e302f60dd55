/*
 * Implements the subscription display as a control that wires itself to
 * LBandSubscriptionControlPresenter. The constructor stores the serial connection and creates the
 * presenter with this object as its view. It then hooks the close button and the control's own
 * Disposed event and raises ControlLoaded; the two hooks forward as buttonCloseClick and
 * ControlDisposed. The five text properties read and write the inherited text boxes directly.
 */
using System;
using CommonCode;

namespace PM3
{
    //- Public Interface -------------------------------------------------------
    public interface ILBandSubscriptionControlView
    {
        // Events
        SerialConnection SerialConnection { get; }
        event EventHandler ControlLoaded;
        event EventHandler buttonCloseClick;
        event EventHandler ControlDisposed;

        // Properties
        string textBoxBeginDate_Text { get; set; }
        string textBoxEndDate_Text { get; set; }
        string textBoxOmnistarType_Text { get; set; }
        string textBoxLibraryVersion_Text { get; set; }
        string textBoxSerialNumber_Text { get; set; }
    }

    //- Public class -----------------------------------------------------------
    public class LBandSubscriptionControlView : LBandSubscriptionControl, ILBandSubscriptionControlView
    {
        public event EventHandler ControlLoaded;
        public event EventHandler buttonCloseClick;
        public event EventHandler ControlDisposed;

        /// <summary>
        /// Set once in the constructor and exposed read-only through SerialConnection.
        /// </summary>
        private SerialConnection _myConnection;
        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }

        public LBandSubscriptionControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            ILBandSubscriptionControlView view = this;

            //- Presenter sits in the background doing all its thing
            LBandSubscriptionControlPresenter presenter = new LBandSubscriptionControlPresenter(view);

            // The presenter is built before ControlLoaded is raised below, because it is the only
            // party that can subscribe before the constructor finishes. No field keeps it, so it
            // stays reachable only through whatever it attaches to this view.
            buttonClose.Click += this.buttonClose_Click;


            this.Disposed += new EventHandler(LBandSubscriptionControlView_Disposed);

            // Outside code cannot have subscribed yet, so only handlers added during construction
            // see this event; the null check covers the case where none were added.
            if (ControlLoaded != null)
            {
                ControlLoaded(this, new EventArgs());
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
            {
                // Forwards the button's own sender and arguments, not this control.
                buttonCloseClick(sender, e);
            }
        }

        private void LBandSubscriptionControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
            {
                // Raised from the control's Disposed event, with the control as sender.
                ControlDisposed(sender, e);
            }
        }

        public String textBoxBeginDate_Text
        {
            get
            {
                return textBoxBeginDate.Text;
            }
            set
            {
                // Assigns only when the text differs, so an unchanged value leaves the text box
                // untouched; the other four properties follow the same pattern.
                if (textBoxBeginDate.Text != value)
                {
                    textBoxBeginDate.Text = value;
                }
            }
        }

        public String textBoxEndDate_Text
        {
            get
            {
                return textBoxEndDate.Text;
            }
            set
            {
                if (textBoxEndDate.Text != value)
                {
                    textBoxEndDate.Text = value;
                }
            }
        }

        public String textBoxOmnistarType_Text
        {
            get
            {
                return textBoxOmnistarType.Text;
            }
            set
            {
                if (textBoxOmnistarType.Text != value)
                {
                    textBoxOmnistarType.Text = value;
                }
            }
        }

        public String textBoxLibraryVersion_Text
        {
            get
            {
                return textBoxLibraryVersion.Text;
            }
            set
            {
                if (textBoxLibraryVersion.Text != value)
                {
                    textBoxLibraryVersion.Text = value;
                }
            }
        }

        public String textBoxSerialNumber_Text
        {
            get
            {
                return textBoxSerialNumber.Text;
            }
            set
            {
                if (textBoxSerialNumber.Text != value)
                {
                    textBoxSerialNumber.Text = value;
                }
            }
        }
    }
}
