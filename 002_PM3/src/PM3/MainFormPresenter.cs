/*
 * Drives the main window of a receiver configuration tool. It listens to the view's load, menu and
 * close events, opens the modal connection, load, save and timeout dialogs, and builds the set of
 * feature tabs that suits the connected receiver. Receiver facts come from the shared GPSDatabase
 * instance, whose flags and ControlVersion decide which Show methods run and which tabs are
 * removed. LoadedControls holds the control-type id of every open tab in the same order as the
 * view's tab pages, so every add and remove must touch both at the same index. A one-second timer
 * watches the serial stream for silence and, once a differential-type change has held for a while,
 * reloads the tabs.
 */
namespace PM3
{
  using PM3.Controls;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.IO;
  using System.Reflection;
  using System.Windows.Forms;

    /// <summary>
    /// Has no UI of its own: every visible change goes through IMainFormView. It must be built
    /// before the form loads, because ShowConnectionControl only runs from the view's MainFormLoad
    /// event, which the constructor subscribes to.
    /// </summary>
    public class MainFormPresenter
    {
        /// <summary>
        /// Counts timer ticks between checks for a quiet stream. The check runs when the count
        /// reaches 4 and then resets it.
        /// </summary>
        private int countTimer;
        /// <summary>
        /// Supplies the integer id for each kind of tab. Because LoadedControls is kept sorted by
        /// these ids, their order sets where each tab appears in the view.
        /// </summary>
        private ControlTypes controlTypes = new ControlTypes();
        /// <summary>
        /// Shared receiver state. Device flags, ControlVersion, DataRxConfig, the logging flag and
        /// the loading-status text are all read or written through this one instance.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// Number of consecutive ticks on which DataRxConfig.DiffTypeChanged has been seen true. It
        /// goes back to 0 whenever the flag is seen false and after each reload.
        /// </summary>
        private int DiffChangedCount;
        /// <summary>
        /// Each feature has a TabPage field and a control field. Its Show method replaces both when
        /// it builds the tab. Removing the tab disposes the page but leaves these fields set, so
        /// they can refer to disposed objects until the tab is built again.
        /// </summary>
        private System.Windows.Forms.TabPage AboutTabPage;
        private AboutControlView AboutTabControl;
        private System.Windows.Forms.TabPage BaseTabPage;
        private BaseControlView BaseTabControl;
        private System.Windows.Forms.TabPage BeaconStatusTabPage;
        private BeaconStatusControlView BeaconStatusTabControl;
        private System.Windows.Forms.TabPage BeaconTuneTabPage;
        private BeaconTuneControlView BeaconTuneTabControl;
        /// <summary>
        /// While true, any request to close the main form becomes a save-settings prompt and the
        /// close is cancelled. Only ShowConnectionControl sets it false, when the connection dialog
        /// returns ExitApplication.
        /// </summary>
        private bool CancelMainFormClose = true;
        private System.Windows.Forms.TabPage EDiffSetupTabPage;
        private EDiffSetupControlView EDiffSetupTabControl;
        private System.Windows.Forms.TabPage HeadingSetupTabPage;
        private HeadingSetupControlView HeadingSetupTabControl;
        private System.Windows.Forms.TabPage HeadingStatusTabPage;
        private HeadingStatusControlView HeadingStatusTabControl;
        private System.Windows.Forms.TabPage IQFuzzBallTabPage;
        private IQFuzzBall IQFuzzBallTabControl;
        private System.Windows.Forms.TabPage LBandTabPage;
        private LBand_Atlas LBandTabControl;
        /// <summary>
        /// Sorted control-type ids of the open tabs. Entry i always describes view tab page i,
        /// which is why every removal takes one index from IndexOf and applies it to both this list
        /// and tabControl1_TabPages.
        /// </summary>
        private System.Collections.Generic.List<int> LoadedControls = new List<int>();
        private System.Windows.Forms.TabPage LinkPortsTabPage;
        private LinkPortsControlView LinkPortsTabControl;
        private System.Windows.Forms.TabPage LogMessagesTabPage;
        private LogMessagesControlView LogMessagesTabControl;
        private System.Windows.Forms.TabPage miniVTabPage;
        private PM3.Controls.miniVTestControl miniVControl;
        private System.Windows.Forms.TabPage NtripTabPage;
        private PM3.Controls.NtripClientControl NtripTabControl;
        private System.Windows.Forms.TabPage PlotTabPage;
        private PlotControlView PlotTabControl;
        private System.Windows.Forms.TabPage PositionTabPage;
        private PositionControlView PositionTabControl;
        private System.Windows.Forms.TabPage PrecisionTabPage;
        private PrecisionControlView PrecisionTabControl;
        private System.Windows.Forms.TabPage ReceiverConfigTabPage;
        private ReceiverConfigControlView ReceiverConfigTabControl;
        private System.Windows.Forms.TabPage RTKTabPage;
        private RTKControlView RTKTabControl;
        private System.Windows.Forms.TabPage S320AboutTabPage;
        private S320AboutControlView S320AboutTabControl;
        private System.Windows.Forms.TabPage S320UITabPage;
        private S320UIControlView S320UITabControl;
        private System.Windows.Forms.TabPage SatellitesTabPage;
        private SatellitesControlView SatellitesTabControl;
        private System.Windows.Forms.TabPage SBASTabPage;
        private SBASControlView SBASTabControl;
        /// <summary>
        /// Null until the connection dialog raises one of its load events. Most tab controls
        /// receive this connection in their constructor, so each tab keeps whichever connection was
        /// current when it was built.
        /// </summary>
        private CommonCode.SerialConnection mySerialConnection;
        private System.Windows.Forms.TabPage SetupPortATabPage;
        private SetupPortAControlView SetupPortATabControl;
        private System.Windows.Forms.TabPage SetupPortBTabPage;
        private SetupPortBControlView SetupPortBTabControl;
        private System.Windows.Forms.TabPage SetupPortBT1TabPage;
        private SetupPortBT1ControlView SetupPortBT1TabControl;
        private System.Windows.Forms.TabPage SetupPortBT2TabPage;
        private SetupPortBT2ControlView SetupPortBT2TabControl;
        private System.Windows.Forms.TabPage SetupPortCANTabPage;
        private SetupPortCAN SetupPortCANTabControl;
        private System.Windows.Forms.TabPage SetupPortCTabPage;
        private SetupPortCControlView SetupPortCTabControl;
        private System.Windows.Forms.TabPage SetupPortUTabPage;
        private SetupPortUControlView SetupPortUTabControl;
        /// <summary>
        /// A Windows Forms timer, so it ticks on the UI thread. The tick handler disables it around
        /// modal dialogs and reloads so that no further tick runs inside that work.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private System.Windows.Forms.TabPage TerminalTabPage;
        private TerminalControlView TerminalTabControl;
        private System.Windows.Forms.TabPage uhfRadioTabPage;
        private PM3.Controls.uhfRadioControl uhfRadioCntrl;
        private IMainFormView view;


        /// <summary>
        /// Recreated on every ShowConnectionControl call. The load-event handlers read
        /// SerialConnection from it while the dialog is still open.
        /// </summary>
        private ConnectionControlView ConnectionFrmControl;
        /// <summary>
        /// Used by both save paths: the silent save from the menu and the modal save shown when the
        /// form tries to close.
        /// </summary>
        private SaveSettingsControlView SaveSettingsFrmControl;
        /// <summary>
        /// Passed by reference into each new ConnectionControlView. The dialog can therefore fill
        /// or replace the list stored here and find it again on the next connection.
        /// </summary>
        private List<string> alCANRxList;

        /// <summary>
        /// Subscribes to the view's events and starts the watchdog timer. The tick handler skips
        /// its stream checks while mySerialConnection is null, so the timer can run before any
        /// connection exists.
        /// </summary>
        public MainFormPresenter(IMainFormView View)
        {
            this.view = View;
            view.PictureBoxCloseClick += new EventHandler(view_PictureBoxCloseClick);
            view.MainFormClosing += new System.ComponentModel.CancelEventHandler(view_MainFormClosing);
            view.MainFormLoad += new EventHandler(view_MainFormLoad);
            view.ExitMenuClick += new EventHandler(view_ExitMenuClick);
            view.LoadProfileMenuClick += new EventHandler(view_LoadProfileMenuClick);
            view.LoadAllControlsMenuClick += new EventHandler(view_LoadAllControlsMenuClick);
            view.menuItemSaveSettingsClick += new EventHandler(view_menuItemSaveSettingsClick);
            this.timer1.Enabled = true;
            // 1000 milliseconds, so one tick per second. The 4-tick, 3-second, 15-second and
            // 10-count limits in timer1_Tick are measured against this rate.
            this.timer1.Interval = 0x3e8;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
        }

        /// <summary>
        /// The Load Profile menu item opens a file picker and then the load dialog.
        /// </summary>
        private void view_LoadProfileMenuClick(object sender, EventArgs e)
        {
            this.ShowLoadConfigControl();
        }

        /// <summary>
        /// Rebuilds the tab set on demand, using the same mode choice as the timer and the save
        /// dialog's reset. Full mode loads every applicable tab; otherwise the reduced
        /// configuration set is loaded. Tabs that are already open stay as they are.
        /// </summary>
        private void view_LoadAllControlsMenuClick(object sender, EventArgs e)
        {
            if (this.db.runningInFullPocketMax)
            {
                this.LoadPocketMaxControls();
            }
            else
            {
                this.LoadConfigMinControls();
            }
        }

        /// <summary>
        /// Saves settings without asking the user. The dialog is shown non-modally only so that its
        /// layout exists, its save action is called directly, and then it is closed. IgnoreTimeout
        /// is raised for the whole sequence so the timer's 15-second silence check cannot open the
        /// timeout dialog while the receiver is busy saving. This path reads
        /// mySerialConnection.Stream directly, so a connection must already have been made.
        /// </summary>
        private void view_menuItemSaveSettingsClick(object sender, EventArgs e)
        {
            this.mySerialConnection.Stream.IgnoreTimeout = true;
            this.SaveSettingsFrmControl = new SaveSettingsControlView(this.mySerialConnection);
            // If the save raises ResetControls, the tabs are reloaded through
            // SaveSettingsFrmControl_ResetControls while the dialog is still open.
            this.SaveSettingsFrmControl.ResetControls += new EventHandler(this.SaveSettingsFrmControl_ResetControls);
            this.SaveSettingsFrmControl.StartPosition = FormStartPosition.CenterScreen;
            SaveSettingsFrmControl.Show(); // to render for a calculation
            this.SaveSettingsFrmControl.OnButtonSaveClick();
            this.SaveSettingsFrmControl.Close(); // close it
            this.mySerialConnection.Stream.IgnoreTimeout = false;

        }
        /// <summary>
        /// Setting the flag true sends the close through view_MainFormClosing, which offers the
        /// save dialog and cancels the close instead of ending the program.
        /// </summary>
        private void view_ExitMenuClick(object sender, EventArgs e)
        {
            this.CancelMainFormClose = true;
            this.view.Close();
        }

        /// <summary>
        /// Removes the BT1 and BT2 setup tabs, and also the PortC tab when bRemovePortC is true,
        /// from both LoadedControls and the view. Each IndexOf is taken just before its own removal
        /// because removing a tab shifts every later index down by one. A type that is not loaded
        /// returns -1 and is skipped, so calling this when none of these tabs is open changes
        /// nothing.
        /// </summary>
        private void RemoveBT_and_PortC(bool bRemovePortC)
        {
            // if no BT ports then remove the BT1 and BT2  controls if existing
            int iii = this.LoadedControls.IndexOf(this.controlTypes.SetupPortBT1ControlView);
            if (iii > -1)
            {
                this.LoadedControls.RemoveAt(iii);
                this.view.tabControl1_TabPages[iii].Dispose();
            }

            iii = this.LoadedControls.IndexOf(this.controlTypes.SetupPortBT2ControlView);
            if (iii > -1)
            {
                this.LoadedControls.RemoveAt(iii);
                this.view.tabControl1_TabPages[iii].Dispose();
            }

            if (bRemovePortC)
            {
                iii = this.LoadedControls.IndexOf(this.controlTypes.SetupPortCControlView);
                if (iii > -1)
                {
                    this.LoadedControls.RemoveAt(iii);
                    this.view.tabControl1_TabPages[iii].Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the S320 About and S320 UI tabs if present. The second index is looked up after
        /// the first removal for the same index-shift reason as in RemoveBT_and_PortC.
        /// </summary>
        private void RemoveS320()
        {
            // if not an S320 then remove the S320 controls
            int iii = this.LoadedControls.IndexOf(this.controlTypes.S320AboutControlView);
            if (iii > -1)
            {
                this.LoadedControls.RemoveAt(iii);
                this.view.tabControl1_TabPages[iii].Dispose();
            }
            iii = this.LoadedControls.IndexOf(this.controlTypes.S320UIControlView);
            if (iii > -1)
            {
                this.LoadedControls.RemoveAt(iii);
                this.view.tabControl1_TabPages[iii].Dispose();
            }
        }

        /// <summary>
        /// Builds the reduced tab set in this order: port setup chosen by receiver kind, receiver
        /// config, heading setup for vector receivers, terminal, link ports unless the receiver is
        /// on CAN, logging, NTRIP, the CAN-only tabs, the UHF radio tab, and About. Every Show
        /// method skips a type already in LoadedControls, so a second call keeps the open tabs and
        /// only adds missing ones or drops ones that no longer apply. Each group first writes a
        /// progress text to db.ControlsLoadingStatus.
        /// </summary>
        private void LoadConfigMinControls()
        {
            // Uses the same main menu as full mode.
            this.view.Menu = this.view.pocketMaxMainMenu;
            this.db.ControlsLoadingStatus = "Loading Port Setup...";
            // The branches are tested in order, so an S320 is treated as an S320 even if it is
            // also on CAN or has an R or V ControlVersion. An S320 gets PortA, PortB, BT1, BT2,
            // PortU and both S320 tabs, and loses PortC.
            if (this.db.S320)
            {
                this.ShowSetupPortAControl();
                this.ShowSetupPortBControl();
                this.ShowSetupPortBT1Control();
                this.ShowSetupPortBT2Control();
                this.ShowSetupPortUControl();
                this.ShowS320UIControl();
                this.ShowS320AboutControl();
                // Removes a PortC tab that an earlier load may have added.
                int iSPCC = this.LoadedControls.IndexOf(this.controlTypes.SetupPortCControlView);
                if (iSPCC > -1)
                {
                    this.LoadedControls.RemoveAt(iSPCC);
                    this.view.tabControl1_TabPages[iSPCC].Dispose(); 
                }
            }
            // check if CAN
            else if (this.db.bIsCANreceiver)
            {
                // A CAN receiver gets no port tabs here. BT1, BT2, PortC and the S320 tabs are
                // removed, while a PortA, PortB or PortU tab that is already open stays.
                RemoveBT_and_PortC(true); 
                RemoveS320();
            }
            // check if rover or vector
            else if (this.db.ControlVersion.StartsWith("R") || this.db.ControlVersion.StartsWith("V"))
            {
                // A ControlVersion starting with R or V gets PortA and PortB, and loses BT1, BT2,
                // PortC and the S320 tabs. PortU is kept only for the prefixes R3 and VS3. A
                // version starting V3 does not match VS3, so it has any PortU tab removed.
                this.ShowSetupPortAControl();
                this.ShowSetupPortBControl();
                // if no BT ports then remove the BT1 and BT2  controls if existing
                this.RemoveBT_and_PortC(true);

                if (this.db.ControlVersion.StartsWith("R3") || this.db.ControlVersion.StartsWith("VS3"))
                {
                    this.ShowSetupPortUControl();
                }
                else
                {
                    // Removes a PortU tab left over from an earlier load, because this receiver
                    // version has no PortU.
                    int iSPUC = this.LoadedControls.IndexOf(this.controlTypes.SetupPortUControlView);
                    if (iSPUC > -1)
                    {
                        this.LoadedControls.RemoveAt(iSPUC);
                        this.view.tabControl1_TabPages[iSPUC].Dispose();
                    }
                }

                // if not an S320 then remove the S320 controls
                this.RemoveS320();
            }
            else
            {
                // Any other receiver gets PortA, PortB, PortC and PortU. Passing false keeps the
                // PortC tab just added while still dropping the BT tabs.
                this.ShowSetupPortAControl();
                this.ShowSetupPortBControl();
                this.ShowSetupPortCControl();
                this.ShowSetupPortUControl();
                this.RemoveBT_and_PortC(false); 
                this.RemoveS320(); 
            }

            this.db.ControlsLoadingStatus = "Loading Receiver Setup...";
            this.ShowReceiverConfigControl();

            // Only the heading setup tab follows IsVector in this mode. A HeadingStatus tab is
            // neither added nor removed here.
            if (this.db.IsVector)
            {
                this.db.ControlsLoadingStatus = "Loading Vector Controls...";
                this.ShowHeadingSetupControl();
            }
            else
            {
                // Removes a heading setup tab left from a time when the receiver reported itself
                // as vector.
                int index = this.LoadedControls.IndexOf(this.controlTypes.HeadingSetupControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    this.view.tabControl1_TabPages[index].Dispose();
                }
            }

            this.db.ControlsLoadingStatus = "Loading Terminal...";
            this.ShowTerminalControl();

            // CAN receivers skip the link ports tab, but a Link tab that is already open is not
            // removed.
            if (this.db.bIsCANreceiver == false)
            {
                this.db.ControlsLoadingStatus = "Loading Link Port...";
                this.ShowLinkPortsControl();
            }

            this.db.ControlsLoadingStatus = "Loading Logging Controls...";
            this.ShowLogMessagesControl();

            this.db.ControlsLoadingStatus = "Loading NTRIP Client Control...";
            this.ShowNtripControl();

            // CAN receivers get the CAN message tab. They also get the miniV tab when db.miniV is
            // set and the IQFuzzBall tab, and both of those Show methods also require a registry
            // setting before they add anything.
            if (this.db.bIsCANreceiver == true)
            {
                if (this.db.miniV == true)
                {
                    this.db.ControlsLoadingStatus = "Loading miniV Test Control...";
                    this.ShowminiVTestControl();
                }
                this.db.ControlsLoadingStatus = "Loading CAN message Control...";
                this.ShowCANMessageControl();
                this.ShowIQFuzzBallControl(); 
            }

            // The UHF radio tab needs both a VA320 or VR1010 receiver and a connection made over
            // CAN. Nothing removes it when these conditions stop holding.
            if (this.db.VA320 || this.db.VR1010)
            {
                if (this.db.bConnectedViaCAN == true)
                {
                    this.db.ControlsLoadingStatus = "Loading UHF Radio Control...";
                    this.ShowuhfRadioControl();
                }
            }

            this.db.ControlsLoadingStatus = "Loading About Control...";
            // About is requested on every load. Its position comes from its id's place in the
            // sorted LoadedControls, not from being called last.
            this.ShowAboutControl();

            // Make sure the status label is hidden
            this.db.ControlsLoadingStatus = "";
        }

        private void ShowLoadConfigControl()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.InitialDirectory = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
            openFileDialog.InitialDirectory = Path.GetDirectoryName(openFileDialog.InitialDirectory);
            openFileDialog.InitialDirectory = openFileDialog.InitialDirectory.Replace("file:\\", "");
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadConfigControlView LoadFrmControl = new LoadConfigControlView(mySerialConnection);
                LoadFrmControl.StartPosition = FormStartPosition.CenterParent;
                // The chosen file is passed to Start before the dialog is shown modally.
                LoadFrmControl.Start(openFileDialog.FileName);
                LoadFrmControl.ShowDialog();
                // A Disconnect result goes back to the connection dialog, which may replace
                // mySerialConnection and rebuild every tab.
                if (LoadFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                {
                    ShowConnectionControl();
                }
                LoadFrmControl.Dispose();
            }
            openFileDialog.Dispose();
        }

        /// <summary>
        /// Builds the full tab set. It adds Position and Satellites, then the same
        /// receiver-dependent port tabs as LoadConfigMinControls, then receiver config. Next comes
        /// one feature block per database flag: each adds its tabs when the flag is set and removes
        /// them when it is clear. Terminal, link ports, precision, plot, logging, NTRIP, CAN, UHF
        /// and About follow. Because the Show methods skip loaded types, running this again after a
        /// differential-type change or a settings reset only adjusts the set.
        /// </summary>
        private void LoadPocketMaxControls()
        {
            this.view.Menu = this.view.pocketMaxMainMenu;
            this.db.ControlsLoadingStatus = "Loading Position Control...";
            this.ShowPositionControl();

            this.db.ControlsLoadingStatus = "Loading Satellites Control...";
            this.ShowSatellitesControl();

            this.db.ControlsLoadingStatus = "Loading Ports Setup...";
            // The same ordered branch test as in the reduced set: S320 first, then CAN, then an R
            // or V ControlVersion, then every other receiver.
            if (this.db.S320)
            {
                this.ShowSetupPortAControl();
                this.ShowSetupPortBControl();
                this.ShowSetupPortBT1Control();
                this.ShowSetupPortBT2Control();
                this.ShowSetupPortUControl();
                this.ShowS320UIControl();
                this.ShowS320AboutControl();

                // S320 receivers have no PortC, so a PortC tab from an earlier load is removed.
                int iSPCC = this.LoadedControls.IndexOf(this.controlTypes.SetupPortCControlView);
                if (iSPCC > -1)
                {
                    this.LoadedControls.RemoveAt(iSPCC);
                    this.view.tabControl1_TabPages[iSPCC].Dispose();
                }
            }
            // check if CAN
            else if (this.db.bIsCANreceiver)
            {
                // On CAN only removals happen. A PortA, PortB or PortU tab that is already open is
                // left in place.
                RemoveBT_and_PortC(true);
                RemoveS320(); 
            }
            // check if rover or vector
            else if (this.db.ControlVersion.StartsWith("R") || this.db.ControlVersion.StartsWith("V"))
            {
                // Rover and vector receivers keep PortA and PortB only, plus PortU when the
                // version starts with R3 or VS3.
                this.ShowSetupPortAControl();
                this.ShowSetupPortBControl();
                // if no BT ports then remove the configurators if existing
                this.RemoveBT_and_PortC(true);
                // if not an S320 then remove the S320 controls
                this.RemoveS320();

                // if not S-version then there is no PortU, but check that it exists in our controls list and remove
                if (this.db.ControlVersion.StartsWith("R3") || this.db.ControlVersion.StartsWith("VS3"))
                {
                    this.ShowSetupPortUControl();
                }
                else
                {
                    // Removes a leftover PortU tab for versions without that port.
                    int iSPUC = this.LoadedControls.IndexOf(this.controlTypes.SetupPortUControlView);
                    if (iSPUC > -1)
                    {
                        this.LoadedControls.RemoveAt(iSPUC);
                        this.view.tabControl1_TabPages[iSPUC].Dispose();
                    }
                }
            }
            else
            {
                // Other receivers get all four wired ports. False keeps the PortC tab just added.
                this.ShowSetupPortAControl();
                this.ShowSetupPortBControl();
                this.ShowSetupPortCControl();
                this.ShowSetupPortUControl();
                this.RemoveBT_and_PortC(false);
                this.RemoveS320();
            }

            this.db.ControlsLoadingStatus = "Loading Receiver Setup...";
            this.ShowReceiverConfigControl();

            // The Atlas L-band tab is wanted if any one of the five service flags is set. An
            // existing tab is removed only when all five are clear.
            if (this.db.Omnistar || this.db.AuthorizedAtlasOverLBAND ||
                this.db.AuthorizedAtlas_100cm || this.db.AuthorizedAtlas_10cm || this.db.AuthorizedAtlas_30cm)
            {
                this.db.ControlsLoadingStatus = "Loading LBand Controls...";
                this.ShowLBandControl();
            }
            else
            {
                int iLBC = this.LoadedControls.IndexOf(this.controlTypes.LBandControlView);
                if (iLBC > -1)
                {
                    this.LoadedControls.RemoveAt(iLBC);
                    this.view.tabControl1_TabPages[iLBC].Dispose();
                }
            }

            // Beacon status and beacon tune are added or removed together on the single Beacon
            // flag.
            if (this.db.Beacon)
            {
                this.db.ControlsLoadingStatus = "Loading Beacon Controls...";
                this.ShowBeaconStatusControl();
                this.ShowBeaconTuneControl();
            }
            else
            {
                int iBSC = this.LoadedControls.IndexOf(this.controlTypes.BeaconStatusControlView);
                if (iBSC > -1)
                {
                    this.LoadedControls.RemoveAt(iBSC);
                    this.view.tabControl1_TabPages[iBSC].Dispose();
                }

                // Each removal looks up its index again because the previous removal may have
                // shifted it.
                iBSC = this.LoadedControls.IndexOf(this.controlTypes.BeaconTuneControlView);
                if (iBSC > -1)
                {
                    this.LoadedControls.RemoveAt(iBSC);
                    this.view.tabControl1_TabPages[iBSC].Dispose();
                }
            }

            if (this.db.SBAS)
            {
                this.db.ControlsLoadingStatus = "Loading SBAS Control...";
                this.ShowSBASControl();
            }
            else
            {
                // Removes an SBAS tab when the receiver no longer reports SBAS.
                var ix = this.LoadedControls.IndexOf(this.controlTypes.SBASControlView);
                if (ix > -1)
                {
                    this.LoadedControls.RemoveAt(ix);
                    this.view.tabControl1_TabPages[ix].Dispose();
                }
            }

            if (this.db.RTKRover)
            {
                this.db.ControlsLoadingStatus = "Loading RTK Control...";
                this.ShowRTKControl();
            }
            else
            {
                int iRTKC = this.LoadedControls.IndexOf(this.controlTypes.RTKControlView);
                if (iRTKC > -1)
                {
                    this.LoadedControls.RemoveAt(iRTKC);
                    this.view.tabControl1_TabPages[iRTKC].Dispose();
                }
            }

            // The Base tab also requires the receiver not to be a VA320 or VR1010. For those two
            // it is removed even when BaseStation is set.
            if (this.db.BaseStation && !this.db.VA320 && !this.db.VR1010)
            {
                this.db.ControlsLoadingStatus = "Loading Base Station Control...";
                this.ShowBaseControl();
            }
            else
            {
                int iBC = this.LoadedControls.IndexOf(this.controlTypes.BaseControlView);
                if (iBC > -1)
                {
                    this.LoadedControls.RemoveAt(iBC);
                    this.view.tabControl1_TabPages[iBC].Dispose();
                }
            }

            if (this.db.EDIFF)
            {
                this.db.ControlsLoadingStatus = "Loading EDIFF Control...";
                this.ShowEDiffSetupControl();
            }
            else
            {
                int iEDSC = this.LoadedControls.IndexOf(this.controlTypes.EDiffSetupControlView);
                if (iEDSC > -1)
                {
                    this.LoadedControls.RemoveAt(iEDSC);
                    this.view.tabControl1_TabPages[iEDSC].Dispose();
                }
            }

            // Unlike the reduced set, both heading tabs follow IsVector here.
            if (this.db.IsVector)
            {
                this.db.ControlsLoadingStatus = "Loading Vector Controls...";
                this.ShowHeadingStatusControl();
                this.ShowHeadingSetupControl();
            }
            else
            {
                int index = this.LoadedControls.IndexOf(this.controlTypes.HeadingStatusControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    this.view.tabControl1_TabPages[index].Dispose();
                }

                index = this.LoadedControls.IndexOf(this.controlTypes.HeadingSetupControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    this.view.tabControl1_TabPages[index].Dispose();
                }
            }

            this.db.ControlsLoadingStatus = "Loading Terminal...";
            this.ShowTerminalControl();

            // As in the reduced set, CAN receivers skip link ports without removing an existing
            // Link tab.
            if (this.db.bIsCANreceiver == false)
            {
                this.db.ControlsLoadingStatus = "Loading Link Ports...";
                this.ShowLinkPortsControl();
            }

            this.db.ControlsLoadingStatus = "Loading Precision Control...";
            // Precision and Plot exist only in the full set and are requested on every full load.
            this.ShowPrecisionControl();

            this.db.ControlsLoadingStatus = "Loading Error Plot Control...";
            this.ShowPlotControl();

            this.db.ControlsLoadingStatus = "Loading Logging Controls...";
            this.ShowLogMessagesControl();

            this.db.ControlsLoadingStatus = "Loading NTRIP Client Control...";
            this.ShowNtripControl();

            // CAN-only tabs, each also gated by its own flag or registry setting inside its Show
            // method.
            if (this.db.bIsCANreceiver == true)
            {
                if (this.db.miniV == true)
                {
                    this.db.ControlsLoadingStatus = "Loading miniV Test Control...";
                    this.ShowminiVTestControl();
                }
                this.db.ControlsLoadingStatus = "Loading CAN message Control...";
                this.ShowCANMessageControl();
                this.ShowIQFuzzBallControl();
            }

            // The UHF radio tab needs a VA320 or VR1010 connected over CAN.
            if (this.db.VA320 || this.db.VR1010)
            {
                if (this.db.bConnectedViaCAN == true)
                {
                    this.db.ControlsLoadingStatus = "Loading UHF Radio Control...";
                    this.ShowuhfRadioControl();
                }
            }

            this.db.ControlsLoadingStatus = "Loading About Control...";
            this.ShowAboutControl();

            // Make sure the status label is hidden
            this.db.ControlsLoadingStatus = "";
        }

        /// <summary>
        /// Every Show method follows this pattern. It skips the work if the type id is already
        /// loaded. Otherwise it builds the control docked to fill its page, hooks its close button,
        /// sets its name, puts it on a new TabPage titled with that name, and hands the page to
        /// AddTabPage. The logging tab is the only one whose close button goes through
        /// LoggingControl_Close, so closing it while a log is running asks for confirmation.
        /// </summary>
        private void ShowLogMessagesControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.LogMessagesControlView) == false)
            {
                this.LogMessagesTabControl = new LogMessagesControlView(mySerialConnection);
                this.LogMessagesTabControl.Visible = true;
                this.LogMessagesTabControl.Location = new Point(0, 0);
                this.LogMessagesTabControl.Dock = DockStyle.Fill;
                this.LogMessagesTabControl.buttonCloseClick += new EventHandler(this.LoggingControl_Close);
                this.LogMessagesTabControl.Name = "Log - Messages";
                this.LogMessagesTabPage = new TabPage();
                this.LogMessagesTabPage.Text = this.LogMessagesTabControl.Name;
                this.LogMessagesTabPage.Controls.Add(this.LogMessagesTabControl);
                this.AddTabPage(this.LogMessagesTabPage, this.controlTypes.LogMessagesControlView);
            }
        }

        /// <summary>
        /// EDiff setup tab, added only in full mode when db.EDIFF is set.
        /// </summary>
        private void ShowEDiffSetupControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.EDiffSetupControlView) == false)
            {
                this.EDiffSetupTabControl = new EDiffSetupControlView(mySerialConnection);
                this.EDiffSetupTabControl.Visible = true;
                this.EDiffSetupTabControl.Location = new Point(0, 0);
                this.EDiffSetupTabControl.Dock = DockStyle.Fill;
                this.EDiffSetupTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.EDiffSetupTabControl.Name = "EDiff - Setup";
                this.EDiffSetupTabPage = new TabPage();
                this.EDiffSetupTabPage.Text = this.EDiffSetupTabControl.Name;
                this.EDiffSetupTabPage.Controls.Add(this.EDiffSetupTabControl);
                this.AddTabPage(this.EDiffSetupTabPage, this.controlTypes.EDiffSetupControlView);
            }
        }

        /// <summary>
        /// Beacon tune tab. It receives the serial connection; the beacon status tab does not.
        /// </summary>
        private void ShowBeaconTuneControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.BeaconTuneControlView) == false)
            {
                this.BeaconTuneTabControl = new BeaconTuneControlView(mySerialConnection);
                this.BeaconTuneTabControl.Visible = true;
                this.BeaconTuneTabControl.Location = new Point(0, 0);
                this.BeaconTuneTabControl.Dock = DockStyle.Fill;
                this.BeaconTuneTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.BeaconTuneTabControl.Name = "Beacon - Tune";
                this.BeaconTuneTabPage = new TabPage();
                this.BeaconTuneTabPage.Text = this.BeaconTuneTabControl.Name;
                this.BeaconTuneTabPage.Controls.Add(this.BeaconTuneTabControl);
                this.AddTabPage(this.BeaconTuneTabPage, this.controlTypes.BeaconTuneControlView);
            }
        }

        /// <summary>
        /// Beacon status tab, built without the serial connection.
        /// </summary>
        private void ShowBeaconStatusControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.BeaconStatusControlView) == false)
            {
                this.BeaconStatusTabControl = new BeaconStatusControlView();
                this.BeaconStatusTabControl.Visible = true;
                this.BeaconStatusTabControl.Location = new Point(0, 0);
                this.BeaconStatusTabControl.Dock = DockStyle.Fill;
                this.BeaconStatusTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.BeaconStatusTabControl.Name = "Beacon - Status";
                this.BeaconStatusTabPage = new TabPage();
                this.BeaconStatusTabPage.Text = this.BeaconStatusTabControl.Name;
                this.BeaconStatusTabPage.Controls.Add(this.BeaconStatusTabControl);
                this.AddTabPage(this.BeaconStatusTabPage, this.controlTypes.BeaconStatusControlView);
            }
        }

        /// <summary>
        /// Base station tab. LoadPocketMaxControls keeps it away from VA320 and VR1010 receivers.
        /// </summary>
        private void ShowBaseControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.BaseControlView) == false)
            {
                this.BaseTabControl = new BaseControlView(mySerialConnection);
                this.BaseTabControl.Visible = true;
                this.BaseTabControl.Location = new Point(0, 0);
                this.BaseTabControl.Dock = DockStyle.Fill;
                this.BaseTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.BaseTabControl.Name = "Base";
                this.BaseTabPage = new TabPage();
                this.BaseTabPage.Text = this.BaseTabControl.Name;
                this.BaseTabPage.Controls.Add(this.BaseTabControl);
                this.AddTabPage(this.BaseTabPage, this.controlTypes.BaseControlView);
            }
        }

        /// <summary>
        /// RTK tab, shown when db.RTKRover is set.
        /// </summary>
        private void ShowRTKControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.RTKControlView) == false)
            {
                this.RTKTabControl = new RTKControlView(mySerialConnection);
                this.RTKTabControl.Visible = true;
                this.RTKTabControl.Location = new Point(0, 0);
                this.RTKTabControl.Dock = DockStyle.Fill;
                this.RTKTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.RTKTabControl.Name = "RTK";
                this.RTKTabPage = new TabPage();
                this.RTKTabPage.Text = this.RTKTabControl.Name;
                this.RTKTabPage.Controls.Add(this.RTKTabControl);
                this.AddTabPage(this.RTKTabPage, this.controlTypes.RTKControlView);
            }
        }

        /// <summary>
        /// L-band tab, titled Atlas. Its type id is LBandControlView, and that is what the removal
        /// code looks up.
        /// </summary>
        private void ShowLBandControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.LBandControlView) == false)
            {
                this.LBandTabControl = new LBand_Atlas(mySerialConnection);
                this.LBandTabControl.Visible = true;
                this.LBandTabControl.Location = new Point(0, 0);
                this.LBandTabControl.Dock = DockStyle.Fill;
                this.LBandTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.LBandTabControl.Name = "Atlas";
                this.LBandTabPage = new TabPage();
                this.LBandTabPage.Text = this.LBandTabControl.Name;
                this.LBandTabPage.Controls.Add(this.LBandTabControl);
                this.AddTabPage(this.LBandTabPage, this.controlTypes.LBandControlView);
            }
        }

        /// <summary>
        /// Receiver config tab, requested in both modes for every receiver kind.
        /// </summary>
        private void ShowReceiverConfigControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.ReceiverConfigControlView) == false)
            {
                this.ReceiverConfigTabControl = new ReceiverConfigControlView(mySerialConnection);
                this.ReceiverConfigTabControl.Visible = true;
                this.ReceiverConfigTabControl.Location = new Point(0, 0);
                this.ReceiverConfigTabControl.Dock = DockStyle.Fill;
                this.ReceiverConfigTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.ReceiverConfigTabControl.Name = "RX Config";
                this.ReceiverConfigTabPage = new TabPage();
                this.ReceiverConfigTabPage.Text = this.ReceiverConfigTabControl.Name;
                this.ReceiverConfigTabPage.Controls.Add(this.ReceiverConfigTabControl);
                this.AddTabPage(this.ReceiverConfigTabPage, this.controlTypes.ReceiverConfigControlView);
            }
        }

        /// <summary>
        /// S320 About tab. It is removed by RemoveS320 for every receiver that is not an S320.
        /// </summary>
        private void ShowS320AboutControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.S320AboutControlView) == false)
            {
                this.S320AboutTabControl = new S320AboutControlView(mySerialConnection);
                this.S320AboutTabControl.Visible = true;
                this.S320AboutTabControl.Location = new Point(0, 0);
                this.S320AboutTabControl.Dock = DockStyle.Fill;
                this.S320AboutTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.S320AboutTabControl.Name = "S320 - About";
                this.S320AboutTabPage = new TabPage();
                this.S320AboutTabPage.Text = this.S320AboutTabControl.Name;
                this.S320AboutTabPage.Controls.Add(this.S320AboutTabControl);
                this.AddTabPage(this.S320AboutTabPage, this.controlTypes.S320AboutControlView);
            }
        }

        /// <summary>
        /// S320 UI tab, paired with the S320 About tab.
        /// </summary>
        private void ShowS320UIControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.S320UIControlView) == false)
            {
                this.S320UITabControl = new S320UIControlView(mySerialConnection);
                this.S320UITabControl.Visible = true;
                this.S320UITabControl.Location = new Point(0, 0);
                this.S320UITabControl.Dock = DockStyle.Fill;
                this.S320UITabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.S320UITabControl.Name = "S320 - UI";
                this.S320UITabPage = new TabPage();
                this.S320UITabPage.Text = this.S320UITabControl.Name;
                this.S320UITabPage.Controls.Add(this.S320UITabControl);
                this.AddTabPage(this.S320UITabPage, this.controlTypes.S320UIControlView);
            }
        }

        /// <summary>
        /// Same close path as the Exit menu: the close is turned into the save dialog.
        /// </summary>
        private void view_PictureBoxCloseClick(object sender, EventArgs e)
        {
            this.CancelMainFormClose = true;
            this.view.Close();
        }

        /// <summary>
        /// The connection dialog is the first thing shown. It hides the main view until a result
        /// comes back.
        /// </summary>
        private void view_MainFormLoad(object sender, EventArgs e)
        {
            this.ShowConnectionControl();
        }

        /// <summary>
        /// Runs once a second. Outside demo mode, in full mode and with a connection, it makes two
        /// stream checks. Every fourth tick, if no data has arrived for more than 3 seconds, it
        /// clears the processor's serial buffer and asks the configurator to set up the required
        /// messages again. On every tick, unless IgnoreTimeout is set, more than 15 seconds of
        /// silence opens the modal timeout dialog. In every mode it then reloads the tabs once
        /// DiffTypeChanged has held long enough.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.db.runningInDemoMode == false)
            {
                if ((this.db.runningInFullPocketMax == true) && (this.mySerialConnection != null))
                {
                    // countTimer starts at 0, so the first quiet check runs on the fifth tick. The
                    // count is then reset to 0 and incremented to 1 below, so later checks run
                    // every fourth tick.
                    if (countTimer == 4)
                    {
                        TimeSpan timeSinceDataReceived = mySerialConnection.Stream.TimeSinceDataReceived;
                        if (timeSinceDataReceived.TotalSeconds > 3.0)
                        {
                            // The timer is paused while the buffer is cleared and the messages are
                            // requested again, so no tick can start during that work.
                            this.timer1.Enabled = false;
                            this.mySerialConnection.Processor.ClearSerialBuffer();
                            this.mySerialConnection.Configurator.SetupRequiredMessages(false);
                            this.timer1.Enabled = true;
                        }
                        countTimer = 0;
                    }

                    // Both save paths set IgnoreTimeout while they run, and the 15-second check is
                    // skipped for that time.
                    if (this.mySerialConnection.Stream.IgnoreTimeout == false)
                    {
                        TimeSpan ts = this.mySerialConnection.Stream.TimeSinceDataReceived;
                        if (ts.TotalSeconds > 15.0)
                        {
                            // The timer must stop first. ShowDialog runs a nested message loop in
                            // which this timer would otherwise keep ticking and could open more
                            // timeout dialogs.
                            this.timer1.Enabled = false;
                            ConnectionTimeoutControlView TimeOutFrmControl = new ConnectionTimeoutControlView(this.mySerialConnection);
                            TimeOutFrmControl.StartPosition = FormStartPosition.CenterParent;
                            TimeOutFrmControl.ShowDialog();
                            // Disconnect returns to the connection dialog. That dialog may replace
                            // mySerialConnection and rebuild all tabs before this handler restarts
                            // the timer.
                            if (TimeOutFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                            {
                                this.ShowConnectionControl();
                            }

                            TimeOutFrmControl.Dispose();
                            this.timer1.Enabled = true;
                        }
                    }

                    countTimer++;
                }
            }

            // The reload waits until the flag has been seen on 11 consecutive ticks. The first ten
            // raise DiffChangedCount from 0 to 10, and the eleventh finds 10 and reloads. Seeing
            // the flag false on any tick starts the count over.
            if (this.db.DataRxConfig.DiffTypeChanged == true)
            {
                if (this.DiffChangedCount < 10)
                {
                    this.DiffChangedCount++;
                }
                else
                {
                    // The timer is paused during the reload. Afterwards the flag is cleared so the
                    // same change does not trigger a second reload.
                    this.timer1.Enabled = false;

                    if (this.db.runningInFullPocketMax == true)
                    {
                        this.LoadPocketMaxControls();
                    }
                    else
                    {
                        this.LoadConfigMinControls();
                    }

                    this.DiffChangedCount = 0;
                    this.db.DataRxConfig.DiffTypeChanged = false;
                    this.timer1.Enabled = true;
                }
            }
            else
            {
                this.DiffChangedCount = 0;
            }
        }

        /// <summary>
        /// The PortA tab is titled PortA [THIS] when DataRxConfig.Thisport names port A and PortA
        /// [OTHER] when it names port B. The comparison is done in upper case, so portb and PORTB
        /// match alike; any other value gives plain PortA. The title is fixed when the tab is
        /// built, and the port setup controls are built without the serial connection.
        /// </summary>
        private void ShowSetupPortAControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortAControlView) == false)
            {
                this.SetupPortATabControl = new SetupPortAControlView();

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    this.SetupPortATabControl.Name = "PortA [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    this.SetupPortATabControl.Name = "PortA [OTHER]";
                }
                else
                {
                    this.SetupPortATabControl.Name = "PortA";
                }

                this.SetupPortATabControl.Visible = true;
                this.SetupPortATabControl.Location = new Point(0, 0);
                this.SetupPortATabControl.Dock = DockStyle.Fill;
                this.SetupPortATabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortATabPage = new TabPage();
                this.SetupPortATabPage.Text = this.SetupPortATabControl.Name;
                this.SetupPortATabPage.Controls.Add(this.SetupPortATabControl);
                this.AddTabPage(this.SetupPortATabPage, this.controlTypes.SetupPortAControlView);
            }
        }

        /// <summary>
        /// Mirror of the PortA logic with the roles swapped: [THIS] for port B, [OTHER] for port A.
        /// </summary>
        private void ShowSetupPortBControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortBControlView) == false)
            {
                this.SetupPortBTabControl = new SetupPortBControlView();

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    this.SetupPortBTabControl.Name = "PortB [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    this.SetupPortBTabControl.Name = "PortB [OTHER]";
                }
                else
                {
                    this.SetupPortBTabControl.Name = "PortB";
                }

                this.SetupPortBTabControl.Visible = true;
                this.SetupPortBTabControl.Location = new Point(0, 0);
                this.SetupPortBTabControl.Dock = DockStyle.Fill;
                this.SetupPortBTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortBTabPage = new TabPage();
                this.SetupPortBTabPage.Text = this.SetupPortBTabControl.Name;
                this.SetupPortBTabPage.Controls.Add(this.SetupPortBTabControl);
                this.AddTabPage(this.SetupPortBTabPage, this.controlTypes.SetupPortBControlView);
            }
        }

        /// <summary>
        /// PortC and PortU only ever get a [THIS] marking; no other port value makes them [OTHER].
        /// </summary>
        private void ShowSetupPortCControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortCControlView) == false)
            {
                this.SetupPortCTabControl = new SetupPortCControlView();

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTC")
                {
                    this.SetupPortCTabControl.Name = "PortC [THIS]";
                }
                else
                {
                    this.SetupPortCTabControl.Name = "PortC";
                }

                this.SetupPortCTabControl.Visible = true;
                this.SetupPortCTabControl.Location = new Point(0, 0);
                this.SetupPortCTabControl.Dock = DockStyle.Fill;
                this.SetupPortCTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortCTabPage = new TabPage();
                this.SetupPortCTabPage.Text = this.SetupPortCTabControl.Name;
                this.SetupPortCTabPage.Controls.Add(this.SetupPortCTabControl);
                this.AddTabPage(this.SetupPortCTabPage, this.controlTypes.SetupPortCControlView);
            }
        }

        /// <summary>
        /// PortU tab. Among R and V receivers it is kept only when the version starts with R3 or
        /// VS3.
        /// </summary>
        private void ShowSetupPortUControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortUControlView) == false)
            {
                this.SetupPortUTabControl = new SetupPortUControlView();

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTU")
                {
                    this.SetupPortUTabControl.Name = "PortU [THIS]";
                }
                else
                {
                    this.SetupPortUTabControl.Name = "PortU";
                }

                this.SetupPortUTabControl.Visible = true;
                this.SetupPortUTabControl.Location = new Point(0, 0);
                this.SetupPortUTabControl.Dock = DockStyle.Fill;
                this.SetupPortUTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortUTabPage = new TabPage();
                this.SetupPortUTabPage.Text = this.SetupPortUTabControl.Name;
                this.SetupPortUTabPage.Controls.Add(this.SetupPortUTabControl);
                this.AddTabPage(this.SetupPortUTabPage, this.controlTypes.SetupPortUControlView);
            }
        }

        /// <summary>
        /// BT1 and BT2 mark each other as [OTHER] in the same way PortA and PortB do. These tabs
        /// are added only for S320 receivers.
        /// </summary>
        private void ShowSetupPortBT1Control()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortBT1ControlView) == false)
            {
                this.SetupPortBT1TabControl = new SetupPortBT1ControlView();

                if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
                {
                    this.SetupPortBT1TabControl.Name = "BT1 [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
                {
                    this.SetupPortBT1TabControl.Name = "BT1 [OTHER]";
                }
                else
                {
                    this.SetupPortBT1TabControl.Name = "BT1";
                }

                this.SetupPortBT1TabControl.Visible = true;
                this.SetupPortBT1TabControl.Location = new Point(0, 0);
                this.SetupPortBT1TabControl.Dock = DockStyle.Fill;
                this.SetupPortBT1TabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortBT1TabPage = new TabPage();
                this.SetupPortBT1TabPage.Text = this.SetupPortBT1TabControl.Name;
                this.SetupPortBT1TabPage.Controls.Add(this.SetupPortBT1TabControl);
                this.AddTabPage(this.SetupPortBT1TabPage, this.controlTypes.SetupPortBT1ControlView);
            }
        }

        /// <summary>
        /// BT2 tab, the counterpart of BT1.
        /// </summary>
        private void ShowSetupPortBT2Control()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortBT2ControlView) == false)
            {
                this.SetupPortBT2TabControl = new SetupPortBT2ControlView();

                if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
                {
                    this.SetupPortBT2TabControl.Name = "BT2 [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
                {
                    this.SetupPortBT2TabControl.Name = "BT2 [OTHER]";
                }
                else
                {
                    this.SetupPortBT2TabControl.Name = "BT2";
                }

                this.SetupPortBT2TabControl.Visible = true;
                this.SetupPortBT2TabControl.Location = new Point(0, 0);
                this.SetupPortBT2TabControl.Dock = DockStyle.Fill;
                this.SetupPortBT2TabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortBT2TabPage = new TabPage();
                this.SetupPortBT2TabPage.Text = this.SetupPortBT2TabControl.Name;
                this.SetupPortBT2TabPage.Controls.Add(this.SetupPortBT2TabControl);
                this.AddTabPage(this.SetupPortBT2TabPage, this.controlTypes.SetupPortBT2ControlView);
            }
        }

        /// <summary>
        /// About tab, requested at the end of both load methods.
        /// </summary>
        private void ShowAboutControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.AboutControlView) == false)
            {
                this.AboutTabControl = new AboutControlView(mySerialConnection);
                this.AboutTabControl.Name = "About";
                this.AboutTabControl.Visible = true;
                this.AboutTabControl.Location = new Point(0, 0);
                this.AboutTabControl.Dock = DockStyle.Fill;
                this.AboutTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.AboutTabPage = new TabPage();
                this.AboutTabPage.Text = this.AboutTabControl.Name;
                this.AboutTabPage.Controls.Add(this.AboutTabControl);
                this.AddTabPage(this.AboutTabPage, this.controlTypes.AboutControlView);
            }
        }

        /// <summary>
        /// Adds nothing unless the registry setting miniVTestPage is true, on top of the CAN and
        /// miniV checks made by its callers.
        /// </summary>
        private void ShowminiVTestControl()
        {
            if (PocketMaxRegistryHandler.Instance.miniVTestPage == true)
            {
                if (this.LoadedControls.Contains(this.controlTypes.miniVControlView) == false)
                {
                    this.miniVControl = new miniVTestControl(mySerialConnection);
                    this.miniVControl.Name = "miniVTestControl";
                    this.miniVControl.Visible = true;
                    this.miniVControl.Location = new Point(0, 0);
                    this.miniVControl.Dock = DockStyle.Fill;
                    this.miniVControl.buttonCloseClick += new EventHandler(this.Control_Close);
                    this.miniVTabPage = new TabPage();
                    this.miniVTabPage.Text = this.miniVControl.Name;
                    this.miniVTabPage.Controls.Add(this.miniVControl);
                    this.AddTabPage(this.miniVTabPage, this.controlTypes.miniVControlView);
                }
            }
        }

        /// <summary>
        /// UHF radio tab. It is titled with its control name, uhfRadioCntrl.
        /// </summary>
        private void ShowuhfRadioControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.uhfRadioControlView) == false)
            {
                this.uhfRadioCntrl = new uhfRadioControl(mySerialConnection);
                this.uhfRadioCntrl.Name = "uhfRadioCntrl";
                this.uhfRadioCntrl.Visible = true;
                this.uhfRadioCntrl.Location = new Point(0, 0);
                this.uhfRadioCntrl.Dock = DockStyle.Fill;
                this.uhfRadioCntrl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.uhfRadioTabPage = new TabPage();
                this.uhfRadioTabPage.Text = this.uhfRadioCntrl.Name;
                this.uhfRadioTabPage.Controls.Add(this.uhfRadioCntrl);
                this.AddTabPage(this.uhfRadioTabPage, this.controlTypes.uhfRadioControlView);
            }
        }

        /// <summary>
        /// The CAN message tab is tracked under the SetupPortCAN id and titled CAN.
        /// </summary>
        private void ShowCANMessageControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SetupPortCANControlView) == false)
            {
                this.SetupPortCANTabControl = new SetupPortCAN(mySerialConnection);
                this.SetupPortCANTabControl.Name = "CAN";
                this.SetupPortCANTabControl.Visible = true;
                this.SetupPortCANTabControl.Location = new Point(0, 0);
                this.SetupPortCANTabControl.Dock = DockStyle.Fill;
                this.SetupPortCANTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SetupPortCANTabPage = new TabPage();
                this.SetupPortCANTabPage.Text = this.SetupPortCANTabControl.Name;
                this.SetupPortCANTabPage.Controls.Add(this.SetupPortCANTabControl);
                this.AddTabPage(this.SetupPortCANTabPage, this.controlTypes.SetupPortCANControlView);
            }
        }

        /// <summary>
        /// Like the miniV tab, this one is gated by a registry setting, IQFuzzBallTestPage, as well
        /// as by the caller's CAN check.
        /// </summary>
        private void ShowIQFuzzBallControl()
        {
            if (PocketMaxRegistryHandler.Instance.IQFuzzBallTestPage == true)
            {
                if (this.LoadedControls.Contains(this.controlTypes.IQFuzzBallControlView) == false)
                {
                    this.IQFuzzBallTabControl = new IQFuzzBall(mySerialConnection);
                    this.IQFuzzBallTabControl.Name = "IQFuzzBall";
                    this.IQFuzzBallTabControl.Visible = true;
                    this.IQFuzzBallTabControl.Location = new Point(0, 0);
                    this.IQFuzzBallTabControl.Dock = DockStyle.Fill;
                    this.IQFuzzBallTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                    this.IQFuzzBallTabPage = new TabPage();
                    this.IQFuzzBallTabPage.Text = this.IQFuzzBallTabControl.Name;
                    this.IQFuzzBallTabPage.Controls.Add(this.IQFuzzBallTabControl);
                    this.AddTabPage(this.IQFuzzBallTabPage, this.controlTypes.IQFuzzBallControlView);
                }
            }
        }

        /// <summary>
        /// NTRIP client tab, requested in both modes for every receiver.
        /// </summary>
        private void ShowNtripControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.NtripControlView) == false)
            {
                this.NtripTabControl = new NtripClientControl(mySerialConnection);
                this.NtripTabControl.Name = "NTRIP";
                this.NtripTabControl.Visible = true;
                this.NtripTabControl.Location = new Point(0, 0);
                this.NtripTabControl.Dock = DockStyle.Fill;
                this.NtripTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.NtripTabPage = new TabPage();
                this.NtripTabPage.Text = this.NtripTabControl.Name;
                this.NtripTabPage.Controls.Add(this.NtripTabControl);
                this.AddTabPage(this.NtripTabPage, this.controlTypes.NtripControlView);
            }
        }

        /// <summary>
        /// Link ports tab, skipped for CAN receivers by both load methods.
        /// </summary>
        private void ShowLinkPortsControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.LinkPortsControlView) == false)
            {
                this.LinkPortsTabControl = new LinkPortsControlView(mySerialConnection);
                this.LinkPortsTabControl.Name = "Link";
                this.LinkPortsTabControl.Visible = true;
                this.LinkPortsTabControl.Location = new Point(0, 0);
                this.LinkPortsTabControl.Dock = DockStyle.Fill;
                this.LinkPortsTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.LinkPortsTabPage = new TabPage();
                this.LinkPortsTabPage.Text = this.LinkPortsTabControl.Name;
                this.LinkPortsTabPage.Controls.Add(this.LinkPortsTabControl);
                this.AddTabPage(this.LinkPortsTabPage, this.controlTypes.LinkPortsControlView);
            }
        }

        /// <summary>
        /// Terminal tab, requested in both modes.
        /// </summary>
        private void ShowTerminalControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.TerminalControlView) == false)
            {
                this.TerminalTabControl = new TerminalControlView(mySerialConnection);
                this.TerminalTabControl.Name = "Terminal";
                this.TerminalTabControl.Visible = true;
                this.TerminalTabControl.Location = new Point(0, 0);
                this.TerminalTabControl.Dock = DockStyle.Fill;
                this.TerminalTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.TerminalTabPage = new TabPage();
                this.TerminalTabPage.Text = this.TerminalTabControl.Name;
                this.TerminalTabPage.Controls.Add(this.TerminalTabControl);
                this.AddTabPage(this.TerminalTabPage, this.controlTypes.TerminalControlView);
            }
        }

        /// <summary>
        /// The Plot and Precision tabs are built without the serial connection.
        /// </summary>
        private void ShowPlotControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.PlotControlView) == false)
            {
                this.PlotTabControl = new PlotControlView();
                this.PlotTabControl.Name = "Plot";
                this.PlotTabControl.Visible = true;
                this.PlotTabControl.Location = new Point(0, 0);
                this.PlotTabControl.Dock = DockStyle.Fill;
                this.PlotTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.PlotTabPage = new TabPage();
                this.PlotTabPage.Text = this.PlotTabControl.Name;
                this.PlotTabPage.Controls.Add(this.PlotTabControl);
                this.AddTabPage(this.PlotTabPage, this.controlTypes.PlotControlView);
            }
        }

        private void ShowPrecisionControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.PrecisionControlView) == false)
            {
                this.PrecisionTabControl = new PrecisionControlView();
                this.PrecisionTabControl.Name = "Precision";
                this.PrecisionTabControl.Visible = true;
                this.PrecisionTabControl.Location = new Point(0, 0);
                this.PrecisionTabControl.Dock = DockStyle.Fill;
                this.PrecisionTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.PrecisionTabPage = new TabPage();
                this.PrecisionTabPage.Text = this.PrecisionTabControl.Name;
                this.PrecisionTabPage.Controls.Add(this.PrecisionTabControl);
                this.AddTabPage(this.PrecisionTabPage, this.controlTypes.PrecisionControlView);
            }
        }

        /// <summary>
        /// Satellites tab, added only in full mode along with Position.
        /// </summary>
        private void ShowSatellitesControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SatellitesControlView) == false)
            {
                this.SatellitesTabControl = new SatellitesControlView(mySerialConnection);
                this.SatellitesTabControl.Name = "Satellites";
                this.SatellitesTabControl.Visible = true;
                this.SatellitesTabControl.Location = new Point(0, 0);
                this.SatellitesTabControl.Dock = DockStyle.Fill;
                this.SatellitesTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SatellitesTabPage = new TabPage();
                this.SatellitesTabPage.Text = this.SatellitesTabControl.Name;
                this.SatellitesTabPage.Controls.Add(this.SatellitesTabControl);
                this.AddTabPage(this.SatellitesTabPage, this.controlTypes.SatellitesControlView);
            }
        }

        /// <summary>
        /// Shows the save dialog modally when a connection exists and does nothing when there is
        /// none. IgnoreTimeout is held true only while the dialog is open, so the timer cannot put
        /// a timeout dialog on top of it, and it is cleared before a Disconnect result opens the
        /// connection dialog. The ResetControls handler is removed before the dialog is disposed,
        /// so the disposed form no longer refers to this presenter's handler.
        /// </summary>
        private void ShowSaveSettingsControl()
        {
            if (mySerialConnection != null)
            {
                mySerialConnection.Stream.IgnoreTimeout = true;

                this.SaveSettingsFrmControl = new SaveSettingsControlView(mySerialConnection);
                this.SaveSettingsFrmControl.ResetControls += new EventHandler(this.SaveSettingsFrmControl_ResetControls);
                this.SaveSettingsFrmControl.StartPosition = FormStartPosition.CenterParent;
                this.SaveSettingsFrmControl.ShowInTaskbar = false;
                this.SaveSettingsFrmControl.ShowDialog();
                mySerialConnection.Stream.IgnoreTimeout = false;
                if (this.SaveSettingsFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                {
                    this.ShowConnectionControl();
                }
                this.SaveSettingsFrmControl.ResetControls -= new EventHandler(this.SaveSettingsFrmControl_ResetControls);
                this.SaveSettingsFrmControl.Dispose();
            }
        }

        /// <summary>
        /// Reloads the tabs in the current mode when the save dialog asks for a reset. Open tabs
        /// are kept and only the set is adjusted.
        /// </summary>
        private void SaveSettingsFrmControl_ResetControls(object sender, EventArgs e)
        {
            if (this.db.runningInFullPocketMax == true)
            {
                this.LoadPocketMaxControls();
            }
            else
            {
                this.LoadConfigMinControls();
            }
        }

        /// <summary>
        /// Hides the main view and shows the connection dialog modally. While it is open, the
        /// dialog can raise LoadConfigMinControls or LoadPocketMaxControls, and the handlers below
        /// then take its connection and rebuild the tabs. After it closes, ExitApplication clears
        /// CancelMainFormClose and closes the view for real, and Close shows the view again. In
        /// both cases the handlers are unhooked and the dialog is disposed.
        /// </summary>
        private void ShowConnectionControl()
        {
            this.ConnectionFrmControl = new ConnectionControlView(ref alCANRxList);
            this.ConnectionFrmControl.Name = "Connect";
            // The title combines the application name from resources with the running assembly's
            // version.
            this.ConnectionFrmControl.Text = "" + PM3.Properties.Resources.ApplicationNameMELTANO + " - " + GetType().Assembly.GetName().Version.ToString();
            this.ConnectionFrmControl.Dock = DockStyle.Fill;
            this.ConnectionFrmControl.StartPosition = FormStartPosition.CenterScreen;
            this.ConnectionFrmControl.LoadConfigMinControls += new EventHandler(this.ConnectionFrmControl_LoadConfigMinControls);
            this.ConnectionFrmControl.LoadPocketMaxControls += new EventHandler(this.ConnectionFrmControl_LoadPocketMaxControls);
            this.view.Hide();
            this.ConnectionFrmControl.ShowDialog();

            if (this.ConnectionFrmControl.FormDialogResult == FormDialogResult.ExitApplication)
            {
                this.CancelMainFormClose = false;
                this.view.Close();
            }
            else if (this.ConnectionFrmControl.FormDialogResult == FormDialogResult.Close)
            {
                this.view.Show();
            }

            this.ConnectionFrmControl.LoadConfigMinControls -= new EventHandler(this.ConnectionFrmControl_LoadConfigMinControls);
            this.ConnectionFrmControl.LoadPocketMaxControls -= new EventHandler(this.ConnectionFrmControl_LoadPocketMaxControls);
            this.ConnectionFrmControl.Dispose();
        }

        /// <summary>
        /// Takes the dialog's connection and replaces every tab with the reduced set. Clearing
        /// first means no tab keeps a control built with an earlier connection.
        /// </summary>
        private void ConnectionFrmControl_LoadConfigMinControls(object sender, EventArgs e)
        {
            mySerialConnection = this.ConnectionFrmControl.SerialConnection;
            this.CloseAllOpenTabControls();
            this.LoadConfigMinControls();
        }

        /// <summary>
        /// Same as the reduced path, but it also points both receiver configs in the database at
        /// the new connection before the full set is loaded.
        /// </summary>
        private void ConnectionFrmControl_LoadPocketMaxControls(object sender, EventArgs e)
        {
            mySerialConnection = this.ConnectionFrmControl.SerialConnection;
            this.db.OriginalRxConfig.SetCurrentConnnection(this.ConnectionFrmControl.SerialConnection);
            this.db.DataRxConfig.SetCurrentConnnection(this.ConnectionFrmControl.SerialConnection);
            this.CloseAllOpenTabControls();
            this.LoadPocketMaxControls();
        }

        /// <summary>
        /// Adds the id, sorts the list, and inserts the page at the id's new position, so tab order
        /// always follows id order. For example, if LoadedControls holds 2, 5 and 9 and id 7 is
        /// added, the sorted list is 2, 5, 7, 9 and the page is inserted at index 2, between the
        /// tabs for 5 and 9. An id that is already present adds nothing.
        /// </summary>
        private void AddTabPage(TabPage inTabPage, int cType)
        {
            if (this.LoadedControls.Contains(cType) == false)
            {
                this.LoadedControls.Add(cType);
                this.LoadedControls.Sort();
                int i = this.LoadedControls.IndexOf(cType);
                this.view.tabControl1_TabPages.Insert(i, inTabPage);
            }
        }

        /// <summary>
        /// Position tab, the first tab requested by the full load.
        /// </summary>
        private void ShowPositionControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.PositionControlView) == false)
            {
                this.PositionTabControl = new PositionControlView(mySerialConnection);
                this.PositionTabControl.Name = "Position";
                this.PositionTabControl.Visible = true;
                this.PositionTabControl.Location = new Point(0, 0);
                this.PositionTabControl.Dock = DockStyle.Fill;
                this.PositionTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.PositionTabPage = new TabPage();
                this.PositionTabPage.Text = this.PositionTabControl.Name;
                this.PositionTabPage.Controls.Add(this.PositionTabControl);
                this.AddTabPage(this.PositionTabPage, this.controlTypes.PositionControlView);
            }
        }

        /// <summary>
        /// If db.LoggingData is set, the user must confirm. No is the default button, and answering
        /// No leaves the tab open. Otherwise the tab closes at once.
        /// </summary>
        private void LoggingControl_Close(object sender, EventArgs e)
        {
            if (this.db.LoggingData)
            {
                if (DialogResult.Yes == MessageBox.Show("You are still logging data. Are you sure you want to close?", "Logging", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    this.Control_Close(sender, e);
                }
            }
            else
            {
                this.Control_Close(sender, e);
            }
        }

        /// <summary>
        /// Closes whichever tab is selected in the view rather than looking at sender, removing it
        /// from LoadedControls and the view at the same index. The previous tab then becomes
        /// selected: closing the tab at index 3 selects index 2, and closing index 0 selects the
        /// new first tab. With no selection (-1) nothing is removed, and when no tabs remain no
        /// selection is set.
        /// </summary>
        private void Control_Close(object sender, EventArgs e)
        {
            int iTC = this.view.tabControl1_SelectedIndex;
            if (iTC > -1)
            {
                this.LoadedControls.RemoveAt(iTC);
                this.view.tabControl1_TabPages[iTC].Dispose();
            }

            if (this.view.tabControl1_TabPages.Count > 0)
            {
                if (iTC > 0)
                {
                    this.view.tabControl1_SelectedIndex = (iTC - 1);
                }
                else
                {
                    this.view.tabControl1_SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Empties LoadedControls and the view together, always at index 0. The loop ends only
        /// because each Dispose takes the page out of tabControl1_TabPages while LoadedControls
        /// shrinks in step.
        /// </summary>
        private void CloseAllOpenTabControls()
        {
            while ((this.view.tabControl1_TabPages.Count > 0))
            {
                this.LoadedControls.RemoveAt(0);
                this.view.tabControl1_TabPages[0].Dispose();
            }
        }

        /// <summary>
        /// SBAS tab, shown in full mode when db.SBAS is set.
        /// </summary>
        private void ShowSBASControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.SBASControlView) == false)
            {
                this.SBASTabControl = new SBASControlView(mySerialConnection);
                this.SBASTabControl.Name = "SBAS";
                this.SBASTabControl.Visible = true;
                this.SBASTabControl.Location = new Point(0, 0);
                this.SBASTabControl.Dock = DockStyle.Fill;
                this.SBASTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.SBASTabPage = new TabPage();
                this.SBASTabPage.Text = this.SBASTabControl.Name;
                this.SBASTabPage.Controls.Add(this.SBASTabControl);
                this.AddTabPage(this.SBASTabPage, this.controlTypes.SBASControlView);
            }
        }

        /// <summary>
        /// The heading tabs are built without the serial connection. The status tab appears only in
        /// full mode.
        /// </summary>
        private void ShowHeadingStatusControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.HeadingStatusControlView) == false)
            {
                this.HeadingStatusTabControl = new HeadingStatusControlView();
                this.HeadingStatusTabControl.Name = "HDG - Status";
                this.HeadingStatusTabControl.Visible = true;
                this.HeadingStatusTabControl.Location = new Point(0, 0);
                this.HeadingStatusTabControl.Dock = DockStyle.Fill;
                this.HeadingStatusTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.HeadingStatusTabPage = new TabPage();
                this.HeadingStatusTabPage.Text = this.HeadingStatusTabControl.Name;
                this.HeadingStatusTabPage.Controls.Add(this.HeadingStatusTabControl);
                this.AddTabPage(this.HeadingStatusTabPage, this.controlTypes.HeadingStatusControlView);
            }
        }

        /// <summary>
        /// Heading setup tab, requested in both modes for vector receivers.
        /// </summary>
        private void ShowHeadingSetupControl()
        {
            if (this.LoadedControls.Contains(this.controlTypes.HeadingSetupControlView) == false)
            {
                this.HeadingSetupTabControl = new HeadingSetupControlView();
                this.HeadingSetupTabControl.Name = "HDG - Setup";
                this.HeadingSetupTabControl.Visible = true;
                this.HeadingSetupTabControl.Location = new Point(0, 0);
                this.HeadingSetupTabControl.Dock = DockStyle.Fill;
                this.HeadingSetupTabControl.buttonCloseClick += new EventHandler(this.Control_Close);
                this.HeadingSetupTabPage = new TabPage();
                this.HeadingSetupTabPage.Text = this.HeadingSetupTabControl.Name;
                this.HeadingSetupTabPage.Controls.Add(this.HeadingSetupTabControl);
                this.AddTabPage(this.HeadingSetupTabPage, this.controlTypes.HeadingSetupControlView);
            }
        }

        /// <summary>
        /// While CancelMainFormClose is true, every close attempt runs ShowSaveSettingsControl,
        /// which does nothing without a connection, and then cancels the close. The close is let
        /// through only after the connection dialog has returned ExitApplication and cleared the
        /// flag.
        /// </summary>
        private void view_MainFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.CancelMainFormClose == true)
            {
                this.ShowSaveSettingsControl();
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
    }
}
