/*
 * Drives a port C settings grid through the view interface. Once the view reports it has loaded,
 * it sets a title, defines four columns, builds a baud rate row and one row per output message,
 * binds the grid and starts a two-second refresh timer. Each row pairs a read-only cell on
 * db.OriginalConfigPortC with an editable combo on db.DataConfigPortC for the same named property,
 * so the Current and Change columns sit side by side. Which rows appear depends on flags read from
 * the GPSDatabase instance at load time. The All Off button and the timer both end in the view's
 * row update call, and disposal stops the timer and detaches its handler.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Keeps no grid state of its own: the view owns the columns and rows, and this class only
    /// fills them and reacts to the three view events wired in the constructor.
    /// </summary>
    public class SetupPortCControlPresenter
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every handler reaches the grid only
        /// through this interface.
        /// </summary>
        private ISetupPortCControlView view;
        /// <summary>
        /// Captured from GPSDatabase.Instance once, when the presenter is constructed; the config
        /// objects and capability flags used below are all read through this field.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// A System.Windows.Forms.Timer, so its Tick runs on the UI thread through the message loop
        /// and may touch the view directly. It is created here but configured and started only in
        /// view_ControlLoaded.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Guard checked in timer1_Tick. It turns true only after loading and false at the start of
        /// disposal, so a tick arriving outside that window does nothing.
        /// </summary>
        private bool TimerEnabled;
        /// <summary>
        /// Only subscribes to view events; nothing is built until the view raises ControlLoaded, so
        /// the presenter can be constructed before the view has loaded.
        /// </summary>
        public SetupPortCControlPresenter(ISetupPortCControlView View)
        {
            view = View;
            // ControlLoaded and ControlDisposed bracket the timer's life; none of these three view
            // subscriptions is removed in this class.
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);
        }

        /// <summary>
        /// Calls Initialize(false) on the editable DataConfigPortC only; OriginalConfigPortC, which
        /// feeds the read-only Current column, is left as it was.
        /// </summary>
        void view_buttonAllOffClick(object sender, EventArgs e)
        {
            db.DataConfigPortC.Initialize(false);
            // Refreshes the rows at once rather than waiting up to two seconds for the next timer
            // tick.
            view.propertiesControlView1_UpdateRows();
        }

        /// <summary>
        /// Tears the timer down in a fixed order: the flag goes false first so a tick already
        /// queued finds nothing to do, then the timer stops, loses its handler and is disposed.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            // Removing with a new delegate instance works because delegate equality compares
            // target and method, so it matches the one added in view_ControlLoaded.
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }

        /// <summary>
        /// Runs every 2000 ms once loading has finished; all it does is ask the view to refresh
        /// rows, the same call the All Off handler makes.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }
        }
        /// <summary>
        /// Order matters here: title, columns, rows, binding, then the timer. Columns are defined
        /// before rows so each row's items meet the four columns, and binding waits until both
        /// exist.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            // Thisport is upper-cased before the compare, so "portc", "PortC" and "PORTC" all mark
            // this as the current port. Thisport has to be non-null here, since ToUpper is called
            // on it directly.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTC")
            {
                view.labelTitle_Text = "Port C - [THIS PORT]";
            }
            else
            {
                view.labelTitle_Text = "Port C";
            }
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            // Bind is called only after both columns and rows are in place.
            view.propertiesControlView1_Bind();

            // 2000 ms gives one row refresh every two seconds.
            timer1.Interval = 2000;
            // Enabling before the Tick subscription two lines down is harmless: a Windows Forms
            // timer can only raise Tick after this handler returns to the message loop, by which
            // time the handler is attached.
            timer1.Enabled = true;
            TimerEnabled = true;
            // Attached once per ControlLoaded event and detached in view_ControlDisposed.
            timer1.Tick += new EventHandler(timer1_Tick);

        }
        /// <summary>
        /// Clears first, so a repeat call replaces rather than appends. Column order: Parameter
        /// holds the row label, Current the read-only value from OriginalConfigPortC, Change the
        /// combo on DataConfigPortC, and the fourth column the description text some rows carry.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            // The first column uses a different Add overload, with an extra empty string and no
            // alignment; the other three pass an explicit HorizontalAlignment.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Center);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Center);
            // The header is a single space; it sits above the description strings added to binary
            // rows such as Bin1 and Bin2.
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Right);
        }
        /// <summary>
        /// Builds 50 rows, then adds only some to the view: 34 go in on every call and the other 16
        /// depend on db flags. The order of the Add calls at the end, not the order rows are built
        /// here, sets the order on screen. Rows are cleared first, so running this again does not
        /// duplicate them.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            view.propertiesControlView1_Rows.Clear();
            // Every row follows one pattern: a key string, a label, a read-only item on
            // OriginalConfigPortC and a combo item on DataConfigPortC, both naming the same
            // property by string. The compiler does not check that string, so it has to match a
            // member of the config type exactly and be changed in both items together.
            CustomControls.CustomRow row = new CustomControls.CustomRow("BaudRate");
            row.Items.Add("Baud Rate");
            row.Items.Add(db.OriginalConfigPortC, "sBaudRate", CustomControls.EditMode.ReadOnly, true);
            // Nine baud rates from 4800 to 921600, each twice the one before except the step from
            // 38400 to 57600.
            row.Items.Add(db.DataConfigPortC, "sBaudRate", CustomControls.EditMode.Combo, new string[] { "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" }, true, true);
            
            CustomControls.CustomRow rowGGA = new CustomControls.CustomRow("GGA");
            rowGGA.Items.Add("$GPGGA");
            rowGGA.Items.Add(db.OriginalConfigPortC, "sGGARate", CustomControls.EditMode.ReadOnly, true);
            // Rate choices run from Off through periods of 10, 5 and 2 seconds to rates in Hz.
            // This list has eleven entries ending at 50 Hz; other rows either stop at 20 Hz with
            // ten entries or offer only Off and 1 Hz, so each row limits what can be picked.
            rowGGA.Items.Add(db.DataConfigPortC, "sGGARate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec","5 sec","2 sec","1 Hz","2 Hz","4 Hz","5 Hz","10 Hz","20 Hz","50 Hz"}, true, true);

            // The variable rowGRS holds the GLL row, bound to sGLLRate; the GRS row lives in
            // rowGRE below. The Add calls at the end use these variable names, so match rows by
            // their key strings, not by variable name.
            CustomControls.CustomRow rowGRS = new CustomControls.CustomRow("GLL");
            rowGRS.Items.Add("$GPGLL");
            rowGRS.Items.Add(db.OriginalConfigPortC, "sGLLRate", CustomControls.EditMode.ReadOnly, true);
            rowGRS.Items.Add(db.DataConfigPortC, "sGLLRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowGNS = new CustomControls.CustomRow("GNS");
            rowGNS.Items.Add("$GPGNS");
            rowGNS.Items.Add(db.OriginalConfigPortC, "sGNSRate", CustomControls.EditMode.ReadOnly, true);
            rowGNS.Items.Add(db.DataConfigPortC, "sGNSRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            // rowGRE carries the GRS key and sGRSRate, and its list stops at 20 Hz.
            CustomControls.CustomRow rowGRE = new CustomControls.CustomRow("GRS");
            rowGRE.Items.Add("$GPGRS");
            rowGRE.Items.Add(db.OriginalConfigPortC, "sGRSRate", CustomControls.EditMode.ReadOnly, true);
            rowGRE.Items.Add(db.DataConfigPortC, "sGRSRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"}, true, true);

            CustomControls.CustomRow rowGSA = new CustomControls.CustomRow("GSA");
            rowGSA.Items.Add("$GPGSA");
            rowGSA.Items.Add(db.OriginalConfigPortC, "sGSARate", CustomControls.EditMode.ReadOnly, true);
            rowGSA.Items.Add(db.DataConfigPortC, "sGSARate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGST = new CustomControls.CustomRow("GST");
            rowGST.Items.Add("$GPGST");
            rowGST.Items.Add(db.OriginalConfigPortC, "sGSTRate", CustomControls.EditMode.ReadOnly, true);
            rowGST.Items.Add(db.DataConfigPortC, "sGSTRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            
            // GSV, like GRS, GSA and GST before it and RRE after it, stops at 20 Hz, while RMC,
            // VTG and ZDA reach 50 Hz.
            CustomControls.CustomRow rowGSV = new CustomControls.CustomRow("GSV");
            rowGSV.Items.Add("$GPGSV");
            rowGSV.Items.Add(db.OriginalConfigPortC, "sGSVRate", CustomControls.EditMode.ReadOnly, true);
            rowGSV.Items.Add(db.DataConfigPortC, "sGSVRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"}, true, true);

            CustomControls.CustomRow rowRMC = new CustomControls.CustomRow("RMC");
            rowRMC.Items.Add("$GPRMC");
            rowRMC.Items.Add(db.OriginalConfigPortC, "sRMCRate", CustomControls.EditMode.ReadOnly, true);
            rowRMC.Items.Add(db.DataConfigPortC, "sRMCRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowRRE = new CustomControls.CustomRow("RRE");
            rowRRE.Items.Add("$GPRRE");
            rowRRE.Items.Add(db.OriginalConfigPortC, "sRRERate", CustomControls.EditMode.ReadOnly, true);
            rowRRE.Items.Add(db.DataConfigPortC, "sRRERate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"}, true, true);

            CustomControls.CustomRow rowVTG = new CustomControls.CustomRow("VTG");
            rowVTG.Items.Add("$GPVTG");
            rowVTG.Items.Add(db.OriginalConfigPortC, "sVTGRate", CustomControls.EditMode.ReadOnly, true);
            rowVTG.Items.Add(db.DataConfigPortC, "sVTGRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowZDA = new CustomControls.CustomRow("ZDA");
            rowZDA.Items.Add("$GPZDA");
            rowZDA.Items.Add(db.OriginalConfigPortC, "sZDARate", CustomControls.EditMode.ReadOnly, true);
            rowZDA.Items.Add(db.DataConfigPortC, "sZDARate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            // HDT, HDM, HEV, ROT and HPR are built in that order but shown only when db.IsVector
            // is true, and then in the order ROT, HPR, HEV, HDT, HDM.
            CustomControls.CustomRow rowHDT = new CustomControls.CustomRow("HDT");
            rowHDT.Items.Add("$GPHDT");
            rowHDT.Items.Add(db.OriginalConfigPortC, "sHDTRate", CustomControls.EditMode.ReadOnly, true);
            rowHDT.Items.Add(db.DataConfigPortC, "sHDTRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowHDM = new CustomControls.CustomRow("HDM");
            rowHDM.Items.Add("$GPHDM");
            rowHDM.Items.Add(db.OriginalConfigPortC, "sHDMRate", CustomControls.EditMode.ReadOnly, true);
            rowHDM.Items.Add(db.DataConfigPortC, "sHDMRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowHEV = new CustomControls.CustomRow("HEV");
            rowHEV.Items.Add("$GPHEV");
            rowHEV.Items.Add(db.OriginalConfigPortC, "sHEVRate", CustomControls.EditMode.ReadOnly, true);
            rowHEV.Items.Add(db.DataConfigPortC, "sHEVRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowROT = new CustomControls.CustomRow("ROT");
            rowROT.Items.Add("$GPROT");
            rowROT.Items.Add(db.OriginalConfigPortC, "sROTRate", CustomControls.EditMode.ReadOnly, true);
            rowROT.Items.Add(db.DataConfigPortC, "sROTRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomControls.CustomRow rowHPR = new CustomControls.CustomRow("HPR");
            // The label here is "$PSAT,HPR" rather than the $GP form used above; the key and
            // property stay HPR and sHPRRate.
            rowHPR.Items.Add("$PSAT,HPR");
            rowHPR.Items.Add(db.OriginalConfigPortC, "sHPRRate", CustomControls.EditMode.ReadOnly, true);
            rowHPR.Items.Add(db.DataConfigPortC, "sHPRRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            // GBGSV, GLGSV, GNGNS and GNGSA all stop at 20 Hz. GBGSV is shown under the BeiDou
            // flags, the other three under db.AuthorizedGLONASS.
            CustomControls.CustomRow rowGBGSV = new CustomControls.CustomRow("GBGSV");
            rowGBGSV.Items.Add("$GBGSV");
            rowGBGSV.Items.Add(db.OriginalConfigPortC, "sGBGSVRate", CustomControls.EditMode.ReadOnly, true);
            rowGBGSV.Items.Add(db.DataConfigPortC, "sGBGSVRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGLGSV = new CustomControls.CustomRow("GLGSV");
            rowGLGSV.Items.Add("$GLGSV");
            rowGLGSV.Items.Add(db.OriginalConfigPortC, "sGLGSVRate", CustomControls.EditMode.ReadOnly, true);
            rowGLGSV.Items.Add(db.DataConfigPortC, "sGLGSVRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGNGNS = new CustomControls.CustomRow("GNGNS");
            rowGNGNS.Items.Add("$GNGNS");
            rowGNGNS.Items.Add(db.OriginalConfigPortC, "sGNGNSRate", CustomControls.EditMode.ReadOnly, true);
            rowGNGNS.Items.Add(db.DataConfigPortC, "sGNGNSRate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowGNGSA = new CustomControls.CustomRow("GNGSA");
            rowGNGSA.Items.Add("$GNGSA");
            rowGNGSA.Items.Add(db.OriginalConfigPortC, "sGNGSARate", CustomControls.EditMode.ReadOnly, true);
            rowGNGSA.Items.Add(db.DataConfigPortC, "sGNGSARate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            // From here most binary rows add a fourth plain-text item, which lands in the unnamed
            // last column; Bin19 is the one without it.
            CustomControls.CustomRow rowBin1 = new CustomControls.CustomRow("Bin1");
            rowBin1.Items.Add("$Bin1");
            rowBin1.Items.Add(db.OriginalConfigPortC, "sBin1Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin1.Items.Add(db.DataConfigPortC, "sBin1Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin1.Items.Add("GNSS position message (position and velocity data)");

            CustomControls.CustomRow rowBin2 = new CustomControls.CustomRow("Bin2");
            rowBin2.Items.Add("$Bin2");
            rowBin2.Items.Add(db.OriginalConfigPortC, "sBin2Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin2.Items.Add(db.DataConfigPortC, "sBin2Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin2.Items.Add("GPS DOPs (Dilution of Precision)");
            
            CustomControls.CustomRow rowBin16 = new CustomControls.CustomRow("Bin16");
            rowBin16.Items.Add("$Bin16");
            rowBin16.Items.Add(db.OriginalConfigPortC, "sBin16Rate", CustomControls.EditMode.ReadOnly, true);
            // Bin16 is one of four binary rows whose list reaches 50 Hz, together with Bin36,
            // Bin66 and Bin76; the other binary rows stop at 20 Hz.
            rowBin16.Items.Add(db.DataConfigPortC, "sBin16Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            rowBin16.Items.Add("Generic GNSS observations");

            // With no description item, Bin19 leaves its last column empty.
            CustomControls.CustomRow rowBin19 = new CustomControls.CustomRow("Bin19");
            rowBin19.Items.Add("$Bin19");
            rowBin19.Items.Add(db.OriginalConfigPortC, "sBin19Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin19.Items.Add(db.DataConfigPortC, "sBin19Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowBin25 = new CustomControls.CustomRow("Bin25");
            rowBin25.Items.Add("$Bin25");
            rowBin25.Items.Add(db.OriginalConfigPortC, "sBin25Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin25.Items.Add(db.DataConfigPortC, "sBin25Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin25.Items.Add("QZSS ephemeris information");

            // Bin35, Bin36 and Bin39 are shown only under the same BeiDou condition as GBGSV.
            CustomControls.CustomRow rowBin35 = new CustomControls.CustomRow("Bin35");
            rowBin35.Items.Add("$Bin35");
            rowBin35.Items.Add(db.OriginalConfigPortC, "sBin35Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin35.Items.Add(db.DataConfigPortC, "sBin35Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin35.Items.Add("BeiDou ephemeris information");

            CustomControls.CustomRow rowBin36 = new CustomControls.CustomRow("Bin36");
            rowBin36.Items.Add("$Bin36");
            rowBin36.Items.Add(db.OriginalConfigPortC, "sBin36Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin36.Items.Add(db.DataConfigPortC, "sBin36Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            rowBin36.Items.Add("BeiDou code and carrier phase information (all frequencies)");
            
            CustomControls.CustomRow rowBin39 = new CustomControls.CustomRow("Bin39");
            rowBin39.Items.Add("$Bin39");
            rowBin39.Items.Add(db.OriginalConfigPortC, "sBin39Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin39.Items.Add(db.DataConfigPortC, "sBin39Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin39.Items.Add("BeiDou channels data for SLXMON");

            // Bin65, Bin66 and Bin69 are shown only when db.AuthorizedGLONASS is true.
            CustomControls.CustomRow rowBin65 = new CustomControls.CustomRow("Bin65");
            rowBin65.Items.Add("$Bin65");
            rowBin65.Items.Add(db.OriginalConfigPortC, "sBin65Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin65.Items.Add(db.DataConfigPortC, "sBin65Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin65.Items.Add("GLONASS ephemeris information");

            
            CustomControls.CustomRow rowBin66 = new CustomControls.CustomRow("Bin66");
            rowBin66.Items.Add("$Bin66");
            rowBin66.Items.Add(db.OriginalConfigPortC, "sBin66Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin66.Items.Add(db.DataConfigPortC, "sBin66Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            rowBin66.Items.Add("GLONASS L1/L2 code and carrier phase information");
            
            CustomControls.CustomRow rowBin69 = new CustomControls.CustomRow("Bin69");
            rowBin69.Items.Add("$Bin69");
            rowBin69.Items.Add(db.OriginalConfigPortC, "sBin69Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin69.Items.Add(db.DataConfigPortC, "sBin69Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin69.Items.Add("GLONASS L1/L2 diagnostic information");

            // Bin76 is the only row tied to db.Eclipse or db.Eclipse2.
            CustomControls.CustomRow rowBin76 = new CustomControls.CustomRow("Bin76");
            rowBin76.Items.Add("$Bin76");
            rowBin76.Items.Add(db.OriginalConfigPortC, "sBin76Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin76.Items.Add(db.DataConfigPortC, "sBin76Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            rowBin76.Items.Add("GPS L1/L2 code and carrier phase information");

            CustomControls.CustomRow rowBin80 = new CustomControls.CustomRow("Bin80");
            rowBin80.Items.Add("$Bin80");
            rowBin80.Items.Add(db.OriginalConfigPortC, "sBin80Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin80.Items.Add(db.DataConfigPortC, "sBin80Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin80.Items.Add("SBAS data frame information");

            CustomControls.CustomRow rowBin89 = new CustomControls.CustomRow("Bin89");
            rowBin89.Items.Add("$Bin89");
            rowBin89.Items.Add(db.OriginalConfigPortC, "sBin89Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin89.Items.Add(db.DataConfigPortC, "sBin89Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin89.Items.Add("SBAS satellite tracking information");
            
            CustomControls.CustomRow rowBin93 = new CustomControls.CustomRow("Bin93");
            rowBin93.Items.Add("$Bin93");
            rowBin93.Items.Add(db.OriginalConfigPortC, "sBin93Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin93.Items.Add(db.DataConfigPortC, "sBin93Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin93.Items.Add("SBAS ephemeris information");

            CustomControls.CustomRow rowBin94 = new CustomControls.CustomRow("Bin94");
            rowBin94.Items.Add("$Bin94");
            rowBin94.Items.Add(db.OriginalConfigPortC, "sBin94Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin94.Items.Add(db.DataConfigPortC, "sBin94Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin94.Items.Add("Ionospheric and UTC conversion parameters");

            CustomControls.CustomRow rowBin95 = new CustomControls.CustomRow("Bin95");
            rowBin95.Items.Add("$Bin95");
            rowBin95.Items.Add(db.OriginalConfigPortC, "sBin95Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin95.Items.Add(db.DataConfigPortC, "sBin95Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin95.Items.Add("GPS ephemeris information");

            CustomControls.CustomRow rowBin96 = new CustomControls.CustomRow("Bin96");
            rowBin96.Items.Add("$Bin96");
            rowBin96.Items.Add(db.OriginalConfigPortC, "sBin96Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin96.Items.Add(db.DataConfigPortC, "sBin96Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin96.Items.Add("GPS L1 code and carrier phase information");

            CustomControls.CustomRow rowBin97 = new CustomControls.CustomRow("Bin97");
            rowBin97.Items.Add("$Bin97");
            rowBin97.Items.Add(db.OriginalConfigPortC, "sBin97Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin97.Items.Add(db.DataConfigPortC, "sBin97Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin97.Items.Add("Processor statistics");

            CustomControls.CustomRow rowBin98 = new CustomControls.CustomRow("Bin98");
            rowBin98.Items.Add("$Bin98");
            rowBin98.Items.Add(db.OriginalConfigPortC, "sBin98Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin98.Items.Add(db.DataConfigPortC, "sBin98Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin98.Items.Add("GPS satellite and almanac information");

            CustomControls.CustomRow rowBin99 = new CustomControls.CustomRow("Bin99");
            rowBin99.Items.Add("$Bin99");
            rowBin99.Items.Add(db.OriginalConfigPortC, "sBin99Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin99.Items.Add(db.DataConfigPortC, "sBin99Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin99.Items.Add("GPS L1 diagnostic information");

            CustomControls.CustomRow rowBin100 = new CustomControls.CustomRow("Bin100");
            rowBin100.Items.Add("$Bin100");
            rowBin100.Items.Add(db.OriginalConfigPortC, "sBin100Rate", CustomControls.EditMode.ReadOnly, true);
            rowBin100.Items.Add(db.DataConfigPortC, "sBin100Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            rowBin100.Items.Add("GPS L2 diagnostic information");

            // CMR, DFX, ROX, RTCM, PASHR and RD1 offer only Off and 1 Hz, so no other rate can be
            // chosen for them; PTSS1, built among them, keeps the ten-entry list.
            CustomControls.CustomRow rowCMR = new CustomControls.CustomRow("CMR");
            rowCMR.Items.Add("$CMR");
            rowCMR.Items.Add(db.OriginalConfigPortC, "sCMRRate", CustomControls.EditMode.ReadOnly, true);
            rowCMR.Items.Add(db.DataConfigPortC, "sCMRRate", CustomControls.EditMode.Combo, new string[] { "Off", "1 Hz"}, true, true);

            CustomControls.CustomRow rowDFX = new CustomControls.CustomRow("DFX");
            rowDFX.Items.Add("$DFX");
            rowDFX.Items.Add(db.OriginalConfigPortC, "sDFXRate", CustomControls.EditMode.ReadOnly, true);
            rowDFX.Items.Add(db.DataConfigPortC, "sDFXRate", CustomControls.EditMode.Combo, new string[] { "Off", "1 Hz" }, true, true);
            
            CustomControls.CustomRow rowROX = new CustomControls.CustomRow("ROX");
            rowROX.Items.Add("$ROX");
            rowROX.Items.Add(db.OriginalConfigPortC, "sROXRate", CustomControls.EditMode.ReadOnly, true);
            rowROX.Items.Add(db.DataConfigPortC, "sROXRate", CustomControls.EditMode.Combo, new string[] { "Off", "1 Hz" }, true, true);

            CustomControls.CustomRow rowRTCM = new CustomControls.CustomRow("RTCM");
            rowRTCM.Items.Add("$RTCM");
            // The key and label say RTCM, but the bound property is sRTCM3Rate.
            rowRTCM.Items.Add(db.OriginalConfigPortC, "sRTCM3Rate", CustomControls.EditMode.ReadOnly, true);
            rowRTCM.Items.Add(db.DataConfigPortC, "sRTCM3Rate", CustomControls.EditMode.Combo, new string[] { "Off", "1 Hz" }, true, true);

            CustomControls.CustomRow rowPASHR = new CustomControls.CustomRow("PASHR");
            rowPASHR.Items.Add("$PASHR");
            rowPASHR.Items.Add(db.OriginalConfigPortC, "sPASHRRate", CustomControls.EditMode.ReadOnly, true);
            rowPASHR.Items.Add(db.DataConfigPortC, "sPASHRRate", CustomControls.EditMode.Combo, new string[] { "Off", "1 Hz" }, true, true);

            CustomControls.CustomRow rowPTSS1 = new CustomControls.CustomRow("PTSS1");
            rowPTSS1.Items.Add("$PTSS1");
            rowPTSS1.Items.Add(db.OriginalConfigPortC, "sPTSS1Rate", CustomControls.EditMode.ReadOnly, true);
            rowPTSS1.Items.Add(db.DataConfigPortC, "sPTSS1Rate", CustomControls.EditMode.Combo, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomControls.CustomRow rowRD1 = new CustomControls.CustomRow("RD1");
            rowRD1.Items.Add("$RD1");
            rowRD1.Items.Add(db.OriginalConfigPortC, "sRD1Rate", CustomControls.EditMode.ReadOnly, true);
            rowRD1.Items.Add(db.DataConfigPortC, "sRD1Rate", CustomControls.EditMode.Combo, new string[] { "Off", "1 Hz" }, true, true);

            // Rows reach the grid in this order; the first twelve, the baud rate plus eleven $GP
            // sentences, are always shown.
            view.propertiesControlView1_Rows.Add(row);
            view.propertiesControlView1_Rows.Add(rowGGA);
            view.propertiesControlView1_Rows.Add(rowGRS);
            view.propertiesControlView1_Rows.Add(rowGNS);
            view.propertiesControlView1_Rows.Add(rowGRE);
            view.propertiesControlView1_Rows.Add(rowGSA);
            view.propertiesControlView1_Rows.Add(rowGST);
            view.propertiesControlView1_Rows.Add(rowGSV);
            view.propertiesControlView1_Rows.Add(rowRMC);
            view.propertiesControlView1_Rows.Add(rowRRE);
            view.propertiesControlView1_Rows.Add(rowVTG);
            view.propertiesControlView1_Rows.Add(rowZDA);

            // Flags are read only while this method runs, which in this class is from
            // view_ControlLoaded; the timer and All Off paths call UpdateRows and do not rebuild
            // rows.
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(rowROT);
                view.propertiesControlView1_Rows.Add(rowHPR);
                view.propertiesControlView1_Rows.Add(rowHEV);
                view.propertiesControlView1_Rows.Add(rowHDT);
                view.propertiesControlView1_Rows.Add(rowHDM);
            }
            
            // Either BeiDou flag is enough. Example: with only AuthorizedGLONASS set and no vector
            // or Eclipse flag, the grid gets 34 + 3 + 3 = 40 rows; with every flag set all 50
            // appear.
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3 )
            {
                view.propertiesControlView1_Rows.Add(rowGBGSV);
            }

            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowGLGSV);
                view.propertiesControlView1_Rows.Add(rowGNGNS);
                view.propertiesControlView1_Rows.Add(rowGNGSA);
            }

            // Bin1, Bin2, Bin16, Bin19 and Bin25 are shown on every call, ahead of the
            // flag-dependent binary rows.
            view.propertiesControlView1_Rows.Add(rowBin1);
            view.propertiesControlView1_Rows.Add(rowBin2);
            view.propertiesControlView1_Rows.Add(rowBin16);
            view.propertiesControlView1_Rows.Add(rowBin19);
            view.propertiesControlView1_Rows.Add(rowBin25);

            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                 view.propertiesControlView1_Rows.Add(rowBin35);
                view.propertiesControlView1_Rows.Add(rowBin36);
                 view.propertiesControlView1_Rows.Add(rowBin39);
            }
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(rowBin65);
                view.propertiesControlView1_Rows.Add(rowBin66);
                view.propertiesControlView1_Rows.Add(rowBin69);
            }
            // Either Eclipse flag adds Bin76 after the GLONASS binary rows.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(rowBin76);
            }

            // The ten binary rows from Bin80 to Bin100 are shown on every call.
            view.propertiesControlView1_Rows.Add(rowBin80);
            view.propertiesControlView1_Rows.Add(rowBin89);
            view.propertiesControlView1_Rows.Add(rowBin93);
            view.propertiesControlView1_Rows.Add(rowBin94);
            view.propertiesControlView1_Rows.Add(rowBin95);
            view.propertiesControlView1_Rows.Add(rowBin96);
            view.propertiesControlView1_Rows.Add(rowBin97);
            view.propertiesControlView1_Rows.Add(rowBin98);
            view.propertiesControlView1_Rows.Add(rowBin99);
            view.propertiesControlView1_Rows.Add(rowBin100);

            // The last seven rows are also unconditional, ending with RD1 at the bottom of the
            // grid.
            view.propertiesControlView1_Rows.Add(rowCMR);
            view.propertiesControlView1_Rows.Add(rowDFX);
            view.propertiesControlView1_Rows.Add(rowROX);
            view.propertiesControlView1_Rows.Add(rowRTCM);
            view.propertiesControlView1_Rows.Add(rowPASHR);
            view.propertiesControlView1_Rows.Add(rowPTSS1);
            view.propertiesControlView1_Rows.Add(rowRD1);
        }
    }
}
