/*
 * Runs the connection dialog: it reacts to the view's events, builds a serial, TCP/IP, CAN or
 * demo-file connection through a factory, and reports stream progress back into the view's status
 * labels. The constructor subscribes to every view event and to the shared database's property
 * changes. On load, the presenter fills the port list and restores stored settings before the user
 * connects. The open connection lives in view.SerialConnection, which the search, demo, disposal
 * and launch handlers all read or replace. A launch button saves the last good settings through
 * the registry handler, closes the dialog and asks the view to load either the Quick Config or the
 * full application controls.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using CommonCode;
using PM3.Properties;

namespace PM3
{
    /// <summary>
    /// Holds no connection of its own: each connection it builds is stored on the view, and every
    /// handler decides between opening and closing by checking view.SerialConnection and its
    /// stream's IsOpen.
    /// </summary>
    public class ConnectionControlPresenter 
    {
        private IConnectionControl view;
        /// <summary>
        /// Shared singleton, so the subscription made in the constructor must be removed in
        /// view_ControlDisposed or the database keeps calling into a dead view.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        private CommonResources cr = new CommonResources();
        private PocketMaxRegistryHandler registryHandler = PocketMaxRegistryHandler.Instance;
        /// <summary>
        /// Set only when the user picks a file in the demo file dialog; otherwise it stays empty
        /// and is passed to FileStreamFactory as it is.
        /// </summary>
        private string ExternalDemoFileName = "";
        /// <summary>
        /// Filled when the stream reports a "BaudRate" property, and saved by CommonLaunch as the
        /// last good serial or CAN baud rate; it stays 0 if no such report arrives before launch.
        /// </summary>
        private int ConnectedBaudRate;

        /// <summary>
        /// Only wires handlers and prefills the TCP/IP fields; the port list and the other stored
        /// settings are applied later in view_ControlLoad.
        /// </summary>
        public ConnectionControlPresenter(IConnectionControl View)
        {
            view = View;

            db.PropertyChanged += new PropertyChangedEventHandler(db_PropertyChanged);  
     
            view.ControlLoad += new EventHandler(view_ControlLoad);
            view.buttonSearchClick += new EventHandler(view_buttonSearchClick);
            view.buttonDemoClick += new EventHandler(view_buttonDemoClick);
            view.buttonGoToConfigMinClick += new EventHandler(view_buttonGoToConfigMinClick);
            view.buttonGoToPocketMAXClick += new EventHandler(view_buttonGoToPocketMAXClick);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.comboBoxModeSelectedIndexChanged += new EventHandler(view_comboBoxModeSelectedIndexChanged);
            view.menuItemExitClick += new EventHandler(view_menuItemExitClick);

            //demo file events
            view.buttonDemoFileCancelClick += new EventHandler(view_buttonDemoFileCancelClick);
            view.buttonDemoFileOKClick += new EventHandler(view_buttonDemoFileOKClick);
            view.comboBoxDemoFileOptionsSelectedIndexChanged += new EventHandler(view_comboBoxDemoFileOptionsSelectedIndexChanged);
            view.comboBoxConnectionTypeSelectedIndexChanged += new EventHandler(view_comboBoxConnectionTypeSelectedIndexChanged);

            // Prefilled here so the TCP/IP panel shows the last good address and port even before
            // a connection type is chosen.
            view.textBoxIP_Text = registryHandler.SocketAddress;
            view.textBoxPort_Text = registryHandler.SocketPort;
        }

        void view_menuItemExitClick(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Index 0 is serial, 1 is TCP/IP and any other index is CAN; the matching settings panel
        /// is brought to the front.
        /// </summary>
        void view_comboBoxConnectionTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (view.comboBoxConnectionType_SelectedIndex)
            {
                case 0: ShowSerialSettingsPanel();
                    // With no serial ports listed, Search is disabled; when ports exist, the
                    // button's enabled state is left as it was.
                    if (view.comboBoxPorts_Items.Count == 0)
                    {
                        view.buttonSearch_Enabled = false;
                    }
                    break;
                case 1: ShowTCPIPConnectionPanel();
                    view.buttonSearch_Enabled = true;
                    break;
                // Also reached for index -1; the CAN panel is shown only when the combo's Text is
                // non-null.
                default: if (view.comboBoxConnectionType_Text != null)
                    { 
                    ShowCANConnectionPanel();
                    view.buttonSearch_Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// The three Show methods each send the other two panels back and bring one forward, so one
        /// settings panel is visible at a time through z-order alone.
        /// </summary>
        private void ShowSerialSettingsPanel()
        {
            view.panelTCPIPSettings_SendToBack();
            view.panelCANSettings_SendToBack();
            view.panelSerialSettings_BringToFront();
        }

        private void ShowTCPIPConnectionPanel()
        {
            view.panelSerialSettings_SendToBack();
            view.panelCANSettings_SendToBack();
            view.panelTCPIPSettings_BringToFront();
        }

        private void ShowCANConnectionPanel()
        {
            view.panelTCPIPSettings_SendToBack();
            view.panelSerialSettings_SendToBack();
            view.panelCANSettings_BringToFront();
        }

        /// <summary>
        /// Option 1 means an external file: a dialog picks it, then the OK or Cancel handler runs
        /// directly as if its button had been clicked. Other options do nothing here, including the
        /// 0 set by StartDemoClick.
        /// </summary>
        void view_comboBoxDemoFileOptionsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (view.comboBoxDemoFileOptions_SelectedIndex == 1)
            {
                OpenFileDialog demoFileDialog = new OpenFileDialog();
                if (demoFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExternalDemoFileName = demoFileDialog.FileName;
                    // Null sender and args are fine because the OK handler reads neither.
                    view_buttonDemoFileOKClick(null, null);
                }
                else
                {                   
                    view_buttonDemoFileCancelClick(null, null);
                }

                // The dialog is disposed after both outcomes; it is created fresh on each
                // selection.
                demoFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Returns the dialog to its idle state: inputs re-enabled, status cleared and the button
        /// relabelled "Demo Mode". The port name is reset to "PORTA", as in the OK handler.
        /// </summary>
        private void CancelDemoClick()
        {
            view.comboBoxMode_Enabled = true;
            view.comboBoxPorts_Enabled = true;
            view.comboBoxBaudRate_Enabled = true;
            view.comboBoxConnectionType_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.textBoxPort_Enabled = true;
            view.labelStatusLine1_Text = "";
            view.labelStatusLine2_Text = "";
            view.buttonSearch_Enabled = true;
            view.buttonDemo_Enabled = true;
            view.buttonDemo_Text = "Demo Mode";
            db.DataRxConfig.Thisport = "PORTA";
        }

        /// <summary>
        /// Only locks the inputs and swaps the status panel for the demo file panel; nothing is
        /// opened until the demo file OK handler runs.
        /// </summary>
        private void StartDemoClick()
        {
            view.buttonDemo_Enabled = false;
            view.buttonSearch_Enabled = false;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxMode_Enabled = false;
            view.comboBoxPorts_Enabled = false;
            view.comboBoxConnectionType_Enabled = false;
            view.textBoxPort_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.comboBoxDemoFileOptions_SelectedIndex = 0;
            view.panelStatus_SendToBack();
            view.panelDemoFile_BringToFront();
        }

        void view_buttonDemoClick(object sender, EventArgs e)
        {
            // The button's caption is the state flag: a caption of exactly "Cancel" means a demo
            // is active, and any other text starts one.
            if (view.buttonDemo_Text == "Cancel")
            {
                CancelDemoClick();
            }
            else
            {
                StartDemoClick();
            }
        }

        /// <summary>
        /// Undoes StartDemoClick's locking and swaps the panels back; no connection was opened, so
        /// none is closed.
        /// </summary>
        void view_buttonDemoFileCancelClick(object sender, EventArgs e)
        {
            view.buttonDemo_Enabled = true;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = true;
            view.comboBoxMode_Enabled = true;
            view.comboBoxPorts_Enabled = true;
            view.comboBoxConnectionType_Enabled = true;
            view.textBoxPort_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.panelDemoFile_SendToBack();
            view.panelStatus_BringToFront();
        }

        /// <summary>
        /// Locks every input except the Demo button, which stays enabled so the demo can be
        /// cancelled, then opens or closes a file-backed connection.
        /// </summary>
        void view_buttonDemoFileOKClick(object sender, EventArgs e)
        {
            view.panelDemoFile_SendToBack();
            view.panelStatus_BringToFront();
            view.comboBoxMode_Enabled = false;
            view.comboBoxPorts_Enabled = false;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxConnectionType_Enabled = false;
            view.textBoxPort_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.buttonSearch_Enabled = false;
            view.buttonDemo_Enabled = true;
      
            db.DataRxConfig.Thisport = "PORTA";

            // Short-circuit order matters: on null the Stream property is never touched.
            if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
            { 
                FileStreamFactory tfsf = new FileStreamFactory();
                // The selected demo option and ExternalDemoFileName decide which file the factory
                // streams from.
                tfsf.SetConnection(view.comboBoxDemoFileOptions_SelectedIndex, ExternalDemoFileName);
                view.SerialConnection = tfsf.GetSerialConnection();
                // Handlers are attached before Open so that events raised while opening already
                // reach this presenter.
                view.SerialConnection.Stream.PropertyChanged +=new StringChangedEventArgs(stream_PropertyChanged);
                view.SerialConnection.Stream.SearchStarted +=new EventHandler(stream_SearchStarted);
                view.SerialConnection.Stream.SearchCancelled+= new EventHandler(stream_SearchCancelled);
                view.SerialConnection.Stream.Connected+= new EventHandler(stream_Connected);
                view.SerialConnection.Stream.Open();
            }
            else
            {
                view.labelStatusLine1_Text = "";
                view.labelStatusLine2_Text = "";
                view.labelStatusLine3_Text = "";
                view.SerialConnection.Stream.Close();
            }

            view.labelStatusLine1_Text = "Demo Mode";
           
            view.ShowControlButtons();
        }

        /// <summary>
        /// Delegates compare equal by target and method, so removing newly built delegates detaches
        /// the ones added earlier. Only the connection currently on the view is detached.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            db.PropertyChanged -= new PropertyChangedEventHandler(db_PropertyChanged);

            if (view.SerialConnection != null)
            {
                view.SerialConnection.Stream.PropertyChanged -= new StringChangedEventArgs(stream_PropertyChanged);
                view.SerialConnection.Stream.SearchStarted -= new EventHandler(stream_SearchStarted);
                view.SerialConnection.Stream.SearchCancelled -= new EventHandler(stream_SearchCancelled);
                view.SerialConnection.Stream.Connected -= new EventHandler(stream_Connected);
            }
        }

        /// <summary>
        /// Every listed mode enables the baud-rate combo; mode 2 also shows a warning first. Any
        /// other index leaves the combo unchanged.
        /// </summary>
        void view_comboBoxModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (view.comboBoxMode_SelectedIndex == 0)
            {
                view.comboBoxBaudRate_Enabled = true;
            }
            else if (view.comboBoxMode_SelectedIndex == 1)
            {
                view.comboBoxBaudRate_Enabled = true;
            }
            else if (view.comboBoxMode_SelectedIndex == 2)
            {
                MessageBox.Show("Warning: All receiver messages will be turned off in this mode!");
                view.comboBoxBaudRate_Enabled = true;
            }
        }

        /// <summary>
        /// Connected can arrive from a stream thread, so the call is marshalled onto the UI thread
        /// when the view requires it.
        /// </summary>
        void stream_Connected(object sender, EventArgs e)
        {
            if (view.InvokeRequired)
            {
                view.Invoke(new InvokeDelegate(view.ShowControlButtons), null);
            }
            else
            {
                view.ShowControlButtons();
            }

        }

        /// <summary>
        /// Routes stream reports by name: "Status1" and "Status2" go to the status labels, and
        /// "BaudRate" is kept for CommonLaunch. Other names are ignored.
        /// </summary>
        void stream_PropertyChanged(object sender, string PropertyName, string Value)
        {
            if (PropertyName == "Status1")
            {
                view.labelStatusLine1_Text = Value;
            }
            else if (PropertyName == "Status2")
            {
                view.labelStatusLine2_Text = Value;
            }

            else if (PropertyName == "BaudRate")
            {
                // For example, a Value of "115200" stores 115200. int.Parse throws FormatException
                // if the text is not an integer.
                ConnectedBaudRate = int.Parse(Value);
            }
            
        }

        void db_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ControlsLoadingStatus")
            {
                view.labelStatusLine2_Text = db.ControlsLoadingStatus;
            }
        }

        /// <summary>
        /// While a search runs, Search stays enabled and reads Cancel, and every other input is
        /// locked.
        /// </summary>
        void stream_SearchStarted(object sender, EventArgs e)
        {
            view.labelStatusLine1_Text = "";
            view.labelStatusLine2_Text = "";
            view.buttonDemo_Enabled = false;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxPorts_Enabled = false;
            view.comboBoxMode_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.textBoxPort_Enabled = false;
            view.comboBoxConnectionType_Enabled = false;

            view.buttonSearch_Text = Resources.Cancel;
        }

        /// <summary>
        /// Reverses stream_SearchStarted and restores the Connect caption, then reports the
        /// cancellation.
        /// </summary>
        void stream_SearchCancelled(object sender, EventArgs e)
        {
            view.buttonDemo_Enabled = true;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = true;
            view.comboBoxPorts_Enabled = true;
            view.comboBoxMode_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.textBoxPort_Enabled = true;
            view.comboBoxConnectionType_Enabled = true;

            view.buttonSearch_Text = Resources.Connect;

            view.labelStatusLine1_Text = "Connect Cancelled.";
        }

        /// <summary>
        /// Must run before any search, since it initialises the database and fills the port and
        /// mode combos that view_buttonSearchClick reads.
        /// </summary>
        void view_ControlLoad(object sender, EventArgs e)
        {                  
            db.Initialize();
            // Default outcome: closing the dialog without launching exits the application.
            // CommonLaunch replaces it with Close.
            view.FormDialogResult = FormDialogResult.ExitApplication;
            
            // Default baud rate, overwritten below when a last good serial port is stored.
            view.comboBoxBaudRate_Text = "19200";
            view.comboBoxPorts_Items.Clear();

            string[] allPorts = (string[])System.IO.Ports.SerialPort.GetPortNames();

            foreach (string s in allPorts)
            {
                String serialPortName = s;

                // A name starting with "$" keeps only its second backslash-separated segment, so
                // "$dev\COM3" becomes "COM3"; a name with no backslash throws
                // IndexOutOfRangeException and is skipped.
                if (s.StartsWith(@"$"))
                {
                    try
                    {
                        String[] split_yams = s.Split(@"\".ToCharArray());
                        serialPortName = split_yams[1];
                    }
                    catch (Exception) { continue; }
                }
                else
                {
                    // Windows
                    if (s == "COM0")
                        continue;
                }


                // Strips trailing non-digit characters, so "COM3x" becomes "COM3".
                while (serialPortName[serialPortName.Length - 1] < '0' || serialPortName[serialPortName.Length - 1] > '9')
                {
                    serialPortName = serialPortName.Substring(0, serialPortName.Length - 1);
                }

                // Cuts the name at the first character above 'z' (any non-ASCII character, or one
                // of { | } ~), so "COM3é5" becomes "COM3".
                String rawname = serialPortName;
                int len = 0;

                foreach (char c in serialPortName.ToCharArray())
                {
                    if (c > 'z')
                    {
                        rawname = serialPortName.Substring(0, len);
                        break;
                    }
                    len++;
                }

                // Drops at most one trailing non-digit left by that cut: "COM3xé" becomes "COM3x",
                // then "COM3".
                if (rawname[rawname.Length - 1] < '0' || rawname[rawname.Length - 1] > '9')
                {
                    rawname = rawname.Substring(0, rawname.Length - 1);
                }

                view.comboBoxPorts_Items.Add(rawname);
            }
            // With an empty port list, setting index 0 throws, so the stored port, baud rate and
            // mode are not applied either. The exception is swallowed and the defaults stay.
            try
            {
                view.comboBoxMode_SelectedIndex = 0;
                view.comboBoxPorts_SelectedIndex = 0;
                if (registryHandler.LastGoodSerialPort.Length > 0)
                {
                    // Applied only when a last good serial port is stored, which means a serial
                    // connection was launched before.
                    view.comboBoxBaudRate_Text = registryHandler.LastGoodBaudRate.ToString();
                    view.comboBoxPorts_Text = registryHandler.LastGoodSerialPort;
                    view.comboBoxMode_SelectedIndex = registryHandler.ConnectionMode;
                }
            }
            catch (Exception )
            {
                
            }

            try
            {
                // The handler is called directly because SelectedIndexChanged fires only when the
                // index changes; this keeps the panel and Search state in step with the restored
                // type either way. Errors from an out-of-range stored index are swallowed.
                view.comboBoxConnectionType_SelectedIndex = registryHandler.ConnectionType;
                view_comboBoxConnectionTypeSelectedIndexChanged(null, null);
            }
            catch (Exception)
            {
 
            }
        } 

        /// <summary>
        /// Acts as a toggle for each connection type: with no open stream, it builds a connection
        /// through the type's factory, records the type in the database, attaches handlers and
        /// opens it. Otherwise, it clears the status lines, closes the stream and hides the launch
        /// buttons.
        /// </summary>
        void view_buttonSearchClick(object sender, EventArgs e)
        {
            if (view.comboBoxConnectionType_SelectedIndex == 0)
            {
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    SerialPortFactory spf = new SerialPortFactory();
                    // int.Parse throws FormatException on baud-rate text that is not an integer.
                    spf.SetConnection(view.comboBoxPorts_Text, int.Parse(view.comboBoxBaudRate_Text), view.comboBoxMode_SelectedIndex);
                    db.connectionTpe = ConnectionDeviceType.SERIAL_CONNECTION;
                    view.SerialConnection = spf.GetConnection();

                    // Set before Open so that the timeout rule is in force for the search.
                    view.SerialConnection.Stream.IgnoreTimeout = false;

                    view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                    view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                    view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                    view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);

                    view.SerialConnection.Stream.Open();
                }
                else
                {
                    view.labelStatusLine1_Text = "";
                    view.labelStatusLine2_Text = "";
                    view.labelStatusLine3_Text = "";
                    view.SerialConnection.Stream.Close();
                    // This branch marshals HideControlButtons onto the UI thread when needed; the
                    // TCP/IP and CAN branches call it directly.
                    if (view.InvokeRequired)
                    {
                        view.Invoke(new InvokeDelegate(view.HideControlButtons), null);
                    }
                    else
                    {
                        view.HideControlButtons();
                    }

                }
            }
            else if (view.comboBoxConnectionType_SelectedIndex == 1) //TCP option
            {
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    SocketFactory spf = new SocketFactory();
                    // Address and port are passed as the raw text from the view's boxes.
                    spf.SetConnection(view.textBoxIP_Text, view.textBoxPort_Text);
                    db.connectionTpe = ConnectionDeviceType.TCPIP_CONNECTION;
                    view.SerialConnection = spf.GetSerialConnection();

                    view.SerialConnection.Stream.IgnoreTimeout = false;

                    view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                    view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                    view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                    view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);

                    view.SerialConnection.Stream.Open();
                }
                else
                {
                    view.labelStatusLine1_Text = "";
                    view.labelStatusLine2_Text = "";
                    view.labelStatusLine3_Text = "";
                    view.SerialConnection.Stream.Close();
                    view.HideControlButtons();
                }
            }
            else
            {
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    CANFactory spf = new CANFactory();
                    // TrimEnd removes any trailing run of the characters k, b, p and s rather than
                    // the word itself, so "500kbps" gives "500" and then "500000", and "1000kbps"
                    // gives "1000000".
                    string channel = view.comboBoxCANBaudRate_Text.TrimEnd("kbps".ToCharArray())+ "000";
                    // The connection type text is passed as the first two arguments.
                    spf.SetConnection(view.comboBoxConnectionType_Text, view.comboBoxConnectionType_Text,channel);
                    db.connectionTpe = ConnectionDeviceType.CAN_CONNECTION;
                    view.SerialConnection = spf.GetSerialConnection();

                    view.SerialConnection.Stream.IgnoreTimeout = false;

                    view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                    view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                    view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                    view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);

                    view.SerialConnection.Stream.Open();
                }
                else
                {
                    view.labelStatusLine1_Text = "";
                    view.labelStatusLine2_Text = "";
                    view.labelStatusLine3_Text = "";
                    view.SerialConnection.Stream.Close();
                    view.HideControlButtons();
                }
            }
        }

        void view_buttonGoToPocketMAXClick(object sender, EventArgs e)
        {
            LaunchPocketMAX();
        }

        void view_buttonGoToConfigMinClick(object sender, EventArgs e)
        {
            LaunchConfigMin();       
        }

        /// <summary>
        /// Shared by both launch paths: it locks the buttons and, unless the database reports demo
        /// mode, saves the connection type and the last good settings for that type. It then stores
        /// the receiver's original config and closes the dialog.
        /// </summary>
        private void CommonLaunch()
        {        
            view.DisableControlButtons();
            view.buttonSearch_Enabled = false;
            view.buttonDemo_Enabled = false;

            if (!db.runningInDemoMode)
            {
                // Saved before the type-specific values, so a later load restores the right panel
                // through view_ControlLoad.
                registryHandler.ConnectionType = view.comboBoxConnectionType_SelectedIndex;

                if (view.comboBoxConnectionType_SelectedIndex == 1)
                {
                    //last good connection info is IP address and port
                    registryHandler.SocketAddress = view.textBoxIP_Text;
                    registryHandler.SocketPort = view.textBoxPort_Text;
                }
                else if (view.comboBoxConnectionType_SelectedIndex == 2)
                {
                     //last good connection info is baud rate
                    registryHandler.LastCANBaudRate = ConnectedBaudRate;
                }
                else
                {
                    //last good connection info is COM port and baud rate
                    registryHandler.LastGoodBaudRate = ConnectedBaudRate;
                    registryHandler.LastGoodSerialPort = view.comboBoxPorts_Text;
                }

                //last good connection mode.
                if (view.comboBoxMode_SelectedIndex == 2)
                {
                    registryHandler.ConnectionMode = 0; //the datareceiving always starts with in standard mode.
                }
                else
                {
                    registryHandler.ConnectionMode = view.comboBoxMode_SelectedIndex;
                }
            }

            db.StoreOriginalReceiverConfig();
            view.FormDialogResult = FormDialogResult.Close;
            // FormDialogResult.Close replaces the ExitApplication default set on load, so closing
            // here does not exit.
            view.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs CommonLaunch first, then sets the mode flags and enables message updates before the
        /// view loads the Quick Config controls, so the loading code sees the flags.
        /// </summary>
        private void LaunchConfigMin()
        {
            CommonLaunch();
     
            db.runningInFullPocketMax = false;
            db.OperatingInConfigMinMode = true;
            view.labelStatusLine2_Text = "Loading Quick Config...";
            db.JshowMessagesUpdateEnabled = true;
            view.OnLoadConfigMinControls();
        }

        /// <summary>
        /// Needs an existing connection, since it reconfigures the receiver through
        /// view.SerialConnection's Configurator before the view loads the full controls with
        /// message updates disabled.
        /// </summary>
        private void LaunchPocketMAX()
        {
            CommonLaunch();

            db.runningInFullPocketMax = true;
            db.OperatingInConfigMinMode = false;
            string meltanoAppName = Resources.ApplicationNameMELTANO;
            view.labelStatusLine2_Text = "Configuring Receiver for " + meltanoAppName+"...";
            
            view.SerialConnection.Configurator.SetupRequiredMessages(false);
            view.labelStatusLine2_Text = "Loading " + meltanoAppName + "...";
            db.JshowMessagesUpdateEnabled = false;
            view.OnLoadPocketMaxControls();
        }

        
    }


}
