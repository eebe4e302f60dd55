/*
 * Drives the settings grid for the port B output configuration. It listens to the view's load,
 * dispose and button events, fills a four-column property grid with one row per output message,
 * and keeps that grid refreshed. On load it sets the title from the port that
 * db.DataRxConfig.Thisport names, builds columns and then rows, binds the grid, and starts a
 * two-second timer whose ticks ask the view to update its rows. Each row pairs a read-only item
 * bound to db.OriginalConfigPortB with a drop-down item bound to the same-named property of
 * db.DataConfigPortB. Which rows appear depends on flags read from the shared GPSDatabase instance
 * at load time, and disposal tears the timer down.
 */
using CommonCode;
using CustomControls;
using System;
using System.Windows.Forms;

namespace PM3
{
    #region "class SetupPortBControlPresenter"
    /// <summary>
    /// Holds no state beyond the view, the database singleton, the timer and its gate flag. All
    /// work happens in event handlers wired in the constructor, so the presenter must exist before
    /// the view raises ControlLoaded or the page is never filled.
    /// </summary>
    public class SetupPortBControlPresenter
    {
        #region "Fields"
        /// <summary>
        /// Set once in the constructor. Every handler reads and changes the grid through this
        /// interface rather than touching controls directly.
        /// </summary>
        private ISetupPortBControlView view;
        /// <summary>
        /// Taken from the singleton when the presenter is constructed, so this page reads and edits
        /// the same configuration objects as the rest of the program. A change made to
        /// DataConfigPortB here is seen by everything else that uses that instance.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        #endregion
        /// <summary>
        /// A Windows Forms timer, so Tick is raised on the UI thread and can call into the view
        /// without marshalling. It is created here but not started until ControlLoaded.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Gates timer1_Tick separately from the timer itself. It is false from construction until
        /// load finishes, and it is set back to false at the very start of disposal so that any
        /// tick handled after that point does nothing.
        /// </summary>
        private bool TimerEnabled;
        /// <summary>
        /// Only subscribes to the view's events; no grid or database work happens until the view
        /// raises ControlLoaded. The subscriptions give the view a reference to this presenter,
        /// which keeps the presenter alive as long as the view is.
        /// </summary>
        public SetupPortBControlPresenter(ISetupPortBControlView View)
        {
            view = View;
            view.ControlLoaded += view_ControlLoaded;
            view.ControlDisposed += view_ControlDisposed;
            view.buttonAllOffClick += view_buttonAllOffClick;
  
        }

        /// <summary>
        /// Handles the view's button. It calls Initialize(false) on the editable port B
        /// configuration, the object behind the Change column, and then asks the view to redraw the
        /// rows at once rather than waiting up to two seconds for the next tick.
        /// OriginalConfigPortB is not touched here, so the Current column keeps its values.
        /// </summary>
        void view_buttonAllOffClick(object sender, EventArgs e)
        {
            db.DataConfigPortB.Initialize(false);
            view.propertiesControlView1_UpdateRows();

        }

        /// <summary>
        /// Tears down the refresh timer in a set order. It clears the flag first so a tick handled
        /// during teardown does nothing, stops the timer so no new ticks are raised, detaches the
        /// handler, and then disposes the timer. In C#, removing a handler that was never attached
        /// is harmless, so this also runs through if the control is disposed without ever having
        /// loaded.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Stop();
            timer1.Tick -= timer1_Tick;
            timer1.Dispose();
        }
        /// <summary>
        /// Runs every 2000 ms once ControlLoaded has started the timer. It does not read the
        /// database itself; it asks the view to refresh, and it is the only periodic refresh this
        /// presenter performs.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            if (TimerEnabled)
            {
                view.propertiesControlView1_UpdateRows();
            }
        }

        /// <summary>
        /// Sets up the whole page once the view has loaded: first the title, then the columns, the
        /// rows, the binding, and finally the refresh timer.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // Thisport must be non-null here because ToUpper is called on it. The comparison
            // ignores case, so "portb" and "PortB" both select the first title; any value other
            // than the two port names gives the plain title.
            if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
            {
                view.labelTitle_Text = "Port B - [THIS PORT]";
            }
            else
            {
                // Reached only when this port is not port B. A value of port A means the page is
                // editing the other port.
                if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
                {
                    view.labelTitle_Text = "Port B - [OTHER PORT]";
                }
                else
                {
                    view.labelTitle_Text = "Port B";
                }
            }
            // Columns are built before rows so that each row's items have columns to fall into.
            // Both collections are complete before Bind is called.
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            // Bind comes after both collections are filled, and the timer is started only after
            // Bind, so the first refresh never runs against a half-built grid.
            view.propertiesControlView1_Bind();
            // The interval is in milliseconds, so 2000 gives one refresh every two seconds.
            // Enabling the timer before attaching Tick is not a race: a Windows Forms timer raises
            // Tick through the message loop, and this handler is still running on that thread.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            // Set before the handler is attached so that the first tick passes the gate in
            // timer1_Tick.
            TimerEnabled = true;
            timer1.Tick += timer1_Tick;
        }
        /// <summary>
        /// Clears the columns and then adds four in display order: the message name, the value
        /// currently held in OriginalConfigPortB, the editable choice from DataConfigPortB, and a
        /// trailing column that the binary rows fill with a description. The rows below add their
        /// items in the same order. Clearing first means calling this again does not stack
        /// duplicate columns.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            // The first column uses a different Add overload from the other three: it takes an
            // extra string argument and no alignment.
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Center);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Center);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Right);

        }
        /// <summary>
        /// Builds every candidate row first and then adds only those the database flags allow. The
        /// order of the Add calls at the end, not the order in which rows are built, sets the order
        /// shown. Each row has up to four items: a text label, a read-only item showing a property
        /// of OriginalConfigPortB, a drop-down item editing the same-named property of
        /// DataConfigPortB, and for most binary rows a description. Property names are passed as
        /// strings, so renaming a property on the config class will not be caught by the compiler.
        /// </summary>
        private void AddRowsToPropertyControl()
        {
            // Clearing first lets the method run again without duplicating rows.
            view.propertiesControlView1_Rows.Clear();

            // Baud rate row. Its drop-down offers nine rates, from 4800 to 921600.
            CustomRow BaudRate = new CustomRow("BaudRate");
            BaudRate.Items.Add("Baud Rate");
            BaudRate.Items.Add(db.OriginalConfigPortB, "sBaudRate", EditMode.ReadOnly, true);
            BaudRate.Items.Add(db.DataConfigPortB, "sBaudRate", EditMode.DropDownList, new string[] { "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" }, true, true);

            //NMEA
            //NMEA
            //NMEA
            CustomRow GGA = new CustomRow("GGA");
            // The NMEA rows follow one pattern: label, read-only current rate, editable rate. Two
            // option lists are used among them. Eleven entries ending in 50 Hz go to GGA, GLL,
            // GNS, RMC, VTG, ZDA, HDT, HDM, HEV, ROT and HPR. Ten entries stopping at 20 Hz go to
            // GRS, GSA, GST, GSV, RRE, GAGSV, GBGSV, GLGSV, GNGNS and GNGSA.
            GGA.Items.Add("$GPGGA");
            GGA.Items.Add(db.OriginalConfigPortB, "sGGARate", EditMode.ReadOnly, true);
            GGA.Items.Add(db.DataConfigPortB, "sGGARate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow GLL = new CustomRow("GLL");
            GLL.Items.Add("$GPGLL");
            GLL.Items.Add(db.OriginalConfigPortB, "sGLLRate", EditMode.ReadOnly, true);
            GLL.Items.Add(db.DataConfigPortB, "sGLLRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow GNS = new CustomRow("GNS");
            GNS.Items.Add("$GPGNS");
            GNS.Items.Add(db.OriginalConfigPortB, "sGNSRate", EditMode.ReadOnly, true);
            GNS.Items.Add(db.DataConfigPortB, "sGNSRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow GRS = new CustomRow("GRS");
            GRS.Items.Add("$GPGRS");
            GRS.Items.Add(db.OriginalConfigPortB, "sGRSRate", EditMode.ReadOnly, true);
            // Unlike GNS above it, GRS offers no 50 Hz entry. The Change column's choices come
            // only from these arrays, so adding a rate means editing the array on this row.
            GRS.Items.Add(db.DataConfigPortB, "sGRSRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GSA = new CustomRow("GSA");
            GSA.Items.Add("$GPGSA");
            GSA.Items.Add(db.OriginalConfigPortB, "sGSARate", EditMode.ReadOnly, true);
            GSA.Items.Add(db.DataConfigPortB, "sGSARate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GST = new CustomRow("GST");
            GST.Items.Add("$GPGST");
            GST.Items.Add(db.OriginalConfigPortB, "sGSTRate", EditMode.ReadOnly, true);
            GST.Items.Add(db.DataConfigPortB, "sGSTRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GSV = new CustomRow("GSV");
            GSV.Items.Add("$GPGSV");
            GSV.Items.Add(db.OriginalConfigPortB, "sGSVRate", EditMode.ReadOnly, true);
            GSV.Items.Add(db.DataConfigPortB, "sGSVRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GAGSV = new CustomRow("GAGSV");
            GAGSV.Items.Add("$GAGSV");
            GAGSV.Items.Add(db.OriginalConfigPortB, "sGAGSVRate", EditMode.ReadOnly, true);
            // GAGSV is built unconditionally but is shown only when db.AuthorizedGalileo is true.
            GAGSV.Items.Add(db.DataConfigPortB, "sGAGSVRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow RMC = new CustomRow("RMC");
            RMC.Items.Add("$GPRMC");
            RMC.Items.Add(db.OriginalConfigPortB, "sRMCRate", EditMode.ReadOnly, true);
            RMC.Items.Add(db.DataConfigPortB, "sRMCRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow RRE = new CustomRow("RRE");
            RRE.Items.Add("$GPRRE");
            RRE.Items.Add(db.OriginalConfigPortB, "sRRERate", EditMode.ReadOnly, true);
            RRE.Items.Add(db.DataConfigPortB, "sRRERate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow VTG = new CustomRow("VTG");
            VTG.Items.Add("$GPVTG");
            VTG.Items.Add(db.OriginalConfigPortB, "sVTGRate", EditMode.ReadOnly, true);
            VTG.Items.Add(db.DataConfigPortB, "sVTGRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow ZDA = new CustomRow("ZDA");
            ZDA.Items.Add("$GPZDA");
            ZDA.Items.Add(db.OriginalConfigPortB, "sZDARate", EditMode.ReadOnly, true);
            ZDA.Items.Add(db.DataConfigPortB, "sZDARate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow HDT = new CustomRow("HDT");
            // HDT, HDM, HEV, ROT and HPR are built here, but all five are shown only when
            // db.IsVector is true.
            HDT.Items.Add("$GPHDT");
            HDT.Items.Add(db.OriginalConfigPortB, "sHDTRate", EditMode.ReadOnly, true);
            HDT.Items.Add(db.DataConfigPortB, "sHDTRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow HDM = new CustomRow("HDM");
            HDM.Items.Add("$GPHDM");
            HDM.Items.Add(db.OriginalConfigPortB, "sHDMRate", EditMode.ReadOnly, true);
            HDM.Items.Add(db.DataConfigPortB, "sHDMRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow HEV = new CustomRow("HEV");
            HEV.Items.Add("$GPHEV");
            HEV.Items.Add(db.OriginalConfigPortB, "sHEVRate", EditMode.ReadOnly, true);
            HEV.Items.Add(db.DataConfigPortB, "sHEVRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow ROT = new CustomRow("ROT");
            ROT.Items.Add("$GPROT");
            ROT.Items.Add(db.OriginalConfigPortB, "sROTRate", EditMode.ReadOnly, true);
            ROT.Items.Add(db.DataConfigPortB, "sROTRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow HPR = new CustomRow("HPR");
            // This label takes a different form from the others, "$PSAT,HPR", while the row key is
            // "HPR" and the bound property is "sHPRRate". The key, label and property name are
            // independent strings and must each be kept right on their own.
            HPR.Items.Add("$PSAT,HPR");
            HPR.Items.Add(db.OriginalConfigPortB, "sHPRRate", EditMode.ReadOnly, true);
            HPR.Items.Add(db.DataConfigPortB, "sHPRRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

            CustomRow GBGSV = new CustomRow("GBGSV");
            // GBGSV is shown when either BeiDou flag is set, whereas GLGSV, GNGNS and GNGSA share
            // the single GLONASS flag.
            GBGSV.Items.Add("$GBGSV");
            GBGSV.Items.Add(db.OriginalConfigPortB, "sGBGSVRate", EditMode.ReadOnly, true);
            GBGSV.Items.Add(db.DataConfigPortB, "sGBGSVRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GLGSV = new CustomRow("GLGSV");
            GLGSV.Items.Add("$GLGSV");
            GLGSV.Items.Add(db.OriginalConfigPortB, "sGLGSVRate", EditMode.ReadOnly, true);
            GLGSV.Items.Add(db.DataConfigPortB, "sGLGSVRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GNGNS = new CustomRow("GNGNS");
            GNGNS.Items.Add("$GNGNS");
            GNGNS.Items.Add(db.OriginalConfigPortB, "sGNGNSRate", EditMode.ReadOnly, true);
            GNGNS.Items.Add(db.DataConfigPortB, "sGNGNSRate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow GNGSA = new CustomRow("GNGSA");
            GNGSA.Items.Add("$GNGSA");
            GNGSA.Items.Add(db.OriginalConfigPortB, "sGNGSARate", EditMode.ReadOnly, true);
            GNGSA.Items.Add(db.DataConfigPortB, "sGNGSARate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow Bin1 = new CustomRow("Bin1");
            // The binary rows add a fourth text item that fills the trailing description column.
            // Bin19, Bin34 and Bin49 carry only three items and so have no description.
            Bin1.Items.Add("$Bin1");
            Bin1.Items.Add(db.OriginalConfigPortB, "sBin1Rate", EditMode.ReadOnly, true);
            Bin1.Items.Add(db.DataConfigPortB, "sBin1Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin1.Items.Add("GNSS position message (position and velocity data)");

            CustomRow Bin2 = new CustomRow("Bin2");
            Bin2.Items.Add("$Bin2");
            Bin2.Items.Add(db.OriginalConfigPortB, "sBin2Rate", EditMode.ReadOnly, true);
            Bin2.Items.Add(db.DataConfigPortB, "sBin2Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin2.Items.Add("GPS DOPs (Dilution of Precision)");

            CustomRow Bin16 = new CustomRow("Bin16");
            Bin16.Items.Add("$Bin16");
            Bin16.Items.Add(db.OriginalConfigPortB, "sBin16Rate", EditMode.ReadOnly, true);
            // Bin16, Bin36, Bin66 and Bin76 are the only binary rows whose lists include 50 Hz;
            // the other binary rows stop at 20 Hz.
            Bin16.Items.Add(db.DataConfigPortB, "sBin16Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            Bin16.Items.Add("Generic GNSS observations");

            CustomRow Bin19 = new CustomRow("Bin19");
            Bin19.Items.Add("$Bin19");
            Bin19.Items.Add(db.OriginalConfigPortB, "sBin19Rate", EditMode.ReadOnly, true);
            Bin19.Items.Add(db.DataConfigPortB, "sBin19Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow Bin25 = new CustomRow("Bin25");
            Bin25.Items.Add("$Bin25");
            Bin25.Items.Add(db.OriginalConfigPortB, "sBin25Rate", EditMode.ReadOnly, true);
            Bin25.Items.Add(db.DataConfigPortB, "sBin25Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin25.Items.Add("QZSS ephemeris information");

            CustomRow Bin34 = new CustomRow("Bin34");
            Bin34.Items.Add("$Bin34");
            Bin34.Items.Add(db.OriginalConfigPortB, "sBin34Rate", EditMode.ReadOnly, true);
            Bin34.Items.Add(db.DataConfigPortB, "sBin34Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow Bin35 = new CustomRow("Bin35");
            Bin35.Items.Add("$Bin35");
            Bin35.Items.Add(db.OriginalConfigPortB, "sBin35Rate", EditMode.ReadOnly, true);
            Bin35.Items.Add(db.DataConfigPortB, "sBin35Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin35.Items.Add("BeiDou ephemeris information");

            CustomRow Bin36 = new CustomRow("Bin36");
            Bin36.Items.Add("$Bin36");
            Bin36.Items.Add(db.OriginalConfigPortB, "sBin36Rate", EditMode.ReadOnly, true);
            Bin36.Items.Add(db.DataConfigPortB, "sBin36Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            Bin36.Items.Add("BeiDou code and carrier phase information (all frequencies)");

            CustomRow Bin39 = new CustomRow("Bin39");
            Bin39.Items.Add("$Bin39");
            Bin39.Items.Add(db.OriginalConfigPortB, "sBin39Rate", EditMode.ReadOnly, true);
            Bin39.Items.Add(db.DataConfigPortB, "sBin39Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin39.Items.Add("BeiDou channels data for SLXMON");

            CustomRow Bin44 = new CustomRow("Bin44");
            Bin44.Items.Add("$Bin44");
            Bin44.Items.Add(db.OriginalConfigPortB, "sBin44Rate", EditMode.ReadOnly, true);
            Bin44.Items.Add(db.DataConfigPortB, "sBin44Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin44.Items.Add("GALILEO time conversion");

            CustomRow Bin45 = new CustomRow("Bin45");
            Bin45.Items.Add("$Bin45");
            Bin45.Items.Add(db.OriginalConfigPortB, "sBin45Rate", EditMode.ReadOnly, true);
            Bin45.Items.Add(db.DataConfigPortB, "sBin45Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin45.Items.Add("GALILEO ephemeris information");

            CustomRow Bin49 = new CustomRow("Bin49");
            Bin49.Items.Add("$Bin49");
            Bin49.Items.Add(db.OriginalConfigPortB, "sBin49Rate", EditMode.ReadOnly, true);
            Bin49.Items.Add(db.DataConfigPortB, "sBin49Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow Bin65 = new CustomRow("Bin65");
            Bin65.Items.Add("$Bin65");
            Bin65.Items.Add(db.OriginalConfigPortB, "sBin65Rate", EditMode.ReadOnly, true);
            Bin65.Items.Add(db.DataConfigPortB, "sBin65Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin65.Items.Add("GLONASS ephemeris information");

            CustomRow Bin66 = new CustomRow("Bin66");
            Bin66.Items.Add("$Bin66");
            Bin66.Items.Add(db.OriginalConfigPortB, "sBin66Rate", EditMode.ReadOnly, true);
            Bin66.Items.Add(db.DataConfigPortB, "sBin66Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            Bin66.Items.Add("GLONASS L1/L2 code and carrier phase information");

            CustomRow Bin69 = new CustomRow("Bin69");
            Bin69.Items.Add("$Bin69");
            Bin69.Items.Add(db.OriginalConfigPortB, "sBin69Rate", EditMode.ReadOnly, true);
            Bin69.Items.Add(db.DataConfigPortB, "sBin69Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin69.Items.Add("GLONASS L1/L2 diagnostic information");

            CustomRow Bin76 = new CustomRow("Bin76");
            Bin76.Items.Add("$Bin76");
            Bin76.Items.Add(db.OriginalConfigPortB, "sBin76Rate", EditMode.ReadOnly, true);
            Bin76.Items.Add(db.DataConfigPortB, "sBin76Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
            Bin76.Items.Add("GPS L1/L2 code and carrier phase information");

            CustomRow Bin80 = new CustomRow("Bin80");
            Bin80.Items.Add("$Bin80");
            Bin80.Items.Add(db.OriginalConfigPortB, "sBin80Rate", EditMode.ReadOnly, true);
            Bin80.Items.Add(db.DataConfigPortB, "sBin80Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin80.Items.Add("SBAS data frame information");

            CustomRow Bin89 = new CustomRow("Bin89");
            Bin89.Items.Add("$Bin89");
            Bin89.Items.Add(db.OriginalConfigPortB, "sBin89Rate", EditMode.ReadOnly, true);
            Bin89.Items.Add(db.DataConfigPortB, "sBin89Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin89.Items.Add("SBAS satellite tracking information");

            CustomRow Bin93 = new CustomRow("Bin93");
            Bin93.Items.Add("$Bin93");
            Bin93.Items.Add(db.OriginalConfigPortB, "sBin93Rate", EditMode.ReadOnly, true);
            Bin93.Items.Add(db.DataConfigPortB, "sBin93Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin93.Items.Add("SBAS ephemeris information");

            CustomRow Bin94 = new CustomRow("Bin94");
            Bin94.Items.Add("$Bin94");
            Bin94.Items.Add(db.OriginalConfigPortB, "sBin94Rate", EditMode.ReadOnly, true);
            Bin94.Items.Add(db.DataConfigPortB, "sBin94Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin94.Items.Add("Ionospheric and UTC conversion parameters");

            CustomRow Bin95 = new CustomRow("Bin95");
            Bin95.Items.Add("$Bin95");
            Bin95.Items.Add(db.OriginalConfigPortB, "sBin95Rate", EditMode.ReadOnly, true);
            Bin95.Items.Add(db.DataConfigPortB, "sBin95Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin95.Items.Add("GPS ephemeris information");

            CustomRow Bin96 = new CustomRow("Bin96");
            Bin96.Items.Add("$Bin96");
            Bin96.Items.Add(db.OriginalConfigPortB, "sBin96Rate", EditMode.ReadOnly, true);
            Bin96.Items.Add(db.DataConfigPortB, "sBin96Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin96.Items.Add("GPS L1 code and carrier phase information");

            CustomRow Bin97 = new CustomRow("Bin97");
            Bin97.Items.Add("$Bin97");
            Bin97.Items.Add(db.OriginalConfigPortB, "sBin97Rate", EditMode.ReadOnly, true);
            Bin97.Items.Add(db.DataConfigPortB, "sBin97Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin97.Items.Add("Processor statistics");

            CustomRow Bin98 = new CustomRow("Bin98");
            Bin98.Items.Add("$Bin98");
            Bin98.Items.Add(db.OriginalConfigPortB, "sBin98Rate", EditMode.ReadOnly, true);
            Bin98.Items.Add(db.DataConfigPortB, "sBin98Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin98.Items.Add("GPS satellite and almanac information");

            CustomRow Bin99 = new CustomRow("Bin99");
            Bin99.Items.Add("$Bin99");
            Bin99.Items.Add(db.OriginalConfigPortB, "sBin99Rate", EditMode.ReadOnly, true);
            Bin99.Items.Add(db.DataConfigPortB, "sBin99Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin99.Items.Add("GPS L1 diagnostic information");

            CustomRow Bin100 = new CustomRow("Bin100");
            Bin100.Items.Add("$Bin100");
            Bin100.Items.Add(db.OriginalConfigPortB, "sBin100Rate", EditMode.ReadOnly, true);
            Bin100.Items.Add(db.DataConfigPortB, "sBin100Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
            Bin100.Items.Add("GPS L2 diagnostic information");

            CustomRow CMR = new CustomRow("CMR");
            // The correction and status rows CMR, DFX, ROX, RTCM, PASHR, RD1, RTKSTAT and ATTSTAT
            // offer only Off or 1 Hz. PTSS1 is the exception and uses the ten-entry list.
            CMR.Items.Add("$CMR");
            CMR.Items.Add(db.OriginalConfigPortB, "sCMRRate", EditMode.ReadOnly, true);
            CMR.Items.Add(db.DataConfigPortB, "sCMRRate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow DFX = new CustomRow("DFX");
            DFX.Items.Add("$DFX");
            DFX.Items.Add(db.OriginalConfigPortB, "sDFXRate", EditMode.ReadOnly, true);
            DFX.Items.Add(db.DataConfigPortB, "sDFXRate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow ROX = new CustomRow("ROX");
            ROX.Items.Add("$ROX");
            ROX.Items.Add(db.OriginalConfigPortB, "sROXRate", EditMode.ReadOnly, true);
            ROX.Items.Add(db.DataConfigPortB, "sROXRate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow RTCM = new CustomRow("RTCM");
            RTCM.Items.Add("$RTCM");
            // The row key and label say RTCM, but the bound property is sRTCM3Rate, so both config
            // objects must expose that name.
            RTCM.Items.Add(db.OriginalConfigPortB, "sRTCM3Rate", EditMode.ReadOnly, true);
            RTCM.Items.Add(db.DataConfigPortB, "sRTCM3Rate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow PASHR = new CustomRow("PASHR");
            PASHR.Items.Add("$PASHR");
            PASHR.Items.Add(db.OriginalConfigPortB, "sPASHRRate", EditMode.ReadOnly, true);
            PASHR.Items.Add(db.DataConfigPortB, "sPASHRRate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow PTSS1 = new CustomRow("PTSS1");
            PTSS1.Items.Add("$PTSS1");
            PTSS1.Items.Add(db.OriginalConfigPortB, "sPTSS1Rate", EditMode.ReadOnly, true);
            PTSS1.Items.Add(db.DataConfigPortB, "sPTSS1Rate", EditMode.DropDownList, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

            CustomRow RD1 = new CustomRow("RD1");
            RD1.Items.Add("$RD1");
            RD1.Items.Add(db.OriginalConfigPortB, "sRD1Rate", EditMode.ReadOnly, true);
            RD1.Items.Add(db.DataConfigPortB, "sRD1Rate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow RTKSTAT = new CustomRow("RTKSTAT");
            RTKSTAT.Items.Add("$RTKSTAT");
            RTKSTAT.Items.Add(db.OriginalConfigPortB, "sRTKSTATRate", EditMode.ReadOnly, true);
            RTKSTAT.Items.Add(db.DataConfigPortB, "sRTKSTATRate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            CustomRow ATTSTAT = new CustomRow("ATTSTAT");
            ATTSTAT.Items.Add("$ATTSTAT");
            ATTSTAT.Items.Add(db.OriginalConfigPortB, "sATTSTATRate", EditMode.ReadOnly, true);
            ATTSTAT.Items.Add(db.DataConfigPortB, "sATTSTATRate", EditMode.DropDownList, new string[] { "Off", "1 Hz" }, true, true);

            
            // Rows appear in the order they are added. With every flag false, the grid gets 35
            // rows: baud rate, the seven NMEA rows GGA to GSV, RMC, RRE, VTG and ZDA, the five
            // rows Bin1, Bin2, Bin16, Bin19 and Bin25, the ten rows Bin80 to Bin100, and the eight
            // unconditional correction rows. With every flag true it gets 21 more, for 56 in all.
            view.propertiesControlView1_Rows.Add(BaudRate);
            //NMEA
            view.propertiesControlView1_Rows.Add(GGA);
            view.propertiesControlView1_Rows.Add(GLL);
            view.propertiesControlView1_Rows.Add(GNS);
            view.propertiesControlView1_Rows.Add(GRS);
            view.propertiesControlView1_Rows.Add(GSA);
            view.propertiesControlView1_Rows.Add(GST);
            view.propertiesControlView1_Rows.Add(GSV);

            // The flags are read only while the rows are being built, so a change in authorization
            // after load is not reflected until this method runs again.
            if (db.AuthorizedGalileo)
            {
                view.propertiesControlView1_Rows.Add(GAGSV);
            }
            
            view.propertiesControlView1_Rows.Add(RMC);
            view.propertiesControlView1_Rows.Add(RRE);
            view.propertiesControlView1_Rows.Add(VTG);
            view.propertiesControlView1_Rows.Add(ZDA);

            // Added in the order ROT, HPR, HEV, HDT, HDM, which differs from the order in which
            // they were built above.
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(ROT);
                view.propertiesControlView1_Rows.Add(HPR);
                view.propertiesControlView1_Rows.Add(HEV);
                view.propertiesControlView1_Rows.Add(HDT);
                view.propertiesControlView1_Rows.Add(HDM);

            }
            // Either BeiDou flag is enough. The same test gates the four BeiDou binary rows
            // further down.
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                view.propertiesControlView1_Rows.Add(GBGSV);
            }
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(GLGSV);
                view.propertiesControlView1_Rows.Add(GNGNS);
                view.propertiesControlView1_Rows.Add(GNGSA);
            }
            //Binary
            view.propertiesControlView1_Rows.Add(Bin1);
            view.propertiesControlView1_Rows.Add(Bin2);
            view.propertiesControlView1_Rows.Add(Bin16);
            view.propertiesControlView1_Rows.Add(Bin19);
            view.propertiesControlView1_Rows.Add(Bin25);
            // The binary block repeats the constellation tests used for the NMEA rows, so each
            // authorization flag controls both its NMEA rows and its binary rows.
            if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
            {
                view.propertiesControlView1_Rows.Add(Bin34);
                view.propertiesControlView1_Rows.Add(Bin35);
                view.propertiesControlView1_Rows.Add(Bin36);
                view.propertiesControlView1_Rows.Add(Bin39);
            }
            if (db.AuthorizedGalileo)
            {
                view.propertiesControlView1_Rows.Add(Bin44);
                view.propertiesControlView1_Rows.Add(Bin45);
            }
            if (db.AuthorizedGLONASS)
            {
                view.propertiesControlView1_Rows.Add(Bin65);
                view.propertiesControlView1_Rows.Add(Bin66);
                view.propertiesControlView1_Rows.Add(Bin69);
            }
            // Bin76 depends on db.Eclipse or db.Eclipse2 rather than on an authorization flag.
            if (db.Eclipse || db.Eclipse2)
            {
                view.propertiesControlView1_Rows.Add(Bin76);
            }
            // These ten binary rows are shown whatever the flags are.
            view.propertiesControlView1_Rows.Add(Bin80);
            view.propertiesControlView1_Rows.Add(Bin89);
            view.propertiesControlView1_Rows.Add(Bin93);
            view.propertiesControlView1_Rows.Add(Bin94);
            view.propertiesControlView1_Rows.Add(Bin95);
            view.propertiesControlView1_Rows.Add(Bin96);
            view.propertiesControlView1_Rows.Add(Bin97);
            view.propertiesControlView1_Rows.Add(Bin98);
            view.propertiesControlView1_Rows.Add(Bin99);
            view.propertiesControlView1_Rows.Add(Bin100);

            //corrections

            view.propertiesControlView1_Rows.Add(CMR);


            // The correction rows are unconditional apart from ATTSTAT below.
            view.propertiesControlView1_Rows.Add(DFX);
            view.propertiesControlView1_Rows.Add(ROX);
            view.propertiesControlView1_Rows.Add(RTCM);
            view.propertiesControlView1_Rows.Add(PASHR);
            view.propertiesControlView1_Rows.Add(PTSS1);
            view.propertiesControlView1_Rows.Add(RD1);
            view.propertiesControlView1_Rows.Add(RTKSTAT);
            // ATTSTAT uses the same IsVector test as the heading rows, so it appears and
            // disappears together with them.
            if (db.IsVector)
            {
                view.propertiesControlView1_Rows.Add(ATTSTAT);
            }

            
        }
    }
        #endregion
}
