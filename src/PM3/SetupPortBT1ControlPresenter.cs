/*
 * Drives a property grid view for the BT1 port's output settings. Each row pairs a read-only
 * Current value from OriginalConfigBT1 with an editable Change value from DataConfigBT1. The
 * constructor only subscribes to the view's events, and all setup waits for ControlLoaded: it sets
 * the title, builds columns then rows, calls Bind and starts a 2000 ms timer. Each tick asks the
 * view to refresh its rows until ControlDisposed clears TimerEnabled. All Off re-initializes
 * DataConfigBT1 and refreshes the rows, and which rows appear depends on flags read from the
 * GPSDatabase instance at load time.
 */
using System;
using System.Windows.Forms;
using CommonCode;
using CustomControls;

namespace PM3
{
	/// <summary>
	/// Keeps no row objects of its own; once AddRowsToPropertyControl has run, the rows live only
	/// in the view's collection, and the presenter holds just the view, the database reference and
	/// the timer state.
	/// </summary>
	public class SetupPortBT1ControlPresenter
	{
		/// <summary>
		/// Set once in the constructor and used by every handler; a null View makes the first event
		/// subscription throw NullReferenceException.
		/// </summary>
		private ISetupPortBT1ControlView view;
		/// <summary>
		/// Captured from GPSDatabase.Instance when the presenter is constructed; every config
		/// object and flag used below is reached through this reference.
		/// </summary>
		private GPSDatabase db = GPSDatabase.Instance;
		/// <summary>
		/// A Windows Forms timer, so Tick is delivered through the UI message loop; it starts
		/// disabled and is only enabled in view_ControlLoaded.
		/// </summary>
		private Timer timer1 = new Timer();
		/// <summary>
		/// Gates the tick handler: false until load finishes and false again after disposal.
		/// Nothing here stops timer1, so this flag is what keeps ticks from reaching the view once
		/// it is disposed.
		/// </summary>
		private bool TimerEnabled;

		/// <summary>
		/// Only wires handlers; nothing is read from db or written to the view here. Setup happens
		/// only if the view raises ControlLoaded after this constructor returns, and no handler is
		/// attached for the close button.
		/// </summary>
		public SetupPortBT1ControlPresenter(ISetupPortBT1ControlView View)
		{
            
			view = View;
			view.ControlLoaded += new EventHandler(view_ControlLoaded);
			view.ControlDisposed += new EventHandler(view_ControlDisposed);
        
			view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);
        
		}

		/// <summary>
		/// Works on DataConfigBT1, the object behind the Change column, and leaves
		/// OriginalConfigBT1 and the Current column as they are. UpdateRows follows at once so the
		/// grid shows what Initialize(false) set without waiting up to two seconds for the next
		/// tick.
		/// </summary>
		private void view_buttonAllOffClick(object sender, EventArgs e)
		{
			db.DataConfigBT1.Initialize(false);
			view.propertiesControlView1_UpdateRows();
		}

		/// <summary>
		/// Clears only the flag; timer1 stays enabled and keeps its Tick subscription, so ticks go
		/// on arriving every 2000 ms and return without touching the view.
		/// </summary>
		void view_ControlDisposed(object sender, EventArgs e)
		{
			TimerEnabled = false;
		}

		/// <summary>
		/// Runs every 2000 ms once load has enabled the timer; while TimerEnabled is true it
		/// refreshes the rows so the grid follows later changes to the bound config objects.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (TimerEnabled)
			{
				view.propertiesControlView1_UpdateRows();
			}
		}

		/// <summary>
		/// Setup runs here rather than in the constructor, so Thisport and the db flags are read at
		/// load time. A second call rebuilds columns and rows from scratch, since both are cleared
		/// first, but attaches another Tick subscription, so each tick would then refresh twice.
		/// </summary>
		void view_ControlLoaded(object sender, EventArgs e)
		{
			// Thisport is upper-cased before comparing, so "bt1" and "BT1" both match; it must not
			// be null, since ToUpper is called on it directly. Example: "bt2" falls to the OTHER
			// PORT title, and "A" gives plain "Port BT1".
			if (db.DataRxConfig.Thisport.ToUpper() == "BT1")
			{
				view.labelTitle_Text = "Port BT1 - [THIS PORT]";
			}
			else if (db.DataRxConfig.Thisport.ToUpper() == "BT2")
			{
				view.labelTitle_Text = "Port BT1 - [OTHER PORT]";
			}
			else
			{
				view.labelTitle_Text = "Port BT1";
			}

			// Columns come before rows, and both before Bind, so binding sees the finished layout.
			AddColumnsToPropertyControl();
			AddRowsToPropertyControl();
			view.propertiesControlView1_Bind();

			// Two seconds between ticks, so a change in the bound data can take up to 2000 ms to
			// show.
			timer1.Interval = 2000;
			// The handler is attached just after enabling, but when this runs on the UI thread no
			// Tick can be dispatched until this method returns, so the first tick still reaches
			// timer1_Tick.
			timer1.Enabled = true;
			// Set before any tick can run, so the first tick already refreshes.
			TimerEnabled = true;
			timer1.Tick += new EventHandler(timer1_Tick);


        
		}

		/// <summary>
		/// Four columns, in the order each row fills its cells: label, Current value, Change
		/// choice, and a last column that only the described Bin rows fill. Clearing first keeps a
		/// repeated load from stacking duplicate columns. The first Add uses a different overload
		/// from the other three: it passes an empty string and no alignment.
		/// </summary>
		private void AddColumnsToPropertyControl()
		{
			view.propertiesControlView1_Columns.Clear();

			view.propertiesControlView1_Columns.Add(
				"ParameterColumn", "Parameter", "", -2);

			view.propertiesControlView1_Columns.Add(
				"ValueColumn", "Current", -2, HorizontalAlignment.Right);

			view.propertiesControlView1_Columns.Add(
				"OptionsColumn", "Change", -2, HorizontalAlignment.Right);

			// The header is a single space, not empty; rows with only three items leave this
			// column blank.
			view.propertiesControlView1_Columns.Add(
				"LastColumn", " ", -2, HorizontalAlignment.Center);
		}

		/// <summary>
		/// Builds all fifty rows, then adds only those the receiver flags allow, so the grid ends
		/// with between 34 and 50 rows; rows whose condition is false are built and then dropped.
		/// Clearing first makes a rebuild replace the rows rather than append to them.
		/// </summary>
		private void AddRowsToPropertyControl()
		{
			view.propertiesControlView1_Rows.Clear();
        
			// Each row has a key, a label, a read-only cell bound by property name to
			// OriginalConfigBT1 and a list cell bound by the same name to DataConfigBT1. The names
			// are plain strings, so the compiler does not check that both config objects have
			// them, and renaming a property means changing both strings.
			CustomRow row = new CustomRow("BaudRate");
			row.Items.Add("Baud Rate");
			row.Items.Add(db.OriginalConfigBT1, "sBaudRate", EditMode.ReadOnly, true);
			// C# allows the trailing comma and it adds no element, leaving nine baud rates from
			// 4800 to 921600.
			row.Items.Add(db.DataConfigBT1, "sBaudRate", EditMode.List, new string[] { "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600", }, true, true);

			CustomRow row1 = new CustomRow("GGA");
			row1.Items.Add("$GPGGA");
			row1.Items.Add(db.OriginalConfigBT1, "sGGARate", EditMode.ReadOnly, true);
			// Eleven choices: Off, then 10 sec down to 2 sec, then 1 Hz up to 50 Hz.
			row1.Items.Add(db.DataConfigBT1, "sGGARate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row2 = new CustomRow("GLL");
			row2.Items.Add("$GPGLL");
			row2.Items.Add(db.OriginalConfigBT1, "sGLLRate", EditMode.ReadOnly, true);
			row2.Items.Add(db.DataConfigBT1, "sGLLRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row3 = new CustomRow("GNS");
			row3.Items.Add("$GPGNS");
			row3.Items.Add(db.OriginalConfigBT1, "sGNSRate", EditMode.ReadOnly, true);
			row3.Items.Add(db.DataConfigBT1, "sGNSRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row4 = new CustomRow("GRS");
			row4.Items.Add("$GPGRS");
			row4.Items.Add(db.OriginalConfigBT1, "sGRSRate", EditMode.ReadOnly, true);
			// This list stops at 20 Hz, giving ten choices; each row's own array decides which
			// rates its Change cell offers.
			row4.Items.Add(db.DataConfigBT1, "sGRSRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row5 = new CustomRow("GSA");
			row5.Items.Add("$GPGSA");
			row5.Items.Add(db.OriginalConfigBT1, "sGSARate", EditMode.ReadOnly, true);
			row5.Items.Add(db.DataConfigBT1, "sGSARate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row6 = new CustomRow("GST");
			row6.Items.Add("$GPGST");
			row6.Items.Add(db.OriginalConfigBT1, "sGSTRate", EditMode.ReadOnly, true);
			row6.Items.Add(db.DataConfigBT1, "sGSTRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row7 = new CustomRow("GSV");
			row7.Items.Add("$GPGSV");
			row7.Items.Add(db.OriginalConfigBT1, "sGSVRate", EditMode.ReadOnly, true);
			row7.Items.Add(db.DataConfigBT1, "sGSVRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row8 = new CustomRow("RMC");
			row8.Items.Add("$GPRMC");
			row8.Items.Add(db.OriginalConfigBT1, "sRMCRate", EditMode.ReadOnly, true);
			row8.Items.Add(db.DataConfigBT1, "sRMCRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row9 = new CustomRow("RRE");
			row9.Items.Add("$GPRRE");
			row9.Items.Add(db.OriginalConfigBT1, "sRRERate", EditMode.ReadOnly, true);
			row9.Items.Add(db.DataConfigBT1, "sRRERate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"}, true, true);

			CustomRow row10 = new CustomRow("VTG");
			row10.Items.Add("$GPVTG");
			row10.Items.Add(db.OriginalConfigBT1, "sVTGRate", EditMode.ReadOnly, true);
			row10.Items.Add(db.DataConfigBT1, "sVTGRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row11 = new CustomRow("ZDA");
			row11.Items.Add("$GPZDA");
			row11.Items.Add(db.OriginalConfigBT1, "sZDARate", EditMode.ReadOnly, true);
			row11.Items.Add(db.DataConfigBT1, "sZDARate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row12 = new CustomRow("HDT");
			row12.Items.Add("$GPHDT");
			row12.Items.Add(db.OriginalConfigBT1, "sHDTRate", EditMode.ReadOnly, true);
			row12.Items.Add(db.DataConfigBT1, "sHDTRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row13 = new CustomRow("HDM");
			row13.Items.Add("$GPHDM");
			row13.Items.Add(db.OriginalConfigBT1, "sHDMRate", EditMode.ReadOnly, true);
			row13.Items.Add(db.DataConfigBT1, "sHDMRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row14 = new CustomRow("HEV");
			row14.Items.Add("$GPHEV");
			row14.Items.Add(db.OriginalConfigBT1, "sHEVRate", EditMode.ReadOnly, true);
			row14.Items.Add(db.DataConfigBT1, "sHEVRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row15 = new CustomRow("ROT");
			row15.Items.Add("$GPROT");
			row15.Items.Add(db.OriginalConfigBT1, "sROTRate", EditMode.ReadOnly, true);
			row15.Items.Add(db.DataConfigBT1, "sROTRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row16 = new CustomRow("HPR");
			row16.Items.Add("$PSAT,HPR");
			row16.Items.Add(db.OriginalConfigBT1, "sHPRRate", EditMode.ReadOnly, true);
			row16.Items.Add(db.DataConfigBT1, "sHPRRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row17 = new CustomRow("GBGSV");
			row17.Items.Add("$GBGSV");
			row17.Items.Add(db.OriginalConfigBT1, "sGBGSVRate", EditMode.ReadOnly, true);
			row17.Items.Add(db.DataConfigBT1, "sGBGSVRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row18 = new CustomRow("GLGSV");
			row18.Items.Add("$GLGSV");
			row18.Items.Add(db.OriginalConfigBT1, "sGLGSVRate", EditMode.ReadOnly, true);
			row18.Items.Add(db.DataConfigBT1, "sGLGSVRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row19 = new CustomRow("GNGNS");
			row19.Items.Add("$GNGNS");
			row19.Items.Add(db.OriginalConfigBT1, "sGNGNSRate", EditMode.ReadOnly, true);
			row19.Items.Add(db.DataConfigBT1, "sGNGNSRate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row20 = new CustomRow("GNGSA");
			row20.Items.Add("$GNGSA");
			row20.Items.Add(db.OriginalConfigBT1, "sGNGSARate", EditMode.ReadOnly, true);
			row20.Items.Add(db.DataConfigBT1, "sGNGSARate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row21 = new CustomRow("Bin1");
			row21.Items.Add("$Bin1");
			row21.Items.Add(db.OriginalConfigBT1, "sBin1Rate", EditMode.ReadOnly, true);
			row21.Items.Add(db.DataConfigBT1, "sBin1Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			// Bin rows take a fourth item, a description shown in LastColumn.
			row21.Items.Add("GNSS position message (position and velocity data)");

			CustomRow row22 = new CustomRow("Bin2");
			row22.Items.Add("$Bin2");
			row22.Items.Add(db.OriginalConfigBT1, "sBin2Rate", EditMode.ReadOnly, true);
			row22.Items.Add(db.DataConfigBT1, "sBin2Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row22.Items.Add("GPS DOPs (Dilution of Precision)");

			CustomRow row23 = new CustomRow("Bin16");
			row23.Items.Add("$Bin16");
			row23.Items.Add(db.OriginalConfigBT1, "sBin16Rate", EditMode.ReadOnly, true);
			row23.Items.Add(db.DataConfigBT1, "sBin16Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row23.Items.Add("Generic GNSS observations");

			// Bin19 gets no description item, so its last cell stays empty.
			CustomRow row24 = new CustomRow("Bin19");
			row24.Items.Add("$Bin19");
			row24.Items.Add(db.OriginalConfigBT1, "sBin19Rate", EditMode.ReadOnly, true);
			row24.Items.Add(db.DataConfigBT1, "sBin19Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row25 = new CustomRow("Bin25");
			row25.Items.Add("$Bin25");
			row25.Items.Add(db.OriginalConfigBT1, "sBin25Rate", EditMode.ReadOnly, true);
			row25.Items.Add(db.DataConfigBT1, "sBin25Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row25.Items.Add("QZSS ephemeris information");

			CustomRow row26 = new CustomRow("Bin35");
			row26.Items.Add("$Bin35");
			row26.Items.Add(db.OriginalConfigBT1, "sBin35Rate", EditMode.ReadOnly, true);
			row26.Items.Add(db.DataConfigBT1, "sBin35Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row26.Items.Add("BeiDou ephemeris information");

			CustomRow row27 = new CustomRow("Bin36");
			row27.Items.Add("$Bin36");
			row27.Items.Add(db.OriginalConfigBT1, "sBin36Rate", EditMode.ReadOnly, true);
			row27.Items.Add(db.DataConfigBT1, "sBin36Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row27.Items.Add("BeiDou code and carrier phase information (all frequencies)");

			CustomRow row28 = new CustomRow("Bin39");
			row28.Items.Add("$Bin39");
			row28.Items.Add(db.OriginalConfigBT1, "sBin39Rate", EditMode.ReadOnly, true);
			row28.Items.Add(db.DataConfigBT1, "sBin39Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row28.Items.Add("BeiDou channels data for SLXMON");

			CustomRow row29 = new CustomRow("Bin65");
			row29.Items.Add("$Bin65");
			row29.Items.Add(db.OriginalConfigBT1, "sBin65Rate", EditMode.ReadOnly, true);
			row29.Items.Add(db.DataConfigBT1, "sBin65Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row29.Items.Add("GLONASS ephemeris information");

			CustomRow row30 = new CustomRow("Bin66");
			row30.Items.Add("$Bin66");
			row30.Items.Add(db.OriginalConfigBT1, "sBin66Rate", EditMode.ReadOnly, true);
			row30.Items.Add(db.DataConfigBT1, "sBin66Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row30.Items.Add("GLONASS L1/L2 code and carrier phase information");

			CustomRow row31 = new CustomRow("Bin69");
			row31.Items.Add("$Bin69");
			row31.Items.Add(db.OriginalConfigBT1, "sBin69Rate", EditMode.ReadOnly, true);
			row31.Items.Add(db.DataConfigBT1, "sBin69Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row31.Items.Add("GLONASS L1/L2 diagnostic information");

			CustomRow row32 = new CustomRow("Bin76");
			row32.Items.Add("$Bin76");
			row32.Items.Add(db.OriginalConfigBT1, "sBin76Rate", EditMode.ReadOnly, true);
			row32.Items.Add(db.DataConfigBT1, "sBin76Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row32.Items.Add("GPS L1/L2 code and carrier phase information");

			CustomRow row33 = new CustomRow("Bin80");
			row33.Items.Add("$Bin80");
			row33.Items.Add(db.OriginalConfigBT1, "sBin80Rate", EditMode.ReadOnly, true);
			row33.Items.Add(db.DataConfigBT1, "sBin80Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row33.Items.Add("SBAS data frame information");

			CustomRow row34 = new CustomRow("Bin89");
			row34.Items.Add("$Bin89");
			row34.Items.Add(db.OriginalConfigBT1, "sBin89Rate", EditMode.ReadOnly, true);
			row34.Items.Add(db.DataConfigBT1, "sBin89Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row34.Items.Add("SBAS satellite tracking information");

			CustomRow row35 = new CustomRow("Bin93");
			row35.Items.Add("$Bin93");
			row35.Items.Add(db.OriginalConfigBT1, "sBin93Rate", EditMode.ReadOnly, true);
			row35.Items.Add(db.DataConfigBT1, "sBin93Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row35.Items.Add("SBAS ephemeris information");

			CustomRow row36 = new CustomRow("Bin94");
			row36.Items.Add("$Bin94");
			row36.Items.Add(db.OriginalConfigBT1, "sBin94Rate", EditMode.ReadOnly, true);
			row36.Items.Add(db.DataConfigBT1, "sBin94Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row36.Items.Add("Ionospheric and UTC conversion parameters");

			CustomRow row37 = new CustomRow("Bin95");
			row37.Items.Add("$Bin95");
			row37.Items.Add(db.OriginalConfigBT1, "sBin95Rate", EditMode.ReadOnly, true);
			row37.Items.Add(db.DataConfigBT1, "sBin95Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row37.Items.Add("GPS ephemeris information");

			CustomRow row38 = new CustomRow("Bin96");
			row38.Items.Add("$Bin96");
			row38.Items.Add(db.OriginalConfigBT1, "sBin96Rate", EditMode.ReadOnly, true);
			row38.Items.Add(db.DataConfigBT1, "sBin96Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row38.Items.Add("GPS L1 code and carrier phase information");

			CustomRow row39 = new CustomRow("Bin97");
			row39.Items.Add("$Bin97");
			row39.Items.Add(db.OriginalConfigBT1, "sBin97Rate", EditMode.ReadOnly, true);
			row39.Items.Add(db.DataConfigBT1, "sBin97Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row39.Items.Add("Processor statistics");

			CustomRow row40 = new CustomRow("Bin98");
			row40.Items.Add("$Bin98");
			row40.Items.Add(db.OriginalConfigBT1, "sBin98Rate", EditMode.ReadOnly, true);
			row40.Items.Add(db.DataConfigBT1, "sBin98Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row40.Items.Add("GPS satellite and almanac information");

			CustomRow row41 = new CustomRow("Bin99");
			row41.Items.Add("$Bin99");
			row41.Items.Add(db.OriginalConfigBT1, "sBin99Rate", EditMode.ReadOnly, true);
			row41.Items.Add(db.DataConfigBT1, "sBin99Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row41.Items.Add("GPS L1 diagnostic information");

			CustomRow row42 = new CustomRow("Bin100");
			row42.Items.Add("$Bin100");
			row42.Items.Add(db.OriginalConfigBT1, "sBin100Rate", EditMode.ReadOnly, true);
			row42.Items.Add(db.DataConfigBT1, "sBin100Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row42.Items.Add("GPS L2 diagnostic information");

            
			CustomRow row43 = new CustomRow("CMR");
			row43.Items.Add("$CMR");
			row43.Items.Add(db.OriginalConfigBT1, "sCMRRate", EditMode.ReadOnly, true);
			// Only Off and 1 Hz are offered here, as for the DFX, ROX, RTCM, PASHR and RD1 rows.
			row43.Items.Add(db.DataConfigBT1, "sCMRRate", EditMode.List, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow row44 = new CustomRow("DFX");
			row44.Items.Add("$DFX");
			row44.Items.Add(db.OriginalConfigBT1, "sDFXRate", EditMode.ReadOnly, true);
			row44.Items.Add(db.DataConfigBT1, "sDFXRate", EditMode.List, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow row45 = new CustomRow("ROX");
			row45.Items.Add("$ROX");
			row45.Items.Add(db.OriginalConfigBT1, "sROXRate", EditMode.ReadOnly, true);
			row45.Items.Add(db.DataConfigBT1, "sROXRate", EditMode.List, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow row46 = new CustomRow("RTCM");
			row46.Items.Add("$RTCM");
			row46.Items.Add(db.OriginalConfigBT1, "sRTCM3Rate", EditMode.ReadOnly, true);
			// Bound to sRTCM3Rate while the key and label say RTCM, so a search for the row key
			// will not find its property name.
			row46.Items.Add(db.DataConfigBT1, "sRTCM3Rate", EditMode.List, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow row47 = new CustomRow("PASHR");
			row47.Items.Add("$PASHR");
			row47.Items.Add(db.OriginalConfigBT1, "sPASHRRate", EditMode.ReadOnly, true);
			row47.Items.Add(db.DataConfigBT1, "sPASHRRate", EditMode.List, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow row48 = new CustomRow("PTSS1");
			row48.Items.Add("$PTSS1");
			row48.Items.Add(db.OriginalConfigBT1, "sPTSS1Rate", EditMode.ReadOnly, true);
			// Has a trailing comma too, and ten entries up to 20 Hz, unlike the two-choice rows
			// around it.
			row48.Items.Add(db.DataConfigBT1, "sPTSS1Rate", EditMode.List, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", }, true, true);

			CustomRow row49 = new CustomRow("RD1");
			row49.Items.Add("$RD1");
			row49.Items.Add(db.OriginalConfigBT1, "sRD1Rate", EditMode.ReadOnly, true);
			row49.Items.Add(db.DataConfigBT1, "sRD1Rate", EditMode.List, new string[] { "Off", "1 Hz" }, true, true);


			// Display order follows these Add calls, not the build order above. The baud rate row
			// and GGA through ZDA, twelve rows in all, are always shown.
			view.propertiesControlView1_Rows.Add(row);
			view.propertiesControlView1_Rows.Add(row1);
			view.propertiesControlView1_Rows.Add(row2);
			view.propertiesControlView1_Rows.Add(row3);
			view.propertiesControlView1_Rows.Add(row4);
			view.propertiesControlView1_Rows.Add(row5);
			view.propertiesControlView1_Rows.Add(row6);
			view.propertiesControlView1_Rows.Add(row7);
			view.propertiesControlView1_Rows.Add(row8);
			view.propertiesControlView1_Rows.Add(row9);
			view.propertiesControlView1_Rows.Add(row10);
			view.propertiesControlView1_Rows.Add(row11);

			// Five rows added in the order ROT, HPR, HEV, HDT, HDM, which differs from the order
			// they were built.
			if (db.IsVector)
			{
				view.propertiesControlView1_Rows.Add(row15);
				view.propertiesControlView1_Rows.Add(row16);
				view.propertiesControlView1_Rows.Add(row14);
				view.propertiesControlView1_Rows.Add(row12);
				view.propertiesControlView1_Rows.Add(row13);
			}

			// Either BeiDou flag is enough; the same test guards Bin35 to Bin39 below, so those
			// rows and GBGSV appear together.
			if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
			{
				view.propertiesControlView1_Rows.Add(row17);
			}
			// GLONASS rows come in two groups under the same flag: GLGSV, GNGNS and GNGSA here,
			// and Bin65 to Bin69 further down.
			if (db.AuthorizedGLONASS)
			{
				view.propertiesControlView1_Rows.Add(row18);
				view.propertiesControlView1_Rows.Add(row19);
				view.propertiesControlView1_Rows.Add(row20);
			}

			// Bin1 to Bin25 are always shown, between the groups that depend on flags.
			view.propertiesControlView1_Rows.Add(row21);
			view.propertiesControlView1_Rows.Add(row22);
			view.propertiesControlView1_Rows.Add(row23);
			view.propertiesControlView1_Rows.Add(row24);
			view.propertiesControlView1_Rows.Add(row25);

			if (db.AuthorizedBeiDou_B1B2 ||
				db.AuthorizedBeiDou_B3)
			{
				view.propertiesControlView1_Rows.Add(row26);
				view.propertiesControlView1_Rows.Add(row27);
				view.propertiesControlView1_Rows.Add(row28);
			}
			if (db.AuthorizedGLONASS)
			{
				view.propertiesControlView1_Rows.Add(row29);
				view.propertiesControlView1_Rows.Add(row30);
				view.propertiesControlView1_Rows.Add(row31);
			}

			// Bin76 appears when either Eclipse flag is set.
			if (db.Eclipse || db.Eclipse2)
			{
				view.propertiesControlView1_Rows.Add(row32);
			}


			// The last seventeen rows, Bin80 through RD1, are always added. With no flags set the
			// grid holds 34 rows, and with every flag set it holds all 50; with only
			// AuthorizedGLONASS true it holds 34 + 6 = 40.
			view.propertiesControlView1_Rows.Add(row33);
			view.propertiesControlView1_Rows.Add(row34);
			view.propertiesControlView1_Rows.Add(row35);
			view.propertiesControlView1_Rows.Add(row36);
			view.propertiesControlView1_Rows.Add(row37);
			view.propertiesControlView1_Rows.Add(row38);
			view.propertiesControlView1_Rows.Add(row39);
			view.propertiesControlView1_Rows.Add(row40);
			view.propertiesControlView1_Rows.Add(row41);
			view.propertiesControlView1_Rows.Add(row42);
			view.propertiesControlView1_Rows.Add(row43);
			view.propertiesControlView1_Rows.Add(row44);
			view.propertiesControlView1_Rows.Add(row45);
			view.propertiesControlView1_Rows.Add(row46);
			view.propertiesControlView1_Rows.Add(row47);
			view.propertiesControlView1_Rows.Add(row48);
			view.propertiesControlView1_Rows.Add(row49);
		}
	}
}
