/*
 * Runs the connection dialog for a GPS receiver by driving an IConnectionControl view, the
 * GPSDatabase singleton and the registry settings. The constructor subscribes to the view's and
 * the database's events, and view_ControlLoad fills the port list and restores the last saved
 * settings. The Connect button and the demo-file panel build a stream through a serial, socket or
 * file factory and store it in view.SerialConnection. The stream's events then drive the status
 * lines and which controls are enabled. Once a connection exists, the two launch buttons go
 * through CommonLaunch, which saves the settings and closes the dialog before loading one of two
 * control sets.
 */
using System;
using System.ComponentModel;
using CommonCode;

namespace PM3
{
    public class ConnectionControlPresenter
    {
        /// <summary>
        /// Every handler reads and writes the view's properties; the view's SerialConnection holds
        /// the one open stream that the connect, demo and launch paths share.
        /// </summary>
        private IConnectionControl view;
        private GPSDatabase db = GPSDatabase.Instance;
        private CommonResources cr = new CommonResources();
        private PocketMaxRegistryHandler registryHandler = PocketMaxRegistryHandler.Instance;
        /// <summary>
        /// Filled only when a file is picked in the open-file dialog, then passed to the file
        /// factory together with the demo option index.
        /// </summary>
        private string ExternalDemoFileName = "";
        /// <summary>
        /// Set only from the stream's "BaudRate" property and written to the registry in
        /// CommonLaunch; it stays 0 if no such property was reported.
        /// </summary>
        private int ConnectedBaudRate = 0;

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
            view.buttonDemoFileCancelClick += new EventHandler(view_buttonDemoFileCancelClick);
            view.buttonDemoFileOKClick += new EventHandler(view_buttonDemoFileOKClick);
            view.comboBoxDemoFileOptionsSelectedIndexChanged += new EventHandler(view_comboBoxDemoFileOptionsSelectedIndexChanged);
            view.comboBoxConnectionTypeSelectedIndexChanged += new EventHandler(view_comboBoxConnectionTypeSelectedIndexChanged);

            // Restores the saved socket address and port when the presenter is built, before the
            // view's load event fills in the serial settings.
            view.textBoxIP_Text = registryHandler.SocketAddress; 
            view.textBoxPort_Text = registryHandler.SocketPort; 
        }

        void view_menuItemExitClick(object sender, EventArgs e)
        {
            // Mono raises the main window's Closing on Application.Exit, which cancels it; the dialog then
            // closes with its ExitApplication result and the main window ends the program
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            System.Windows.Forms.Application.Exit();
        }

        void view_comboBoxConnectionTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selected index values are compared with the ConnectionDeviceType values, so the
            // combo box items must be in the same order as that enum.
            switch (view.comboBoxConnectionType_SelectedIndex)
            {
                case ((int)ConnectionDeviceType.SERIAL_CONNECTION):
                    {
                        ShowSerialSettingsPanel();
                        
                        // A serial connection needs a port name from this list, so with an empty
                        // list the Connect button is greyed out.
                        if (view.comboBoxPorts_Items.Count == 0)
                        {
                            // There are no available com ports, so disable the Connect button.
                            view.buttonSearch_Enabled = false;
                        }
                        break;
                    }
                    
                case ((int)ConnectionDeviceType.TCPIP_CONNECTION):
                    {
                        ShowTCPIPConnectionPanel();
                        view.buttonSearch_Enabled = true;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The serial and TCP/IP panels share one area, and z-order decides which one is visible.
        /// </summary>
        private void ShowSerialSettingsPanel()
        {
            view.panelTCPIPSettings_SendToBack();
            view.panelSerialSettings_BringToFront();
        }

        private void ShowTCPIPConnectionPanel()
        {
            view.panelSerialSettings_SendToBack();
            view.panelTCPIPSettings_BringToFront();
        }

        void view_comboBoxDemoFileOptionsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only option 1 opens a file dialog; option 0 is left for the OK button, which passes
            // index 0 to the file factory.
            if (view.comboBoxDemoFileOptions_SelectedIndex == 1)
            {
                CustomControls.OpenFileDialogCEView dlg = new CustomControls.OpenFileDialogCEView();
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {
                    ExternalDemoFileName = dlg.FileName;
                    // Calling the OK handler directly means picking a file starts the demo at
                    // once, while dismissing the dialog goes through the cancel handler, which
                    // re-enables the controls and shows the status panel again.
                    view_buttonDemoFileOKClick(null, null);
                }
                else
                {
                    view_buttonDemoFileCancelClick(null, null);
                }
            }
        }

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

            // Demo cancel and demo OK both set the receiver port to "PORTA".
            db.DataRxConfig.Thisport = "PORTA";
            
        }
        
        private void StartDemoClick()
        {
            // Locks every connection setting and swaps the status panel for the demo-file panel.
            // Resetting the option to index 0 does not open the file dialog, because only index 1
            // does.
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
            // The Demo button's own caption picks the action: "Cancel" restores the connection
            // settings, and any other caption starts demo file selection.
            if (view.buttonDemo_Text == "Cancel")
            {
                CancelDemoClick(); 
            }
            else
            {
                StartDemoClick();
            }
        }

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

        void view_buttonDemoFileOKClick(object sender, EventArgs e)
        {
            // The demo file panel is closed first, so the status panel is the one that shows "Demo
            // Mode" below.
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

            // Temporarly replace the user portA selected with demo port
            db.DataRxConfig.Thisport = "PORTA";
            
            // Acts as a toggle: with no stream or a closed stream, it opens a file-backed stream;
            // with an open stream, it clears the status lines and closes it.
            if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
            {
                FileStreamFactory dfsf = new FileStreamFactory();
                dfsf.SetConnection(view.comboBoxDemoFileOptions_SelectedIndex, ExternalDemoFileName);
                view.SerialConnection = dfsf.GetSerialConnection();

                // These are the same four handlers that the Connect path attaches, so status text
                // and the Connected event behave the same for a demo file as for a live port.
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
            }

            // Runs in both branches, so the status reads "Demo Mode" and the control buttons are
            // shown whether the stream was just opened or just closed.
            view.labelStatusLine1_Text = "Demo Mode";
            
            view.ShowControlButtons(); 
        }

        void view_ControlDisposed(object sender, EventArgs e)
        {
            // Removing with new delegate instances works because C# delegates compare equal when
            // their target and method match. Only the stream currently held by the view is
            // unhooked.
            db.PropertyChanged -= new PropertyChangedEventHandler(db_PropertyChanged);
            if (view.SerialConnection != null)
            {
                view.SerialConnection.Stream.PropertyChanged -= new StringChangedEventArgs(stream_PropertyChanged);
                view.SerialConnection.Stream.SearchStarted -= new EventHandler(stream_SearchStarted);
                view.SerialConnection.Stream.SearchCancelled -= new EventHandler(stream_SearchCancelled);
                view.SerialConnection.Stream.Connected -= new EventHandler(stream_Connected);
            }
        }

        void view_comboBoxModeSelectedIndexChanged(object sender, EventArgs e)
        {
            // Every listed mode enables the baud rate box; SPAN first shows a modal warning.
            if (view.comboBoxMode_SelectedIndex == (int)ConnectionModePolled.GREEN)
            {
                view.comboBoxBaudRate_Enabled = true;
            }
            else if (view.comboBoxMode_SelectedIndex == (int)ConnectionModePolled.NARROW)
            {
                view.comboBoxBaudRate_Enabled = true;
            }
            else if (view.comboBoxMode_SelectedIndex == (int)ConnectionModePolled.SPAN)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Warning: All receiver messages will be turned off in this mode!");
                view.comboBoxBaudRate_Enabled = true;
            }
        }

        /// <summary>
        /// Stream connected, so show navigational buttons
        /// </summary>
        void stream_Connected(object sender, EventArgs e)
        {
            // The Connected event may arrive on the stream's thread, so ShowControlButtons is
            // marshalled to the UI thread when InvokeRequired says so.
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
        /// Load status messages
        /// </summary>
        void stream_PropertyChanged(object sender, string PropertyName, string Value)
        {
            // The stream reports changes as name/value string pairs; names it does not list here
            // are ignored.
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
                // Value must be a decimal integer string, because Int32.Parse throws for anything
                // else.
                ConnectedBaudRate = Int32.Parse(Value);
            }
        }

        void db_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ControlsLoadingStatus")
            {
                view.labelStatusLine2_Text = db.ControlsLoadingStatus;
            }
        }

        void stream_SearchStarted(object sender, EventArgs e)
        {
            view.labelStatusLine1_Text = "";
            view.labelStatusLine2_Text = "";
            
            // Locks all settings while a search runs but leaves Connect enabled with a Cancel
            // caption, so the same button can stop the search.
            view.buttonDemo_Enabled = false;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = false;
            view.comboBoxPorts_Enabled = false;
            view.comboBoxMode_Enabled = false;
            view.textBoxIP_Enabled = false;
            view.textBoxPort_Enabled = false;
            view.comboBoxConnectionType_Enabled = false;
            view.buttonSearch_Text = Properties.Resources.Cancel;
        }

        void stream_SearchCancelled(object sender, EventArgs e)
        {
            // Reverses stream_SearchStarted control by control; the TCP branch of the Connect
            // handler also calls it directly after closing the socket.
            view.buttonDemo_Enabled = true;
            view.buttonSearch_Enabled = true;
            view.comboBoxBaudRate_Enabled = true;
            view.comboBoxPorts_Enabled = true;
            view.comboBoxMode_Enabled = true;
            view.textBoxIP_Enabled = true;
            view.textBoxPort_Enabled = true;
            view.comboBoxConnectionType_Enabled = true;

            view.buttonSearch_Text = Properties.Resources.Connect;
            view.labelStatusLine1_Text = "Connect Cancelled.";
        }

        void view_ControlLoad(object sender, EventArgs e)
        {
            // The database is initialized before any settings are read or any connection is made.
            db.Initialize();

            // ExitApplication stays the dialog's result unless CommonLaunch replaces it with
            // Close, so closing the dialog without launching means exit.
            view.FormDialogResult = FormDialogResult.ExitApplication;
            // Default baud rate, replaced below if a last good serial port was saved.
            view.comboBoxBaudRate_Text = "19200";

            view.comboBoxPorts_Items.Clear();

            string[] PortNameList = System.IO.Ports.SerialPort.GetPortNames();
            string PortName;

            foreach (string s in PortNameList)
            {
                PortName = s;

                // Names starting with "$" keep only the part after the first backslash, e.g.
                // "$x\COM7" becomes "COM7". With no backslash, strings[1] throws and the entry is
                // skipped.
                if (PortName.StartsWith(@"$"))
                {
                    try
                    {
                        string[] strings = PortName.Split(@"\".ToCharArray());
                        PortName = strings[1];
                    }
                    catch
                    {
                        continue;
                    }
                }
                if (s == "COM0")
                {
                    continue;
                }
                // Strips trailing non-digit characters, e.g. "COM3:" becomes "COM3".
                while (!((PortName[PortName.Length - 1] >= '0') &&
                    (PortName[PortName.Length - 1] <= '9')))
                {
                    PortName = PortName.Substring(0, PortName.Length - 1);
                }

                string Temp = PortName;
                int Index = 0;
                // Cuts the name at the first character above 'z', e.g. "COM3é5" becomes "COM3".
                // When no such character is found, Temp stays the full name.
                foreach (char ch in PortName.ToCharArray())
                {
                    if (ch > 'z')
                    {
                        Temp = PortName.Substring(0, Index);
                        break;
                    }
                    Index++;
                }

                // Drops at most one trailing non-digit left after that cut.
                if (!((Temp[Temp.Length - 1] >= '0') &&
                        (Temp[Temp.Length - 1] <= '9')))
                {
                    Temp = Temp.Substring(0, Temp.Length - 1);
                }

                view.comboBoxPorts_Items.Add(Temp);
            }

            // One catch covers this whole block. If selecting index 0 throws because the port list
            // is empty, the registry values below are not applied either.
            try
            {
                // Initialize serial port settings
                view.comboBoxMode_SelectedIndex = (int)ConnectionModePolled.GREEN;
                view.comboBoxPorts_SelectedIndex = 0;
                
                // A saved serial port is the sign that earlier settings exist; CommonLaunch writes
                // it together with the baud rate and mode.
                if (registryHandler.LastGoodSerialPort.Length > 0)
                {
                    view.comboBoxBaudRate_Text = registryHandler.LastGoodBaudRate.ToString();
                    view.comboBoxPorts_Text = registryHandler.LastGoodSerialPort;
                    view.comboBoxMode_SelectedIndex = registryHandler.ConnectionMode;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Initialize connection type 
                view.comboBoxConnectionType_SelectedIndex = registryHandler.ConnectionType;
                // Called directly so the restored connection type also shows its settings panel
                // and sets the Connect button state.
                view_comboBoxConnectionTypeSelectedIndexChanged(null, null);    
            }
            catch (Exception)
            {
            }
        }

        void view_buttonSearchClick(object sender, EventArgs e)
        {
            if (view.comboBoxConnectionType_SelectedIndex == ((int)ConnectionDeviceType.SERIAL_CONNECTION))
            {
                // Connect is a toggle: with no open stream it builds one from the factory and
                // opens it; otherwise it closes the stream and hides the launch buttons.
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    SerialPortFactory serPortConn = new SerialPortFactory();
                    // The baud rate text is parsed here, so a non-numeric entry throws before any
                    // connection object is created.
                    serPortConn.SetConnection(view.comboBoxPorts_Text, Int32.Parse(view.comboBoxBaudRate_Text), view.comboBoxMode_SelectedIndex);
                    db.connectionTpe = ConnectionDeviceType.SERIAL_CONNECTION; 
                    view.SerialConnection = serPortConn.GetConnection();
                    // Live serial and socket connections set IgnoreTimeout to false; the demo file
                    // path leaves it untouched.
                    view.SerialConnection.Stream.IgnoreTimeout = false;
                    view.SerialConnection.Stream.PropertyChanged += new StringChangedEventArgs(stream_PropertyChanged);
                    view.SerialConnection.Stream.SearchStarted += new EventHandler(stream_SearchStarted);
                    view.SerialConnection.Stream.SearchCancelled += new EventHandler(stream_SearchCancelled);
                    view.SerialConnection.Stream.Connected += new EventHandler(stream_Connected);
                    // Opening comes after every handler is attached, so SearchStarted, status
                    // changes and Connected raised during Open reach this presenter.
                    view.SerialConnection.Stream.Open();
                }
                else
                {
                    view.labelStatusLine1_Text = "";
                    view.labelStatusLine2_Text = "";
                    view.labelStatusLine3_Text = "";
 
                    view.SerialConnection.Stream.Close();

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
            else if (view.comboBoxConnectionType_SelectedIndex == ((int)ConnectionDeviceType.TCPIP_CONNECTION))
            {
                if (view.SerialConnection == null || !view.SerialConnection.Stream.IsOpen)
                {
                    SocketFactory tcpSocketConn = new SocketFactory();
                    // Address and port are passed as the text box strings; the socket factory does
                    // the parsing.
                    tcpSocketConn.SetConnection(view.textBoxIP_Text, view.textBoxPort_Text);
                    db.connectionTpe = ConnectionDeviceType.TCPIP_CONNECTION;
                    view.SerialConnection = tcpSocketConn.GetSerialConnection();                    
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
                    // After closing the socket, this path calls stream_SearchCancelled itself to
                    // unlock the settings and reset the Connect caption.
                    stream_SearchCancelled(this, EventArgs.Empty);
                    view.HideControlButtons();
                }
            }
        }

        private void view_buttonGoToPocketMAXClick(object sender, EventArgs e)
        {
            LaunchPocketMAX();
        }

        private void view_buttonGoToConfigMinClick(object sender, EventArgs e)
        {
            LaunchConfigMin();
        }

        /// <summary>
        /// Shared first half of both launch paths: it locks the dialog, saves settings when not in
        /// demo mode, records the receiver config, then sets the results that close the dialog.
        /// </summary>
        private void CommonLaunch()
        {
            view.DisableControlButtons(); 

            view.buttonSearch_Enabled = false;
            view.buttonDemo_Enabled = false;
            
            // Demo runs leave the registry alone, so a demo session never overwrites the last real
            // connection settings.
            if (!db.runningInDemoMode)
            {
                // Save this to the registry and restore it the next time the application is launched
                registryHandler.ConnectionType = view.comboBoxConnectionType_SelectedIndex;
                if (view.comboBoxConnectionType_SelectedIndex == ((int)ConnectionDeviceType.TCPIP_CONNECTION))
                {
                    registryHandler.SocketAddress = view.textBoxIP_Text;
                    registryHandler.SocketPort = view.textBoxPort_Text;
                }
                else if (view.comboBoxConnectionType_SelectedIndex == ((int)ConnectionDeviceType.CAN_CONNECTION))
                {
                    // A CAN connection saves only the baud rate; the serial branch (the else)
                    // saves both the baud rate and the port name.
                    registryHandler.LastCANBaudRate = ConnectedBaudRate;
                }
                else
                {
                    registryHandler.LastGoodBaudRate = ConnectedBaudRate;
                    registryHandler.LastGoodSerialPort = view.comboBoxPorts_Text;
                }
                
                // Span and green connection modes are both polled    
                if(view.comboBoxMode_SelectedIndex == (int)ConnectionModePolled.SPAN)
                {
                    // SPAN is never saved, so the next start restores GREEN and the SPAN warning
                    // is not triggered automatically.
                    registryHandler.ConnectionMode = (int)ConnectionModePolled.GREEN; // set it back... no point in saving the "less green" mode
                }
                else
                {
                    registryHandler.ConnectionMode = view.comboBoxMode_SelectedIndex;
                }
            }

            // Called on every launch, including demo runs, before either mode changes the receiver
            // setup.
            db.StoreOriginalReceiverConfig();
            // FormDialogResult is set before DialogResult, so Close is already in place when the
            // dialog's result is read.
            view.FormDialogResult = FormDialogResult.Close;
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel; 
        }

        private void LaunchConfigMin()
        {
            CommonLaunch();

            // Quick Config mode: the two database mode flags are set as opposites, and the
            // JshowMessagesUpdateEnabled flag is turned on.
            db.runningInFullPocketMax = false; 
            db.OperatingInConfigMinMode = true;
            view.labelStatusLine2_Text = "Loading Quick Config...";
            db.JshowMessagesUpdateEnabled = true;

            view.OnLoadConfigMinControls(); 
        }

        private void LaunchPocketMAX()
        {
            CommonLaunch();

            db.runningInFullPocketMax = true; 
            db.OperatingInConfigMinMode = false;
            String AppName = Properties.Resources.ApplicationNameHGPS;
            view.labelStatusLine2_Text = "Configuring Receiver for " + AppName + "...";

            // Requires view.SerialConnection to be set, which holds once a connect or demo has
            // shown the launch buttons. The receiver is set up before the PocketMAX controls are
            // loaded.
            view.SerialConnection.Configurator.SetupRequiredMessages(false);

            view.labelStatusLine2_Text = "Loading " + AppName + "...";
            // The full application turns JshowMessagesUpdateEnabled off, the opposite of the Quick
            // Config path.
            db.JshowMessagesUpdateEnabled = false;

            view.OnLoadPocketMaxControls(); 
        }
    }
}
