/*
 * Drives the main window's tabbed interface for a receiver reached over a serial link. It reacts
 * to the view's events and opens modal dialogs for connecting, loading a config file, saving
 * settings and handling a connection timeout. It adds or removes tab pages to match the receiver
 * features flagged in the shared GPSDatabase singleton. When the connection dialog hands over a
 * SerialConnection, every tab is cleared and either LoadPocketMaxControls or LoadConfigMinControls
 * runs, depending on db.runningInFullPocketMax; the same loader runs again after a settings reset
 * or a differential-type change. Every page goes through AddTabPage, which keeps LoadedControls
 * sorted and aligned with the tab pages, and a one-second timer watches for stalled data and
 * pending reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using PM3.Properties;
using CustomControls;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// The presenter owns no controls of its own. Every tab page is built here and inserted into
    /// view.tabControl1_TabPages, and each per-tab field below is overwritten whenever its Show
    /// method builds that tab again.
    /// </summary>
    public class MainFormPresenter
    {
        #region Class Variables

        /// <summary>
        /// Shared singleton state used throughout. It holds the receiver capability flags, the
        /// running mode, the loading-status text set while tabs are built, and the receiver
        /// configuration objects read by the port-caption and timer logic.
        /// </summary>
        private CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
        /// <summary>
        /// The window this presenter drives. It is set once in the constructor and used for event
        /// wiring, showing, hiding and closing, the menu, and the tab page collection.
        /// </summary>
        private IMainFormView view;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can open dialogs directly.
        /// timer1_Tick switches it off around the modal timeout dialog and the tab reload so that
        /// no new tick starts that work a second time.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Stays null until the connection dialog raises one of its load events. The timer and
        /// ShowSaveSettingsControl check for null; the save-settings menu handler and the Show
        /// methods use it directly, so they need a connection made first.
        /// </summary>
        private SerialConnection mySerialConnection;

        /// <summary>
        /// Sorted control-type ids, one for each open tab and in the same order as the tab pages,
        /// so IndexOf on this list gives that page's tab index. Additions go through AddTabPage,
        /// and every removal takes out the id and disposes the page at the same index. If the two
        /// ever drift apart, later removals dispose the wrong page.
        /// </summary>
        private List<int> LoadedControls = new List<int>();
        /// <summary>
        /// Supplies the integer id for each kind of tab. The numeric order of these ids fixes the
        /// left-to-right order of tabs, whatever order the Show methods are called in.
        /// </summary>
        private ControlTypes controlTypes = new ControlTypes();
        /// <summary>
        /// While true, view_MainFormClosing cancels any close and shows the save-settings dialog
        /// instead. Only ShowConnectionControl sets it false, and it does so just before closing
        /// the view when the user chose to exit.
        /// </summary>
        private bool CancelMainFormClose = true;

        // Views:
        private ConnectionControlView ConnectionFrmControl;
        /// <summary>
        /// The most recent save-settings dialog. It is created anew for each save, whether the save
        /// comes from the menu or from a close attempt.
        /// </summary>
        private SaveSettingsControlView SaveSettingsFrmControl;

        /// <summary>
        /// Each view field holds the control most recently created by its Show method. Closing the
        /// tab disposes its page but does not clear the field.
        /// </summary>
        private AboutControlView AboutTabControl;
        private BaseControlView BaseTabControl;
        private BeaconStatusControlView BeaconStatusTabControl;
        private BeaconTuneControlView BeaconTuneTabControl;
        private EDiffSetupControlView EDiffSetupTabControl;
        private HeadingSetupControlView HeadingSetupTabControl;
        private HeadingStatusControlView HeadingStatusTabControl;
        private LBand_Atlas LBandTabControl;
        private LinkPortsControlView LinkPortsTabControl;
        private LogMessagesControlView LogMessagesTabControl;
        private PlotControlView PlotTabControl;
        private PositionControlView PositionTabControl;
        private PrecisionControlView PrecisionTabControl;
        private ReceiverConfigControlView ReceiverConfigTabControl;
        private RTKControlView RTKTabControl;
        private S320AboutControlView S320AboutTabControl;
        private S320UIControlView S320UITabControl;
        private SatellitesControlView SatellitesTabControl;
        private SBASControlView SBASTabControl;
        private SetupPortAControlView SetupPortATabControl;
        private SetupPortBControlView SetupPortBTabControl;
        private SetupPortBT1ControlView SetupPortBT1TabControl;
        private SetupPortBT2ControlView SetupPortBT2TabControl;
        private SetupPortCControlView SetupPortCTabControl;
        private SetupPortUControlView SetupPortUTabControl;
        private TerminalControlView TerminalTabControl;
        private SetupPortCAN SetupPortCANTabControl;
        private IQFuzzBall IQFuzzBallTabControl;

        // Tab pages:
        private TabPage AboutTabPage;
        /// <summary>
        /// Each page field pairs with the view field of the same stem. The page is what AddTabPage
        /// inserts and what every removal path disposes.
        /// </summary>
        private TabPage BaseTabPage;
        private TabPage BeaconStatusTabPage;
        private TabPage BeaconTuneTabPage;
        private TabPage EDiffSetupTabPage;
        private TabPage HeadingSetupTabPage;
        private TabPage HeadingStatusTabPage;
        private TabPage LBandTabPage;
        private TabPage LinkPortsTabPage;
        private TabPage LogMessagesTabPage;
        private TabPage PlotTabPage;
        private TabPage PositionTabPage;
        private TabPage PrecisionTabPage;
        private TabPage ReceiverConfigTabPage;
        private TabPage RTKTabPage;
        private TabPage S320AboutTabPage;
        private TabPage S320UITabPage;
        private TabPage SatellitesTabPage;
        private TabPage SBASTabPage;
        private TabPage SetupPortATabPage;
        private TabPage SetupPortBTabPage;
        private TabPage SetupPortBT1TabPage;
        private TabPage SetupPortBT2TabPage;
        private TabPage SetupPortCTabPage;
        private TabPage SetupPortUTabPage;
        private TabPage TerminalTabPage;
        private TabPage SetupPortCANTabPage;
        private TabPage IQFuzzBallTabPage;

        /// <summary>
        /// Counts consecutive ticks on which db.DataRxConfig.DiffTypeChanged is set. Once it
        /// reaches 10, the next such tick reloads the tabs; any tick with the flag clear resets it
        /// to 0.
        /// </summary>
        private Int32 DiffChangedCount = 0;
        /// <summary>
        /// Ticks since the last stalled-data check. It is compared with 4 before it is incremented,
        /// so the first check falls on the fifth qualifying tick and each later check four ticks
        /// after the previous one.
        /// </summary>
        private Int32 countTimer = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Wires every view event and starts the timer right away. Until a connection exists, the
        /// timer's data checks are skipped because mySerialConnection is null, but the watch for a
        /// differential-type change still runs on every tick.
        /// </summary>
        public MainFormPresenter(IMainFormView View)
        {
            view = View;

            view.PictureBoxCloseClick += new EventHandler(view_PictureBoxCloseClick);
            view.MainFormClosing += new CancelEventHandler(view_MainFormClosing);
            view.MainFormLoad += new EventHandler(view_MainFormLoad);
            view.ExitMenuClick += new EventHandler(view_ExitMenuClick);
            view.LoadProfileMenuClick += new EventHandler(view_LoadProfileMenuClick);
            view.LoadAllControlsMenuClick += new EventHandler(view_LoadAllControlsMenuClick);
            view.menuItemSaveSettingsClick += new EventHandler(view_menuItemSaveSettingsClick);

            timer1.Enabled = true;
            // Each tick is 1000 ms, so the counters in timer1_Tick measure roughly seconds: four
            // ticks between stall checks, and about ten ticks of waiting after a differential
            // change.
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Opens a file picker and, if the user confirms, runs the config loader on the chosen
        /// file.
        /// </summary>
        void view_LoadProfileMenuClick(object sender, EventArgs e)
        {
            ShowLoadConfigControl();
        }

        /// <summary>
        /// Rebuilds the tabs for the current mode without closing the open ones. Each Show method
        /// skips a tab that is already loaded, so only missing tabs are added and tabs that no
        /// longer apply are removed.
        /// </summary>
        void view_LoadAllControlsMenuClick(object sender, EventArgs e)
        {
            if (db.runningInFullPocketMax)
            {
                LoadPocketMaxControls();
            }
            else
            {
                LoadConfigMinControls();
            }
        }

        /// <summary>
        /// Saves immediately without waiting for user input: the dialog is shown, its save handler
        /// is called directly, and the dialog is closed. IgnoreTimeout is raised for the duration
        /// so the timer does not open the 15-second timeout dialog while the save is running.
        /// mySerialConnection must already be set.
        /// </summary>
        void view_menuItemSaveSettingsClick(object sender, EventArgs e)
        {
            mySerialConnection.Stream.IgnoreTimeout = true;

            SaveSettingsFrmControl  = new SaveSettingsControlView(mySerialConnection);
            // If a settings reset is raised during the save, the tabs are reloaded for the current
            // mode.
            SaveSettingsFrmControl.ResetControls += new EventHandler(SaveSettingsFrmControl_ResetControls);

            SaveSettingsFrmControl.Show();
            SaveSettingsFrmControl.OnButtonSaveClick();
            SaveSettingsFrmControl.Close();

            mySerialConnection.Stream.IgnoreTimeout = false;
        }

        /// <summary>
        /// Setting the flag means the close below is cancelled and turned into the save-settings
        /// dialog by view_MainFormClosing.
        /// </summary>
        void view_ExitMenuClick(object sender, EventArgs e)
        {
            this.CancelMainFormClose = true;
            view.Close();
        }
        #endregion
        #region Load Controls

        /// <summary>
        /// Removes the BT1 and BT2 tabs, and also Port C when bRemovePortC is true, each only if
        /// present. IndexOf is looked up again after each removal because removing shifts later
        /// indexes in both LoadedControls and the tab pages. For example, with BT1 at index 3 and
        /// BT2 at index 4, removing BT1 moves BT2 to index 3.
        /// </summary>
        private void RemoveBT_and_PortC(bool bRemovePortC)
        {
            Int32 index = LoadedControls.IndexOf(controlTypes.SetupPortBT1ControlView);
            if (index > -1)
            {
                LoadedControls.RemoveAt(index);
                // Disposing the page takes it out of the tab control, so the tab indexes stay
                // aligned with LoadedControls after the RemoveAt above.
                view.tabControl1_TabPages[index].Dispose();
            }
            index = LoadedControls.IndexOf(controlTypes.SetupPortBT2ControlView);
            if (index > -1)
            {
                LoadedControls.RemoveAt(index);
                view.tabControl1_TabPages[index].Dispose();
            }

            if (bRemovePortC)
            {
                index = LoadedControls.IndexOf(controlTypes.SetupPortCControlView);
                if (index > -1)
                {
                    LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the S320 About and S320 UI tabs if they are present. The second index is looked
        /// up after the first removal, so the shift is already accounted for.
        /// </summary>
        private void RemoveS320()
        {
            Int32 index = LoadedControls.IndexOf(controlTypes.S320AboutControlView);
            if (index > -1)
            {
                LoadedControls.RemoveAt(index);
                view.tabControl1_TabPages[index].Dispose();
            }
            index = LoadedControls.IndexOf(controlTypes.S320UIControlView);
            if (index > -1)
            {
                LoadedControls.RemoveAt(index);
                view.tabControl1_TabPages[index].Dispose();
            }            
        }
        /// <summary>
        /// Builds the reduced tab set. It holds the port tabs chosen by receiver kind, receiver
        /// config, heading setup for vector receivers, terminal, link ports except on CAN
        /// receivers, logging, the CAN and IQFuzzBall tabs on CAN receivers, and About. The
        /// branches are tested in the order S320, CAN, then ControlVersion prefix, so db.S320 wins
        /// even when the version starts with R. Tab order comes from AddTabPage, not from the order
        /// of calls here.
        /// </summary>
        private void LoadConfigMinControls()
        {
            // Sets the same menu that LoadPocketMaxControls sets.
            view.Menu = view.pocketMaxMainMenu;

            db.ControlsLoadingStatus = "Loading Port Setup...";
            // S320 gets ports A, B, BT1, BT2 and U plus its two own tabs, and Port C is removed if
            // present.
            if (db.S320)
            {
                ShowSetupPortAControl();
                ShowSetupPortBControl();
                ShowSetupPortBT1Control();
                ShowSetupPortBT2Control();
                ShowSetupPortUControl();
                ShowS320UIControl();
                ShowS320AboutControl();

                Int32 index = LoadedControls.IndexOf(controlTypes.SetupPortCControlView);
                if (index > -1)
                {
                    LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            else if (db.bIsCANreceiver)
            {
                // A CAN receiver gets no port tab added here. Only the BT, Port C and S320 tabs
                // are taken away.
                RemoveBT_and_PortC(true);
                RemoveS320();
            }
            else if (db.ControlVersion.StartsWith("R") || db.ControlVersion.StartsWith("V"))
            {
                // Versions starting with R or V get ports A and B, lose the BT and Port C tabs,
                // and get Port U only for the R3 or VS3 prefixes. For example, a version beginning
                // "R3" shows Port U, while one beginning "R2" takes the else branch and has Port U
                // removed.
                ShowSetupPortAControl();
                ShowSetupPortBControl();                

                RemoveBT_and_PortC(true);

                // StartsWith here is case-sensitive, so a lowercase version string matches none of
                // these prefixes.
                if (db.ControlVersion.StartsWith("R3") ||
                    db.ControlVersion.StartsWith("VS3"))
                {
                    ShowSetupPortUControl();
                }
                else
                {
                    Int32 index = this.LoadedControls.IndexOf(controlTypes.SetupPortUControlView);
                    if (index > -1)
                    {
                        LoadedControls.RemoveAt(index);
                        view.tabControl1_TabPages[index].Dispose();
                    }
                }
                RemoveS320();
            }
            else
            {
                // Any other receiver gets ports A, B, C and U. RemoveBT_and_PortC(false) takes
                // away only the BT tabs, so the Port C tab just added stays.
                ShowSetupPortAControl();
                ShowSetupPortBControl();
                ShowSetupPortCControl();
                ShowSetupPortUControl();

                RemoveBT_and_PortC(false);
                RemoveS320();
            }

            // Receiver config is loaded for every receiver kind.
            db.ControlsLoadingStatus = "Loading Receiver Setup...";
            ShowReceiverConfigControl();
            // Vector receivers get only heading setup in this reduced set; heading status is shown
            // only by LoadPocketMaxControls.
            if (db.IsVector)
            {
                db.ControlsLoadingStatus = "Loading Vector Controls...";
                ShowHeadingSetupControl(); 
            }
            else
            {
                // On a non-vector receiver, a heading setup tab left from an earlier load is
                // removed.
                Int32 index = this.LoadedControls.IndexOf(controlTypes.HeadingSetupControlView);
                if (index > -1)
                {
                    LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            db.ControlsLoadingStatus = "Loading Terminal...";
            ShowTerminalControl();
            // Link ports are skipped on CAN receivers; this step never removes an existing link
            // tab.
            if (!db.bIsCANreceiver)
            {
                db.ControlsLoadingStatus = "Loading Link Port...";
                ShowLinkPortsControl();
            }
            db.ControlsLoadingStatus = "Loading Logging Controls...";
            ShowLogMessagesControl();
            // The CAN tab and the IQFuzzBall tab are added only for CAN receivers, and the
            // IQFuzzBall tab also depends on its registry setting.
            if (db.bIsCANreceiver)
            {
                db.ControlsLoadingStatus = "Loading CAN message Control...";
                ShowCANMessageControl();
                ShowIQFuzzBallControl();
            }
            db.ControlsLoadingStatus = "Loading About Control...";
            ShowAboutControl();
            // The status text is reset to empty once every tab for this mode is in place.
            db.ControlsLoadingStatus = "";

        }

        /// <summary>
        /// Lets the user pick any file, starting in the folder of the running assembly, then passes
        /// it to LoadConfigControlView and shows that view modally. A Disconnect result sends the
        /// user back to the connection dialog. Cancelling the picker skips the loader, and each
        /// dialog is disposed here after use.
        /// </summary>
        private void ShowLoadConfigControl()
        {
            OpenFileDialogCEView fileDialog = new OpenFileDialogCEView();
            fileDialog.Filter = "All files (*.*)|*.*";
            // Takes the directory part of the executing assembly's CodeBase and strips a literal
            // "file:\" prefix so the result can be used as a folder path.
            fileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace(@"file:\", "");
            fileDialog.CheckFileExists = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadConfigControlView LoadConfigFrmControl = new LoadConfigControlView(mySerialConnection);
                LoadConfigFrmControl.Start(fileDialog.FileName);
                LoadConfigFrmControl.ShowDialog();
                if (LoadConfigFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                {
                    ShowConnectionControl();
                }
                LoadConfigFrmControl.Dispose();
            }
            fileDialog.Dispose();
        }
        /// <summary>
        /// Builds the full tab set: position and satellites, then the port tabs chosen as in
        /// LoadConfigMinControls, then receiver config. LBand, beacon, SBAS, RTK, base, EDiff and
        /// heading tabs are each added when their db flag is set and removed otherwise. After those
        /// come terminal, link ports (not on CAN), precision, plot, logging, CAN and IQFuzzBall
        /// (CAN only), and About. Because each optional tab is either shown or removed, running
        /// this again after the receiver's features change brings the tabs into line without
        /// closing the rest.
        /// </summary>
        private void LoadPocketMaxControls()
        {
            view.Menu = view.pocketMaxMainMenu;
            db.ControlsLoadingStatus = "Loading Position Control...";
            ShowPositionControl();
            db.ControlsLoadingStatus = "Loading Satellites Control...";
            ShowSatellitesControl();
            db.ControlsLoadingStatus = "Loading Ports Setup...";
            if (db.S320)
            {
                ShowSetupPortAControl();
                ShowSetupPortBControl();
                ShowSetupPortBT1Control();
                ShowSetupPortBT2Control();
                ShowSetupPortUControl();
                ShowS320UIControl();
                ShowS320AboutControl();

                Int32 index = this.LoadedControls.IndexOf(controlTypes.SetupPortCControlView);
                if (index > -1)
                {
                    LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            else if (db.bIsCANreceiver)
            {
                RemoveBT_and_PortC(true);
                RemoveS320();
            }
            else if (db.ControlVersion.StartsWith("R") || db.ControlVersion.StartsWith("V"))
            {
                ShowSetupPortAControl();
                ShowSetupPortBControl();

                // BT, Port C and S320 tabs go before Port U is decided. Each removal looks up its
                // own index, so the order of these steps does not affect which pages are disposed.
                RemoveBT_and_PortC(true);
                RemoveS320();

                if (db.ControlVersion.StartsWith("R3") ||
                    db.ControlVersion.StartsWith("VS3"))
                {
                    ShowSetupPortUControl();
                }
                else
                {
                    Int32 index = this.LoadedControls.IndexOf(controlTypes.SetupPortUControlView);
                    if (index > -1)
                    {
                        this.LoadedControls.RemoveAt(index);
                        view.tabControl1_TabPages[index].Dispose();
                    }                    
                }
            }
            else
            {
                ShowSetupPortAControl();
                ShowSetupPortBControl();
                ShowSetupPortCControl();
                ShowSetupPortUControl();

                RemoveBT_and_PortC(false);
                RemoveS320();
            }

            db.ControlsLoadingStatus = "Loading Receiver Setup...";
            ShowReceiverConfigControl();
            // LBand appears if any one of these five flags is set; with all five false, an
            // existing LBand tab is removed.
            if (db.Omnistar ||
                db.AuthorizedAtlasOverLBAND ||
                db.AuthorizedAtlas_100cm ||
                db.AuthorizedAtlas_10cm ||
                db.AuthorizedAtlas_30cm)
            {
                db.ControlsLoadingStatus = "Loading LBand Controls...";
                ShowLBandControl();
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.LBandControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            // The beacon status and beacon tune tabs are added or removed as a pair.
            if (db.Beacon)
            {
                db.ControlsLoadingStatus = "Loading Beacon Controls...";
                ShowBeaconStatusControl();
                ShowBeaconTuneControl();
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.BeaconStatusControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
                index = this.LoadedControls.IndexOf(controlTypes.BeaconTuneControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            // The SBAS tab follows db.SBAS.
            if (db.SBAS)
            {
                db.ControlsLoadingStatus = "Loading SBAS Control...";
                ShowSBASControl();
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.SBASControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            // The RTK tab follows db.RTKRover.
            if (db.RTKRover)
            {
                db.ControlsLoadingStatus = "Loading RTK Control...";
                ShowRTKControl();
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.RTKControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            // The base tab needs db.BaseStation with both db.VA320 and db.VR1010 false. If either
            // of those is set, the tab is removed even when BaseStation is true.
            if(db.BaseStation && !db.VA320 && !db.VR1010)
            {
                db.ControlsLoadingStatus = "Loading Base Station Control...";
                ShowBaseControl();
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.BaseControlView);

                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            // The EDiff setup tab follows db.EDIFF.
            if (db.EDIFF)
            {
                db.ControlsLoadingStatus = "Loading EDIFF Control...";
                ShowEDiffSetupControl();
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.EDiffSetupControlView);
                if (index > -1)
                {
                    this.LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }

            // Vector receivers get both heading status and heading setup here; non-vector
            // receivers lose both.
            if (db.IsVector)
            {
                db.ControlsLoadingStatus = "Loading Vector Controls...";
                ShowHeadingStatusControl();
                ShowHeadingSetupControl(); 
            }
            else
            {
                Int32 index = this.LoadedControls.IndexOf(controlTypes.HeadingStatusControlView);
                if (index > -1)
                {
                    LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
                index = this.LoadedControls.IndexOf(controlTypes.HeadingSetupControlView);
                if (index > -1)
                {
                    LoadedControls.RemoveAt(index);
                    view.tabControl1_TabPages[index].Dispose();
                }
            }
            db.ControlsLoadingStatus = "Loading Terminal...";
            ShowTerminalControl();                
            // As in the reduced set, link ports are skipped on CAN receivers without removing an
            // existing link tab.
            if (!db.bIsCANreceiver)
            {
                db.ControlsLoadingStatus = "Loading Link Ports...";
                ShowLinkPortsControl();
            }
            db.ControlsLoadingStatus = "Loading Precision Control...";
            ShowPrecisionControl();
            db.ControlsLoadingStatus = "Loading Error Plot Control...";
            ShowPlotControl();
            db.ControlsLoadingStatus = "Loading Logging Controls...";
            ShowLogMessagesControl();
            if (db.bIsCANreceiver)
            {
                db.ControlsLoadingStatus = "Loading CAN message Control...";
                ShowCANMessageControl();
                ShowIQFuzzBallControl();
            }
            db.ControlsLoadingStatus = "Loading About Control...";
            ShowAboutControl();
            db.ControlsLoadingStatus = "";
        }

        /// <summary>
        /// Every Show method follows the same pattern. If the id is already loaded, it does
        /// nothing; otherwise it creates the control to fill its page, sets its Name, uses that
        /// name as the tab text, and inserts the page through AddTabPage. This tab alone routes its
        /// close button to LoggingControl_Close, so closing it during active logging asks first.
        /// </summary>
        private void ShowLogMessagesControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.LogMessagesControlView))
            {
                LogMessagesTabControl = new LogMessagesControlView(mySerialConnection);
                LogMessagesTabControl.Visible = true;
                LogMessagesTabControl.Location = new System.Drawing.Point(0, 0);
                LogMessagesTabControl.Dock = DockStyle.Fill;
                LogMessagesTabControl.buttonCloseClick += new System.EventHandler(LoggingControl_Close);
                // The Name doubles as the tab caption through the Text assignment a few lines
                // down.
                LogMessagesTabControl.Name = "Log - Messages";	//Tab Name
                LogMessagesTabPage = new TabPage();
                LogMessagesTabPage.Text = LogMessagesTabControl.Name;
                LogMessagesTabPage.Controls.Add(LogMessagesTabControl);
                AddTabPage(LogMessagesTabPage, controlTypes.LogMessagesControlView);

            }
        }

        /// <summary>
        /// Builds the EDiff setup tab on the current connection; its close button goes straight to
        /// Control_Close.
        /// </summary>
        private void ShowEDiffSetupControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.EDiffSetupControlView))
            {
                EDiffSetupTabControl = new EDiffSetupControlView(mySerialConnection);
                EDiffSetupTabControl.Visible = true;
                EDiffSetupTabControl.Location = new System.Drawing.Point(0, 0);
                EDiffSetupTabControl.Dock = DockStyle.Fill;
                EDiffSetupTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                EDiffSetupTabControl.Name = "EDiff - Setup";

                EDiffSetupTabPage = new TabPage();
                EDiffSetupTabPage.Text = EDiffSetupTabControl.Name;
                EDiffSetupTabPage.Controls.Add(EDiffSetupTabControl);
                AddTabPage(EDiffSetupTabPage, controlTypes.EDiffSetupControlView);

            }
        }

        /// <summary>
        /// Builds the beacon tune tab on the current connection.
        /// </summary>
        private void ShowBeaconTuneControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.BeaconTuneControlView))
            {
                BeaconTuneTabControl = new BeaconTuneControlView(mySerialConnection);
                BeaconTuneTabControl.Visible = true;
                BeaconTuneTabControl.Location = new System.Drawing.Point(0, 0);
                BeaconTuneTabControl.Dock = DockStyle.Fill;
                BeaconTuneTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                BeaconTuneTabControl.Name = "Beacon - Tune";	        //Tab Name

                BeaconTuneTabPage = new TabPage();
                BeaconTuneTabPage.Text = BeaconTuneTabControl.Name;
                BeaconTuneTabPage.Controls.Add(BeaconTuneTabControl);
                AddTabPage(BeaconTuneTabPage, controlTypes.BeaconTuneControlView);

            }
        }
 
        /// <summary>
        /// Builds the beacon status tab; unlike the tune tab, this control is created without the
        /// serial connection.
        /// </summary>
        private void ShowBeaconStatusControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.BeaconStatusControlView))
            {
                BeaconStatusTabControl = new BeaconStatusControlView();
                BeaconStatusTabControl.Visible = true;
                BeaconStatusTabControl.Location = new System.Drawing.Point(0, 0);
                BeaconStatusTabControl.Dock = DockStyle.Fill;
                BeaconStatusTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                BeaconStatusTabControl.Name = "Beacon - Status";	    //Tab Name

                BeaconStatusTabPage = new TabPage();
                BeaconStatusTabPage.Text = BeaconStatusTabControl.Name;
                BeaconStatusTabPage.Controls.Add(BeaconStatusTabControl);
                AddTabPage(BeaconStatusTabPage, controlTypes.BeaconStatusControlView);

            }
        }

        /// <summary>
        /// Builds the base station tab on the current connection.
        /// </summary>
        private void ShowBaseControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.BaseControlView))
            {
                BaseTabControl = new BaseControlView(mySerialConnection);
                BaseTabControl.Visible = true;
                BaseTabControl.Location = new System.Drawing.Point(0, 0);
                BaseTabControl.Dock = DockStyle.Fill;
                BaseTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                BaseTabControl.Name = "Base";	                        //Tab Name

                BaseTabPage = new TabPage();
                BaseTabPage.Text = BaseTabControl.Name;
                BaseTabPage.Controls.Add(BaseTabControl);
                AddTabPage(BaseTabPage, controlTypes.BaseControlView);

            }
        }

        /// <summary>
        /// Builds the RTK tab on the current connection.
        /// </summary>
        private void ShowRTKControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.RTKControlView))
            {
                RTKTabControl = new RTKControlView(mySerialConnection);
                RTKTabControl.Visible = true;
                RTKTabControl.Location = new System.Drawing.Point(0, 0);
                RTKTabControl.Dock = DockStyle.Fill;
                RTKTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                RTKTabControl.Name = "RTK"; 	                        //Tab Name

                RTKTabPage = new TabPage();
                RTKTabPage.Text = RTKTabControl.Name;
                RTKTabPage.Controls.Add(RTKTabControl);
                AddTabPage(RTKTabPage, controlTypes.RTKControlView);

            }
        }
        /// <summary>
        /// Builds the LBand tab using the LBand_Atlas control on the current connection.
        /// </summary>
        private void ShowLBandControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.LBandControlView))
            {
                LBandTabControl = new LBand_Atlas(mySerialConnection);
                LBandTabControl.Visible = true;
                LBandTabControl.Location = new System.Drawing.Point(0, 0);
                LBandTabControl.Dock = DockStyle.Fill;
                LBandTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                LBandTabControl.Name = "LBand";	                    //Tab Name
                LBandTabPage = new TabPage();
                LBandTabPage.Text = LBandTabControl.Name;
                LBandTabPage.Controls.Add(LBandTabControl);
                AddTabPage(LBandTabPage, controlTypes.LBandControlView);

            }
        }

        /// <summary>
        /// Builds the receiver config tab, which both tab sets load for every receiver kind.
        /// </summary>
        private void ShowReceiverConfigControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.ReceiverConfigControlView))
            {
                ReceiverConfigTabControl = new ReceiverConfigControlView(mySerialConnection);
                ReceiverConfigTabControl.Visible = true;
                ReceiverConfigTabControl.Location = new System.Drawing.Point(0, 0);
                ReceiverConfigTabControl.Dock = DockStyle.Fill;
                ReceiverConfigTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                ReceiverConfigTabControl.Name = "RX Config";	        //Tab Name

                ReceiverConfigTabPage = new TabPage();
                ReceiverConfigTabPage.Text = ReceiverConfigTabControl.Name;
                ReceiverConfigTabPage.Controls.Add(ReceiverConfigTabControl);
                AddTabPage(ReceiverConfigTabPage, controlTypes.ReceiverConfigControlView);

            }
        }

        /// <summary>
        /// Builds the S320 About tab; it is added only on the S320 branch of the loaders.
        /// </summary>
        private void ShowS320AboutControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.S320AboutControlView))
            {
                S320AboutTabControl = new S320AboutControlView(mySerialConnection);
                S320AboutTabControl.Visible = true;
                S320AboutTabControl.Location = new System.Drawing.Point(0, 0);
                S320AboutTabControl.Dock = DockStyle.Fill;
                S320AboutTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                S320AboutTabControl.Name = "S320 - About";	            //Tab Name

                S320AboutTabPage = new TabPage();
                S320AboutTabPage.Text = S320AboutTabControl.Name;
                S320AboutTabPage.Controls.Add(S320AboutTabControl);
                AddTabPage(S320AboutTabPage, controlTypes.S320AboutControlView);

            }
        }

        /// <summary>
        /// Builds the S320 UI tab; it is added only on the S320 branch of the loaders.
        /// </summary>
        private void ShowS320UIControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.S320UIControlView))
            {
                S320UITabControl = new S320UIControlView(mySerialConnection);
                S320UITabControl.Visible = true;
                S320UITabControl.Location = new System.Drawing.Point(0, 0);
                S320UITabControl.Dock = DockStyle.Fill;
                S320UITabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                S320UITabControl.Name = "S320 - UI";	                //Tab Name

                S320UITabPage = new TabPage();
                S320UITabPage.Text = S320UITabControl.Name;
                S320UITabPage.Controls.Add(S320UITabControl);
                AddTabPage(S320UITabPage, controlTypes.S320UIControlView);

            }
        }

        /// <summary>
        /// Behaves like the Exit menu: the close is cancelled and turned into the save-settings
        /// dialog.
        /// </summary>
        void view_PictureBoxCloseClick(object sender, EventArgs e)
        {
            this.CancelMainFormClose = true;
            view.Close();

        }

        /// <summary>
        /// On first load, the main window goes straight into the connection dialog, which keeps the
        /// window hidden until the user connects, closes the dialog or exits.
        /// </summary>
        void view_MainFormLoad(object sender, EventArgs e)
        {
            ShowConnectionControl();
        }

        /// <summary>
        /// Runs once a second. With a connection in full mode and outside demo mode, it runs the
        /// stall check every fourth pass and the 15-second timeout check on every pass. Separately,
        /// and whether or not there is a connection, it waits out a differential-type change and
        /// then reloads the tabs.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if(!db.runningInDemoMode && db.runningInFullPocketMax && this.mySerialConnection!=null)
            { 
                // Example: countTimer reads 0, 1, 2, 3 and then 4 on the first five qualifying
                // ticks. On the tick where it reads 4, the check runs, the counter is reset to 0
                // and then incremented to 1, so the next check comes four ticks later.
                if (countTimer == 4)
                {
                    // If no data has arrived for more than 3 seconds, the serial buffer is cleared
                    // and the required-message setup is run again, with the timer off while that
                    // happens.
                    if (this.mySerialConnection.Stream.TimeSinceDataReceived.TotalSeconds > 3)
                    {
                        timer1.Enabled = false;
                        this.mySerialConnection.Processor.ClearSerialBuffer();
                        this.mySerialConnection.Configurator.SetupRequiredMessages(false);
                        timer1.Enabled = true;
                    }
                    countTimer = 0;
                }

                // Skipped while a save is running, because both save paths raise IgnoreTimeout for
                // their duration.
                if (!this.mySerialConnection.Stream.IgnoreTimeout)
                {
                    // After 15 seconds without data, a modal timeout dialog opens, and a
                    // Disconnect result leads back to the connection dialog. The timer stays off
                    // while the dialog is open because ShowDialog keeps pumping messages and would
                    // otherwise let later ticks reach this point again.
                    if (this.mySerialConnection.Stream.TimeSinceDataReceived.TotalSeconds > 15)
                    {
                        timer1.Enabled = false; //don't want the dialog box to be opened twice.
                        ConnectionTimeoutControlView ConnTimeoutFrmControl = new ConnectionTimeoutControlView(this.mySerialConnection);
                        ConnTimeoutFrmControl.ShowDialog();
                        if (ConnTimeoutFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                        {
                            ShowConnectionControl();
                        }
                        ConnTimeoutFrmControl.Dispose();
                        timer1.Enabled = true;
                    }
                }
                // This counter advances only on ticks where the connection checks ran.
                countTimer++;
            }
            // Example: the flag is seen on ten ticks in a row, raising the count from 0 to 10. The
            // eleventh tick reloads the tabs, resets the count and clears the flag, so the reload
            // comes about eleven seconds after the change is first seen.
            if (db.DataRxConfig.DiffTypeChanged)
            {
                //wait for the Dif type change to take effect, because it may take a few seconds
                //for the other settings to load
                if (DiffChangedCount < 10)
                {
                    DiffChangedCount++;
                }
                else
                {
                    // The timer is paused for the reload, and the flag is cleared before the timer
                    // restarts, so the next tick does not start another wait for the same change.
                    timer1.Enabled = false;
                    if (db.runningInFullPocketMax)
                    {
                        LoadPocketMaxControls();
                    }
                    else
                    {
                        LoadConfigMinControls();
                    }
                    DiffChangedCount = 0;
                    db.DataRxConfig.DiffTypeChanged = false;
                    timer1.Enabled = true;
                }
            }
            else
            {
                // Any tick with the flag clear restarts the wait, so the ten ticks must be
                // consecutive.
                DiffChangedCount = 0;
            }
        }

        /// <summary>
        /// Builds the Port A tab with a caption based on db.DataRxConfig.Thisport, which is
        /// upper-cased before the comparison and so must not be null. "PORTA" gives "PortA [THIS]",
        /// "PORTB" gives "PortA [OTHER]", and anything else gives plain "PortA". For example,
        /// Thisport "portb" becomes "PORTB", so the caption reads "PortA [OTHER]".
        /// </summary>
        private void ShowSetupPortAControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortAControlView))
            {
                SetupPortATabControl = new SetupPortAControlView();
                // This default name is replaced by whichever branch below runs.
                SetupPortATabControl.Name = "PortA";	    //Tab Name

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    SetupPortATabControl.Name = "PortA [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    SetupPortATabControl.Name = "PortA [OTHER]";
                }
                else
                {
                    SetupPortATabControl.Name = "PortA";
                }
                SetupPortATabControl.Visible = true;
                SetupPortATabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortATabControl.Dock = DockStyle.Fill;
                SetupPortATabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortATabPage = new TabPage();
                SetupPortATabPage.Text = SetupPortATabControl.Name;
                SetupPortATabPage.Controls.Add(SetupPortATabControl);
                AddTabPage(SetupPortATabPage, controlTypes.SetupPortAControlView);

            }
        }

        /// <summary>
        /// Mirrors the Port A tab with the roles swapped: "PORTB" marks this tab [THIS] and "PORTA"
        /// marks it [OTHER].
        /// </summary>
        private void ShowSetupPortBControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortBControlView))
            {
                SetupPortBTabControl = new SetupPortBControlView();
                SetupPortBTabControl.Name = "PortB";	    //Tab Name

                if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
                {
                    SetupPortBTabControl.Name = "PortB [THIS]";
                }
                else if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    SetupPortBTabControl.Name = "PortB [OTHER]";
                }
                else
                {
                    SetupPortBTabControl.Name = "PortB";
                }
                SetupPortBTabControl.Visible = true;
                SetupPortBTabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortBTabControl.Dock = DockStyle.Fill;
                SetupPortBTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortBTabPage = new TabPage();
                SetupPortBTabPage.Text = SetupPortBTabControl.Name;
                SetupPortBTabPage.Controls.Add(SetupPortBTabControl);
                AddTabPage(SetupPortBTabPage, controlTypes.SetupPortBControlView);

            }
        }

        /// <summary>
        /// The Port C caption gets only the [THIS] mark when Thisport is "PORTC"; there is no
        /// [OTHER] case, so any other value gives plain "PortC".
        /// </summary>
        private void ShowSetupPortCControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortCControlView))
            {
                SetupPortCTabControl = new SetupPortCControlView();
                SetupPortCTabControl.Name = "PortC";
                if (db.DataRxConfig.Thisport.ToUpper() == "PORTC")
                {
                    SetupPortCTabControl.Name = "PortC [THIS]";
                }
                else
                {
                    SetupPortCTabControl.Name = "PortC";
                }
                SetupPortCTabControl.Visible = true;
                SetupPortCTabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortCTabControl.Dock = DockStyle.Fill;
                SetupPortCTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortCTabPage = new TabPage();
                SetupPortCTabPage.Text = SetupPortCTabControl.Name;
                SetupPortCTabPage.Controls.Add(SetupPortCTabControl);
                AddTabPage(SetupPortCTabPage, controlTypes.SetupPortCControlView);

            }
        }

        /// <summary>
        /// The Port U caption gets only the [THIS] mark when Thisport is "PORTU"; any other value
        /// gives plain "PortU".
        /// </summary>
        private void ShowSetupPortUControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortUControlView))
            {
                SetupPortUTabControl = new SetupPortUControlView();
                SetupPortUTabControl.Name = "PortU";
                if (db.DataRxConfig.Thisport.ToUpper() == "PORTU")
                {
                    SetupPortUTabControl.Name = "PortU [THIS]";
                }
                else
                {
                    SetupPortUTabControl.Name = "PortU";
                }
                SetupPortUTabControl.Visible = true;
                SetupPortUTabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortUTabControl.Dock = DockStyle.Fill;
                SetupPortUTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortUTabPage = new TabPage();
                SetupPortUTabPage.Text = SetupPortUTabControl.Name;
                SetupPortUTabPage.Controls.Add(SetupPortUTabControl);
                AddTabPage(SetupPortUTabPage, controlTypes.SetupPortUControlView);

            }
        }
        /// <summary>
        /// BT1 and BT2 are a pair like ports A and B. Thisport "BT1" gives "BT1 [THIS]", "BT2"
        /// gives "BT1 [OTHER]", and anything else gives plain "BT1".
        /// </summary>
        private void ShowSetupPortBT1Control()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortBT1ControlView))
            {
                SetupPortBT1TabControl = new SetupPortBT1ControlView();
                SetupPortBT1TabControl.Name = "PortBT1";	    //Tab Name

                if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
                {
                    SetupPortBT1TabControl.Name = "BT1 [THIS]";
                }
                else if(db.DataRxConfig.Thisport.ToUpper()=="BT2")
                {
                    SetupPortBT1TabControl.Name = "BT1 [OTHER]";
                }
                else
                {
                    SetupPortBT1TabControl.Name = "BT1";
                }
                SetupPortBT1TabControl.Visible = true;
                SetupPortBT1TabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortBT1TabControl.Dock = DockStyle.Fill;
                SetupPortBT1TabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortBT1TabPage = new TabPage();
                SetupPortBT1TabPage.Text = SetupPortBT1TabControl.Name;
                SetupPortBT1TabPage.Controls.Add(SetupPortBT1TabControl);
                AddTabPage(SetupPortBT1TabPage, controlTypes.SetupPortBT1ControlView);

            }
        }

        /// <summary>
        /// Mirrors the BT1 tab: "BT2" marks this tab [THIS] and "BT1" marks it [OTHER].
        /// </summary>
        private void ShowSetupPortBT2Control()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortBT2ControlView))
            {
                SetupPortBT2TabControl = new SetupPortBT2ControlView();
                SetupPortBT2TabControl.Name = "PortBT2";	    //Tab Name

                if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
                {
                    SetupPortBT2TabControl.Name = "BT2 [THIS]";
                }
                else if(db.DataRxConfig.Thisport.ToUpper()=="BT1")
                {
                    SetupPortBT2TabControl.Name = "BT2 [OTHER]";
                }
                else
                {
                    SetupPortBT2TabControl.Name = "BT2";
                }
                SetupPortBT2TabControl.Visible = true;
                SetupPortBT2TabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortBT2TabControl.Dock = DockStyle.Fill;
                SetupPortBT2TabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortBT2TabPage = new TabPage();
                SetupPortBT2TabPage.Text = SetupPortBT2TabControl.Name;
                SetupPortBT2TabPage.Controls.Add(SetupPortBT2TabControl);
                AddTabPage(SetupPortBT2TabPage, controlTypes.SetupPortBT2ControlView);
              
            }
        }

        /// <summary>
        /// Builds the About tab without the serial connection; both loaders add it last.
        /// </summary>
        private void ShowAboutControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.AboutControlView))
            {
                AboutTabControl = new AboutControlView();
                AboutTabControl.Name = "About";
                AboutTabControl.Visible = true;
                AboutTabControl.Location = new System.Drawing.Point(0, 0);
                AboutTabControl.Dock = DockStyle.Fill;
                AboutTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                AboutTabPage = new TabPage();
                AboutTabPage.Text = AboutTabControl.Name;
                AboutTabPage.Controls.Add(AboutTabControl);
                AddTabPage(AboutTabPage, controlTypes.AboutControlView);

            }
        }

        /// <summary>
        /// Builds the link ports tab on the current connection.
        /// </summary>
        private void ShowLinkPortsControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.LinkPortsControlView))
            {
                LinkPortsTabControl = new LinkPortsControlView(mySerialConnection);
                LinkPortsTabControl.Name = "Link";	                    //Tab Name
                LinkPortsTabControl.Visible = true;
                LinkPortsTabControl.Location = new System.Drawing.Point(0, 0);
                LinkPortsTabControl.Dock = DockStyle.Fill;
                LinkPortsTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                LinkPortsTabPage = new TabPage();
                LinkPortsTabPage.Text = LinkPortsTabControl.Name;
                LinkPortsTabPage.Controls.Add(LinkPortsTabControl);
                AddTabPage(LinkPortsTabPage, controlTypes.LinkPortsControlView);

            }
        }

        /// <summary>
        /// Builds the terminal tab on the current connection.
        /// </summary>
        private void ShowTerminalControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.TerminalControlView))
            {
                TerminalTabControl = new TerminalControlView(mySerialConnection);
                TerminalTabControl.Name = "Terminal";
                TerminalTabControl.Visible = true;
                TerminalTabControl.Location = new System.Drawing.Point(0, 0);
                TerminalTabControl.Dock = DockStyle.Fill;
                TerminalTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                TerminalTabPage = new TabPage();
                TerminalTabPage.Text = TerminalTabControl.Name;
                TerminalTabPage.Controls.Add(TerminalTabControl);
                AddTabPage(TerminalTabPage, controlTypes.TerminalControlView);

            }
        }

        /// <summary>
        /// Builds the CAN tab on the current connection, using the SetupPortCAN control.
        /// </summary>
        private void ShowCANMessageControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.SetupPortCANControlView))
            {
                SetupPortCANTabControl = new SetupPortCAN(mySerialConnection);
                SetupPortCANTabControl.Name = "CAN";
                SetupPortCANTabControl.Visible = true;
                SetupPortCANTabControl.Location = new System.Drawing.Point(0, 0);
                SetupPortCANTabControl.Dock = DockStyle.Fill;
                SetupPortCANTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SetupPortCANTabPage = new TabPage();
                SetupPortCANTabPage.Text = SetupPortCANTabControl.Name;
                SetupPortCANTabPage.Controls.Add(SetupPortCANTabControl);
                AddTabPage(SetupPortCANTabPage, controlTypes.SetupPortCANControlView);
            }
        }

        /// <summary>
        /// Needs both the registry's IQFuzzBallTestPage setting and the tab not being loaded yet.
        /// With the setting off, the tab is never added, even on a CAN receiver.
        /// </summary>
        private void ShowIQFuzzBallControl()
        {
            if (PocketMaxRegistryHandler.Instance.IQFuzzBallTestPage &&
                !this.LoadedControls.Contains(controlTypes.IQFuzzBallControlView))
            {
                IQFuzzBallTabControl = new IQFuzzBall(mySerialConnection);
                IQFuzzBallTabControl.Name = "IQFuzzBall";
                IQFuzzBallTabControl.Visible = true;
                IQFuzzBallTabControl.Location = new System.Drawing.Point(0, 0);
                IQFuzzBallTabControl.Dock = DockStyle.Fill;
                IQFuzzBallTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                IQFuzzBallTabPage = new TabPage();
                IQFuzzBallTabPage.Text = IQFuzzBallTabControl.Name;
                IQFuzzBallTabPage.Controls.Add(IQFuzzBallTabControl);
                AddTabPage(IQFuzzBallTabPage, controlTypes.IQFuzzBallControlView);
            }
        }

        /// <summary>
        /// Builds the plot tab, which is created without the serial connection.
        /// </summary>
        private void ShowPlotControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.PlotControlView))
            {
                PlotTabControl = new PlotControlView();
                PlotTabControl.Name = "Plot";	                        //Tab Name
                PlotTabControl.Visible = true;
                PlotTabControl.Location = new System.Drawing.Point(0, 0);
                PlotTabControl.Dock = DockStyle.Fill;
                PlotTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                PlotTabPage = new TabPage();
                PlotTabPage.Text = PlotTabControl.Name;
                PlotTabPage.Controls.Add(PlotTabControl);
                AddTabPage(PlotTabPage, controlTypes.PlotControlView);

            }
        }

        /// <summary>
        /// Builds the precision tab, which is created without the serial connection.
        /// </summary>
        private void ShowPrecisionControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.PrecisionControlView))
            {
                PrecisionTabControl = new PrecisionControlView();
                PrecisionTabControl.Name = "Precision";
                PrecisionTabControl.Visible = true;
                PrecisionTabControl.Location = new System.Drawing.Point(0, 0);
                PrecisionTabControl.Dock = DockStyle.Fill;
                PrecisionTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                PrecisionTabPage = new TabPage();
                PrecisionTabPage.Text = PrecisionTabControl.Name;
                PrecisionTabPage.Controls.Add(PrecisionTabControl);
                AddTabPage(PrecisionTabPage, controlTypes.PrecisionControlView);

            }
        }
        /// <summary>
        /// Builds the satellites tab on the current connection.
        /// </summary>
        private void ShowSatellitesControl()
        {
            if (!this.LoadedControls.Contains(controlTypes.SatellitesControlView))
            {
                SatellitesTabControl =new SatellitesControlView(mySerialConnection);
                SatellitesTabControl.Name = "Satellites";	    //Tab Name
                SatellitesTabControl.Visible = true;
                SatellitesTabControl.Location = new System.Drawing.Point(0, 0);
                SatellitesTabControl.Dock = DockStyle.Fill;
                SatellitesTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SatellitesTabPage = new TabPage();
                SatellitesTabPage.Text = SatellitesTabControl.Name;
                SatellitesTabPage.Controls.Add(SatellitesTabControl);
                AddTabPage(SatellitesTabPage, controlTypes.SatellitesControlView);

            }
        }
        #endregion

        /// <summary>
        /// Shows the modal save-settings dialog used when the main form tries to close.
        /// IgnoreTimeout is raised only while the dialog is open and is lowered before the result
        /// is acted on, so the timeout check resumes once the dialog closes. A Disconnect result
        /// then opens the connection dialog. The reset handler is detached before disposal, so the
        /// disposed dialog no longer holds a reference back to this presenter.
        /// </summary>
        private void ShowSaveSettingsControl()
        {
            if (mySerialConnection != null)
            {
                this.mySerialConnection.Stream.IgnoreTimeout = true;
                SaveSettingsFrmControl = new SaveSettingsControlView(mySerialConnection);
                SaveSettingsFrmControl.ResetControls+=new EventHandler(SaveSettingsFrmControl_ResetControls);
                SaveSettingsFrmControl.ShowDialog();
                this.mySerialConnection.Stream.IgnoreTimeout = false;
                if (SaveSettingsFrmControl.FormDialogResult == FormDialogResult.Disconnect)
                {
                    ShowConnectionControl();
                }
                SaveSettingsFrmControl.ResetControls -= new EventHandler(SaveSettingsFrmControl_ResetControls);
                SaveSettingsFrmControl.Dispose();
            }
        }

        /// <summary>
        /// Reloads the tabs for the current mode, keeping the tabs that still apply.
        /// </summary>
        private void SaveSettingsFrmControl_ResetControls(object sender, EventArgs e)
        {
            if (db.runningInFullPocketMax)
            {
                LoadPocketMaxControls();
            }
            else
            {
                LoadConfigMinControls();
            }
        }

        /// <summary>
        /// Hides the main view and shows the connection dialog modally. While it is open, the
        /// dialog may raise LoadConfigMinControls or LoadPocketMaxControls, whose handlers take its
        /// SerialConnection and rebuild the tabs. Afterwards, ExitApplication closes the view for
        /// real, Close shows the view again, and any other result leaves the view hidden. Handlers
        /// are detached using new delegate instances, which still match the attached ones because
        /// delegate equality compares the target and the method.
        /// </summary>
        private void ShowConnectionControl()
        {
            //create a connecting window
            ConnectionFrmControl = new ConnectionControlView ();
            ConnectionFrmControl.Name = "Connect";
            // The caption is the application-name resource, a dash, and the executing assembly's
            // version string.
            ConnectionFrmControl.Text = Resources.ApplicationNameMELTANO + " - " + base.GetType().Assembly.GetName().Version.ToString();
            ConnectionFrmControl.Dock = DockStyle.Fill;
            ConnectionFrmControl.LoadConfigMinControls += new EventHandler(ConnectionFrmControl_LoadConfigMinControls);
            ConnectionFrmControl.LoadPocketMaxControls += new EventHandler(ConnectionFrmControl_LoadPocketMaxControls);
            view.Hide();
            ConnectionFrmControl.ShowDialog();
            // Clearing the flag first lets view_MainFormClosing accept this close instead of
            // turning it into a save prompt.
            if (ConnectionFrmControl.FormDialogResult == FormDialogResult.ExitApplication)
            {
                this.CancelMainFormClose = false;
                view.Close();
            }
            else if (ConnectionFrmControl.FormDialogResult == FormDialogResult.Close)
            {
                view.Show();
            }

            ConnectionFrmControl.LoadConfigMinControls -= new EventHandler(ConnectionFrmControl_LoadConfigMinControls);
            ConnectionFrmControl.LoadPocketMaxControls -= new EventHandler(ConnectionFrmControl_LoadPocketMaxControls);
            ConnectionFrmControl.Dispose();
        }

        /// <summary>
        /// Takes the connection from the dialog, clears every tab and builds the reduced set.
        /// Unlike the full handler, it does not pass the connection to db's receiver config
        /// objects.
        /// </summary>
        void ConnectionFrmControl_LoadConfigMinControls(object sender, EventArgs e)
        {
            mySerialConnection = ConnectionFrmControl.SerialConnection;
            CloseAllOpenTabControls();
            LoadConfigMinControls();
        }

        /// <summary>
        /// Takes the connection from the dialog and also hands it to db.OriginalRxConfig and
        /// db.DataRxConfig, before clearing every tab and building the full set.
        /// </summary>
        void ConnectionFrmControl_LoadPocketMaxControls(object sender, EventArgs e)
        {
            mySerialConnection = ConnectionFrmControl.SerialConnection;
            db.OriginalRxConfig.SetCurrentConnnection(ConnectionFrmControl.SerialConnection);
            db.DataRxConfig.SetCurrentConnnection(ConnectionFrmControl.SerialConnection);

            CloseAllOpenTabControls();
            LoadPocketMaxControls();
        }
        /// <summary>
        /// This method uses the controlType variable passed in to the method to determine where
        /// the tabPage should be placed on the tabControl
        /// </summary>
        private void AddTabPage(TabPage inTabPage, Int32 cType)
        {
            // The id is added and the list re-sorted, which finds the slot that keeps the ids
            // ascending, and the page is inserted at that same index. Example: with loaded ids [2,
            // 5, 9], adding 7 sorts to [2, 5, 7, 9], and the page goes in at index 2, between the
            // pages for 5 and 9. An id already present is ignored, so each kind of tab appears at
            // most once.
            if (!this.LoadedControls.Contains(cType))
            {
                LoadedControls.Add(cType);
                LoadedControls.Sort();
                Int32 index = LoadedControls.IndexOf(cType);
                // Insert puts the page in the right place only if LoadedControls and the tab pages
                // matched one-to-one before this call.
                view.tabControl1_TabPages.Insert(index, inTabPage);
            }
        }        

        /// <summary>
        /// Position Tab
        /// </summary>
        private void ShowPositionControl()
        {
                // Builds the position tab, the first call in the full set; its place on the tab
                // strip still comes from its id.
                if (!this.LoadedControls.Contains(controlTypes.PositionControlView))
            {
                PositionTabControl = new PositionControlView(mySerialConnection);
                PositionTabControl.Name = "Position";	            //Tab Name
                PositionTabControl.Visible = true;
                PositionTabControl.Location = new System.Drawing.Point(0, 0);
                PositionTabControl.Dock = DockStyle.Fill;
                PositionTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                PositionTabPage = new TabPage();
                PositionTabPage.Text = PositionTabControl.Name;
                PositionTabPage.Controls.Add(PositionTabControl);
                AddTabPage(PositionTabPage, controlTypes.PositionControlView);

            }
        }

        /// <summary>
        /// While db.LoggingData is true, asks a Yes/No question with No as the default button, and
        /// only Yes closes the tab. With logging off, the tab closes straight away.
        /// </summary>
        private void LoggingControl_Close(object sender, EventArgs e)
        {
            if (db.LoggingData)
            {
                if (MessageBox.Show("You are still logging data. Are you sure you want to close?", "Logging", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Control_Close(sender, e);
                }
            }
            else
            {
                Control_Close(sender, e);
            }
        }

        /// <summary>
        /// Closes the selected tab, on the assumption that it is the one whose close button was
        /// pressed, then selects the tab before it. Example: with five tabs and index 3 selected,
        /// entry 3 and page 3 are removed and index 2 is selected. Closing index 0 selects the new
        /// first tab. If nothing is selected (-1), nothing is removed, and the first tab is
        /// selected if any remain.
        /// </summary>
        private void Control_Close(object sender, EventArgs e)
        {
            Int32 index = view.tabControl1_SelectedIndex;
            if (index > -1)
            {
                LoadedControls.RemoveAt(index);
                view.tabControl1_TabPages[index].Dispose();
            }
            if (view.tabControl1_TabPages.Count > 0)
            {
                if (index > 0)
                {
                    view.tabControl1_SelectedIndex = index - 1;
                }
                else
                {
                    view.tabControl1_SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Empties both the tab control and LoadedControls by removing position 0 on each pass. The
        /// loop relies on disposing a page taking it out of the tab collection, so the count drops
        /// every time, and on LoadedControls holding one entry for each page.
        /// </summary>
        private void CloseAllOpenTabControls()
        {
            while (view.tabControl1_TabPages.Count > 0)
            {
                LoadedControls.RemoveAt(0);
                view.tabControl1_TabPages[0].Dispose();
            }
        }

        /// <summary>
        /// Builds the SBAS tab on the current connection.
        /// </summary>
        private void ShowSBASControl()
        {
                if (!this.LoadedControls.Contains(controlTypes.SBASControlView))
            {
                SBASTabControl = new SBASControlView(mySerialConnection);
                SBASTabControl.Name = "SBAS";	                        //Tab Name
                SBASTabControl.Visible = true;
                SBASTabControl.Location = new System.Drawing.Point(0, 0);
                SBASTabControl.Dock = DockStyle.Fill;
                SBASTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                SBASTabPage = new TabPage();
                SBASTabPage.Text = SBASTabControl.Name;
                SBASTabPage.Controls.Add(SBASTabControl);
                AddTabPage(SBASTabPage, controlTypes.SBASControlView);

            }
        }

        /// <summary>
        /// Builds the heading status tab, which is created without the serial connection and is
        /// loaded only in the full set.
        /// </summary>
        private void ShowHeadingStatusControl()
        {
                if (!this.LoadedControls.Contains(controlTypes.HeadingStatusControlView))
            {
                HeadingStatusTabControl = new HeadingStatusControlView();
                HeadingStatusTabControl.Name = "HDG - Status";          //Tab Name
                HeadingStatusTabControl.Visible = true;
                HeadingStatusTabControl.Location = new System.Drawing.Point(0, 0);
                HeadingStatusTabControl.Dock = DockStyle.Fill;
                HeadingStatusTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                HeadingStatusTabPage = new TabPage();
                HeadingStatusTabPage.Text = HeadingStatusTabControl.Name;
                HeadingStatusTabPage.Controls.Add(HeadingStatusTabControl);
                AddTabPage(HeadingStatusTabPage, controlTypes.HeadingStatusControlView);

            }
        }

        /// <summary>
        /// Builds the heading setup tab, which is created without the serial connection and is
        /// loaded by both sets for vector receivers.
        /// </summary>
        private void ShowHeadingSetupControl()
        {
                if (!this.LoadedControls.Contains(controlTypes.HeadingSetupControlView))
            {
                HeadingSetupTabControl = new HeadingSetupControlView();
                HeadingSetupTabControl.Name = "HDG - Setup";            //Tab Name
                HeadingSetupTabControl.Visible = true;
                HeadingSetupTabControl.Location = new System.Drawing.Point(0, 0);
                HeadingSetupTabControl.Dock = DockStyle.Fill;
                HeadingSetupTabControl.buttonCloseClick += new System.EventHandler(Control_Close);
                HeadingSetupTabPage = new TabPage();
                HeadingSetupTabPage.Text = HeadingSetupTabControl.Name;
                HeadingSetupTabPage.Controls.Add(HeadingSetupTabControl);
                AddTabPage(HeadingSetupTabPage, controlTypes.HeadingSetupControlView);

            }
        }

        /// <summary>
        /// While CancelMainFormClose is true, every close attempt is cancelled after the
        /// save-settings dialog is shown; with no connection, no dialog appears. The form actually
        /// closes only after ShowConnectionControl has cleared the flag, which can happen from
        /// inside the save dialog's Disconnect path.
        /// </summary>
        void view_MainFormClosing(object sender, CancelEventArgs e)
        {
            if (this.CancelMainFormClose)
            {
                ShowSaveSettingsControl();
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
    }
}
