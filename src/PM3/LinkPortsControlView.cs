/*
 * Serves as the view for linking a second serial port: it relays button, check box and Enter-key
 * actions as public events to listeners such as the LinkPortsControlPresenter it creates, and
 * exposes control state through properties that can be read and set. Bytes arriving on the link
 * port are read on the serial port's event thread. When db.LinkInput is set they are written on to
 * the receiver's SerialConnection stream, and they are always appended as text to db.LinkData.
 * WriteLinkPort sends nothing until OpenLinkPort has opened the port, and DisconnectLinkPort
 * closes it and clears db.LinkData.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PM3;
using System.IO.Ports;
using System.Threading;
using CommonCode;

namespace PM3
{
    public class LinkPortsControlView : LinkPortsControl, ILinkPortsControlView
    {
        public event EventHandler buttonLinkConnectClick;
        public event EventHandler buttonLinkSendClick;
        public event EventHandler buttonLinkTerminalPauseClick;
        public event EventHandler ControlLoaded;
        public event EventHandler checkBoxLinkAllInputToReceiverCheckStateChanged;
       
        public event EventHandler checkBoxLinkAllOutputToPortCheckStateChanged;
        public event EventHandler buttonCloseClick;
        public event EventHandler ControlDisposed;
        /// <summary>
        /// Connection to the receiver itself; incoming link bytes are written to its Stream
        /// whenever db.LinkInput is true.
        /// </summary>
        private SerialConnection _myConnection = null;
        /// <summary>
        /// Taken from GPSDatabase.Instance; the LinkInput flag and the LinkData text used below
        /// live there.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        
        public SerialConnection SerialConnection
        {
            get { return _myConnection; }
        }
        public LinkPortsControlView(SerialConnection inConnection)
        {
            _myConnection = inConnection;

            ILinkPortsControlView vi = this;
            // The presenter is only held in a local here, and it is built before any of the
            // handlers below are attached.
            LinkPortsControlPresenter presenter = new LinkPortsControlPresenter(vi);
            
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.buttonLinkConnect.Click += new EventHandler(buttonLinkConnect_Click);
            this.buttonLinkSend.Click += new EventHandler(buttonLinkSend_Click);
            this.buttonLinkTerminalPause.Click += new EventHandler(buttonLinkTerminalPause_Click);
            this.checkBoxLinkAllInputToReceiver.CheckStateChanged += new EventHandler(checkBoxLinkAllInputToReceiver_CheckStateChanged);
            this.checkBoxLinkAllOutputToPort.CheckStateChanged += new EventHandler(checkBoxLinkAllOutputToPort_CheckStateChanged);

            // Enter in the command box is routed to the same send event as the Send button.
            this.comboBoxLinkCommands.KeyPress +=new KeyPressEventHandler(comboBoxLinkCommands_KeyPress);

            // Relays the control's own disposal as ControlDisposed.
            this.Disposed += new EventHandler(LinkPortsControlView_Disposed);

            // Raised inside the constructor, so it reaches only handlers attached by this point,
            // such as any the presenter added while it was being built.
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());

            // Capture Data from serialConnection component on Windows form
            this.serialPortLink.DataReceived += new SerialDataReceivedEventHandler(serialPortLink_DataReceived);
          
        }
        /// <summary>
        /// SerialPort raises DataReceived on a worker thread, not the UI thread, so this handler
        /// touches no controls and only moves bytes and shared text.
        /// </summary>
        private void serialPortLink_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // The event can fire with nothing left to read or after the port was closed; both
            // cases are skipped, and a port closed just before Read ends the call quietly.
            if (serialPortLink != null && serialPortLink.IsOpen && serialPortLink.BytesToRead > 0)
            {
                // Reads at most the count seen now; bytes arriving meanwhile stay in the buffer
                // for a later call.
                int iRead = serialPortLink.BytesToRead;
                byte[] b = new byte[iRead];
                try
                {
                    iRead = serialPortLink.Read(b, 0, iRead);
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                // The raw bytes go to the receiver before any text decoding.
                if (db.LinkInput)
                {
                    this.SerialConnection.Stream.WriteBytes(b, iRead);
                }
                lock (db.LinkData)
                {
                    // Code page 1252 maps every byte to one character, so a 12-byte read appends
                    // exactly 12 characters.
                    db.LinkData += Encoding.GetEncoding(1252).GetString(b, 0, iRead);
                    
                }

            }
        }
        /// <summary>
        /// Closes the link port and empties db.LinkData; when the port is already closed nothing
        /// happens.
        /// </summary>
        public void DisconnectLinkPort()
        {
            try
            {

                if (serialPortLink.IsOpen)
                {
                    // Queued input and output are dropped before Close, so no pending bytes are
                    // read or sent afterwards.
                    serialPortLink.DiscardInBuffer();
                    serialPortLink.DiscardOutBuffer();
                    serialPortLink.Close();
                    lock (db.LinkData)
                    {
                        db.LinkData = "";
                    }
                }
            }
            catch (Exception evt)
            {
                // Failures reach only the debug output; the method returns normally either way.
                System.Diagnostics.Debug.WriteLine(evt.Message);
            }
        }

        /// <summary>
        /// Nothing is sent and no error is raised while the port is closed. With bAddCRLF,
        /// WriteLine appends the NewLine set in OpenLinkPort, so "ABC" goes out as "ABC\r\n".
        /// </summary>
        public void WriteLinkPort(String str, bool bAddCRLF)
        {
            if (serialPortLink.IsOpen)
            {
                if (bAddCRLF) serialPortLink.WriteLine(str);
                else serialPortLink.Write(str);
            }
        }
        /// <summary>
        /// Returns empty text when the port opened, otherwise the message of the exception that
        /// stopped it.
        /// </summary>
        public String OpenLinkPort(String sPortName, String sBaudRate)
        {
            String ret = "";
            try
            {
                // Buffer sizes may only be changed on a closed port, so an open one is closed
                // first, with a short pause before it is set up and reopened.
                if (serialPortLink.IsOpen)
                {
                    serialPortLink.Close();

                    Thread.Sleep(100);
                }
                // 4096 * 5 gives 20,480 bytes for each direction.
                serialPortLink.ReadBufferSize = 4096 * 5;
                serialPortLink.WriteBufferSize = 4096 * 5;
                serialPortLink.DtrEnable = true;
                serialPortLink.RtsEnable = true;
                serialPortLink.DataBits = 8;
                serialPortLink.StopBits = StopBits.One;
                serialPortLink.Parity = Parity.None;
                serialPortLink.Handshake = Handshake.None;
                // A single byte is enough to raise DataReceived, so forwarding starts without
                // waiting for a larger chunk.
                serialPortLink.ReceivedBytesThreshold = 1;
                // Zero bytes are kept rather than stripped, so the forwarded data matches what
                // arrived.
                serialPortLink.DiscardNull = false;
                // WriteLinkPort relies on this terminator when bAddCRLF is true.
                serialPortLink.NewLine = "\r\n";

                serialPortLink.PortName = sPortName;
                // int.Parse turns "9600" into 9600; a null string throws ArgumentNullException,
                // which is caught below.
                serialPortLink.BaudRate = int.Parse(sBaudRate);
                // If Open throws, the port stays closed, even if it was open on entry.
                serialPortLink.Open();
            }
            catch (ArgumentNullException ex)
            {
                ret = ex.Message;
            }
            catch (InvalidOperationException ex)
            {
                ret = ex.Message;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                ret = ex.Message;
            }
            catch (ArgumentException ex)
            {
                ret = ex.Message;
            }
            catch (System.IO.IOException ex)
            {
                ret = ex.Message;
            }
            catch (UnauthorizedAccessException ex)
            {
                ret = ex.Message;
            }
            catch (FormatException ex)
            {
                ret = ex.Message;
            }
            catch (OverflowException ex)
            {
                ret = ex.Message;
            }
          
            return ret;
        }

        private void LinkPortsControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        /// <summary>
        /// Each of these handlers forwards the control's event to the matching public event,
        /// unchanged, and does nothing when no listener is attached.
        /// </summary>
        private void checkBoxLinkAllInputToReceiver_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxLinkAllInputToReceiverCheckStateChanged != null)
                checkBoxLinkAllInputToReceiverCheckStateChanged(sender, e);
        }

               private void checkBoxLinkAllOutputToPort_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxLinkAllOutputToPortCheckStateChanged != null)
                checkBoxLinkAllOutputToPortCheckStateChanged(sender, e);
        }

               private void buttonLinkConnect_Click(object sender, EventArgs e)
               {
                   if (buttonLinkConnectClick != null)
                       buttonLinkConnectClick(sender, e);
               }

               private void buttonLinkSend_Click(object sender, EventArgs e)
               {
                   if (buttonLinkSendClick != null)
                       buttonLinkSendClick(sender, e);
               }

               private void comboBoxLinkCommands_KeyPress(object sender, KeyPressEventArgs e)
               {
                   // Char 13 is the carriage return that Enter produces. Marking it handled keeps
                   // the combo box from processing the key. The send event then fires with the
                   // combo box as sender and KeyPressEventArgs as arguments, unlike the button
                   // path.
                   if (e.KeyChar == (char)(13))
                   {
                       e.Handled = true;
                       if (buttonLinkSendClick != null)
                           buttonLinkSendClick(sender, e);
                   }
               }

               private void buttonLinkTerminalPause_Click(object sender, EventArgs e)
               {
                   if (buttonLinkTerminalPauseClick != null)
                       buttonLinkTerminalPauseClick(sender, e);
               }

               /// <summary>
               /// Returns the combo box's own item list, so callers can fill or clear it in place.
               /// </summary>
               public System.Windows.Forms.ComboBox.ObjectCollection comboBoxLinkPort_Items
               {
                   get { return this.comboBoxLinkPort.Items; }
               }
               public System.Windows.Forms.ComboBox.ObjectCollection comboBoxLinkCommands_Items
               {
                   get { return this.comboBoxLinkCommands.Items; }
               }
               /// <summary>
               /// Assigns only on change, so setting the current index does nothing.
               /// </summary>
               public int comboBoxLinkPort_SelectedIndex
               {
                   get { return this.comboBoxLinkPort.SelectedIndex; }
                   set { if (this.comboBoxLinkPort.SelectedIndex != value) this.comboBoxLinkPort.SelectedIndex = value; }
               }

               public bool buttonLinkConnect_Enabled
               {
                   get { return this.buttonLinkConnect.Enabled; }
                   set { this.buttonLinkConnect.Enabled = value; }
               }

               public bool checkBoxLinkAllInputToReceiver_Checked
               {
                   get { return this.checkBoxLinkAllInputToReceiver.Checked; }
                   set { this.checkBoxLinkAllInputToReceiver.Checked = value; }
               }
               public bool checkBoxLinkAllOutputToPort_Checked
               {
                   get { return this.checkBoxLinkAllOutputToPort.Checked; }
                   set { this.checkBoxLinkAllOutputToPort.Checked = value; }
               }
               public bool comboBoxLinkPort_Enabled
               {
                   get { return this.comboBoxLinkPort.Enabled; }
                   set { this.comboBoxLinkPort.Enabled = value; }
               }
               public bool comboBoxLinkBaudRate_Enabled
               {
                   get { return comboBoxLinkBaudRate.Enabled; }
                   set { this.comboBoxLinkBaudRate.Enabled = value; }
               }
               public string buttonLinkConnect_Text
               {
                   get { return this.buttonLinkConnect.Text; }
                   set { if (this.buttonLinkConnect_Text != value) this.buttonLinkConnect.Text = value; }
               }
               public string comboBoxLinkPort_Text
               {
                   get { return this.comboBoxLinkPort.Text; }
                   set { if (this.comboBoxLinkPort.Text != value) this.comboBoxLinkPort.Text = value; }
               }
               public string comboBoxLinkBaudRate_Text
               {
                   get { return this.comboBoxLinkBaudRate.Text; }
                   set { if (this.comboBoxLinkBaudRate.Text != value) this.comboBoxLinkBaudRate.Text = value; }
               }
               public string comboBoxLinkCommands_Text
               {
                   get { return this.comboBoxLinkCommands.Text; }
                   set { if (this.comboBoxLinkCommands.Text != value) this.comboBoxLinkCommands.Text = value; }
               }
              
               public string buttonLinkTerminalPause_Text
               {
                   get { return this.buttonLinkTerminalPause.Text; }
                   set { if (this.buttonLinkTerminalPause_Text != value) this.buttonLinkTerminalPause.Text = value; }
               }
               /// <summary>
               /// Replaces the whole text, then puts the caret at the end and scrolls to it so the
               /// newest output is in view. An unchanged value skips all three steps and leaves the
               /// user's scroll position alone.
               /// </summary>
               public string textBoxSerialTerminal_Text
               {
                   get { return this.textBoxSerialTerminal.Text; }
                   set
                   {
                       if (this.textBoxSerialTerminal.Text != value)
                       {
                           this.textBoxSerialTerminal.Text = value;
                           this.textBoxSerialTerminal.SelectionStart = this.textBoxSerialTerminal.Text.Length;
                           this.textBoxSerialTerminal.ScrollToCaret();
                       }
                   }
               }
               /// <summary>
               /// Same replace-and-scroll behaviour, for the link port terminal.
               /// </summary>
               public string textBoxLinkTerminal_Text
               {
                   get { return this.textBoxLinkTerminal.Text; }
                   set
                   {
                       if (this.textBoxLinkTerminal.Text != value)
                       {
                           this.textBoxLinkTerminal.Text = value;
                           this.textBoxLinkTerminal.SelectionStart = this.textBoxLinkTerminal.Text.Length;
                           this.textBoxLinkTerminal.ScrollToCaret();
                       }
                   }
               }
    }
}
