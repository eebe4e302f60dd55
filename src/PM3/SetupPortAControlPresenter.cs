/*
 * Shows Port A's output settings in a property grid and lets the user change them, reading and
 * writing the shared GPSDatabase through the ISetupPortAControlView interface. The constructor
 * only subscribes to view events. When the view raises ControlLoaded, the presenter sets the
 * title, rebuilds the columns and rows, binds them, and starts a two-second timer that asks the
 * view to refresh the rows. Each row puts OriginalConfigPortA's value beside an editable choice
 * bound to the same named property on DataConfigPortA, and database flags read at load time decide
 * which rows are included. The All Off button resets DataConfigPortA and refreshes at once, and
 * ControlDisposed stops and releases the timer.
 */
using System;
using System.Windows.Forms;
using CommonCode;
using CustomControls;
namespace PM3
{
	/// <summary>
	/// Holds no controls of its own. Every visible change goes through members of the view, and
	/// every value shown lives in the database singleton, so one instance serves one view for that
	/// view's lifetime.
	/// </summary>
	public class SetupPortAControlPresenter
	{
		/// <summary>
		/// Set once in the constructor. It raises the lifecycle and button events and exposes the
		/// title, the column and row lists, and the bind and refresh calls used below.
		/// </summary>
		ISetupPortAControlView view;
		/// <summary>
		/// Taken from the shared Instance rather than passed in, so this presenter does not own the
		/// settings and flags it reads. Only the All Off handler changes them here; everything else
		/// only reads them.
		/// </summary>
		GPSDatabase db = GPSDatabase.Instance;
		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread and may call into the view
		/// directly. It is created with the presenter but configured and started only in
		/// view_ControlLoaded.
		/// </summary>
		Timer timer1 = new Timer();
		/// <summary>
		/// Checked on every tick and cleared first during disposal, so a tick already queued before
		/// Stop does not refresh a view that is being torn down.
		/// </summary>
		bool TimerEnabled;

		/// <summary>
		/// Only wires the three view events. No columns, rows or timer settings are applied here,
		/// so the grid stays empty until the view raises ControlLoaded.
		/// </summary>
		public SetupPortAControlPresenter(ISetupPortAControlView View)
		{
			view = View;
			view.ControlLoaded += new EventHandler(view_ControlLoaded);
			view.ControlDisposed += new EventHandler(view_ControlDisposed);
			view.buttonAllOffClick += new EventHandler(view_buttonAllOffClick);
		}

		/// <summary>
		/// Calls Initialize(false) on the editable DataConfigPortA only and leaves
		/// OriginalConfigPortA as it was, so the Current column keeps its values. It then refreshes
		/// the rows at once rather than waiting up to two seconds for the next tick. Columns and
		/// rows are not rebuilt, so the same set of rows stays in place.
		/// </summary>
		void view_buttonAllOffClick(object sender, EventArgs e)
		{
			db.DataConfigPortA.Initialize(false);
			view.propertiesControlView1_UpdateRows();
		}

		/// <summary>
		/// Runs every 2000 ms after load. It only asks the view to redraw the existing rows from
		/// current property values and never rebuilds the row set, so flag or Thisport changes made
		/// after load appear only when the control is loaded again.
		/// </summary>
		void timer1_Tick(object sender, EventArgs e)
		{
			// Stays false until view_ControlLoaded has finished building and binding, and becomes
			// false again at disposal.
			if (TimerEnabled)
			{
				view.propertiesControlView1_UpdateRows();
			}
		}

		void view_ControlLoaded(object sender, EventArgs e)
		{
			// Thisport is compared after ToUpper, so "porta", "PortA" and "PORTA" all give the
			// THIS PORT title. For example "portb" becomes "PORTB" and selects OTHER PORT, and any
			// other value falls through to the plain "Port A" title.
			if (db.DataRxConfig.Thisport.ToUpper() == "PORTA")
			{
				view.labelTitle_Text = "Port A - [THIS PORT]";
			}
			else if (db.DataRxConfig.Thisport.ToUpper() == "PORTB")
			{
				view.labelTitle_Text = "Port A - [OTHER PORT]";
			}
			else
			{
				view.labelTitle_Text = "Port A";
			}

			// Columns are cleared and added before the rows, and Bind is called only after both
			// lists are complete, so the view binds a full set of columns and rows instead of a
			// partial one.
			AddColumnsToPropertyControl();
			AddRowsToPropertyControl();
			view.propertiesControlView1_Bind();

			// Gives 2000 ms between refreshes. Tick is subscribed after the timer is enabled, but
			// a Windows Forms timer raises Tick through the message loop, which cannot run again
			// until this handler returns, so no tick is lost.
			timer1.Interval = 2000;
			timer1.Enabled = true;
			TimerEnabled = true;
			timer1.Tick += new System.EventHandler(timer1_Tick);		}

		/// <summary>
		/// Clears the guard first, then stops, detaches and disposes the timer. The -= with a new
		/// delegate instance still removes the handler added at load, because delegate equality
		/// compares target and method.
		/// </summary>
		void view_ControlDisposed(object sender, EventArgs e)
		{
			TimerEnabled = false;
			timer1.Stop();
			timer1.Tick -= new System.EventHandler(timer1_Tick);
			timer1.Dispose();
		}




		/// <summary>
		/// Clears the list before adding, so a later load does not duplicate columns. It adds four
		/// columns: the parameter, Current, Change, and a last column with a blank header. Each row
		/// adds its items in the same order.
		/// </summary>
		private void AddColumnsToPropertyControl()
		{
			view.propertiesControlView1_Columns.Clear();
			// The first column uses an Add overload with an extra empty-string argument and no
			// alignment. The other three pass an explicit HorizontalAlignment, right for the two
			// value columns and center for the last. All four pass -2 in the same argument
			// position.
			view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
			view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Right);
			view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Right);
			view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Center);
		}


		/// <summary>
		/// Builds every row object first and adds them to the view only at the end, where database
		/// flags decide which rows are included. The string given to CustomRow is a short key, and
		/// the first item is the label shown, for example key "GGA" and label "$GPGGA".
		/// </summary>
		private void AddRowsToPropertyControl()
		{
			// Cleared first, so reloading replaces the rows instead of appending to the ones from
			// the previous load.
			view.propertiesControlView1_Rows.Clear();
			CustomRow row;
			// Every row follows the same pattern: a label item, a read-only item bound by property
			// name to OriginalConfigPortA, and an editable item bound by the same name to
			// DataConfigPortA with its allowed choices. The names are plain strings, so the
			// compiler cannot check that they match real properties.
			row = new CustomRow("BaudRate");
			row.Items.Add("Baud Rate");
			row.Items.Add(db.OriginalConfigPortA, "sBaudRate", EditMode.ReadOnly, true);
			// Baud rate is the only row whose choices are line speeds rather than output rates:
			// nine values in rising order, from "4800" to "921600".
			row.Items.Add(db.DataConfigPortA, "sBaudRate", EditMode.Editable, new string[] { "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" }, true, true);


			CustomRow row2;
			row2 = new CustomRow("GGA");
			row2.Items.Add("$GPGGA");
			row2.Items.Add(db.OriginalConfigPortA, "sGGARate", EditMode.ReadOnly, true);
			// The eleven-entry rate list: index 0 is "Off", then three periods ("10 sec", "5 sec",
			// "2 sec"), then "1 Hz" up to "50 Hz". Apart from baud rate, every row uses either
			// this list, the same list without "50 Hz", or just "Off" and "1 Hz".
			row2.Items.Add(db.DataConfigPortA, "sGGARate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row3;
			row3 = new CustomRow("GLL");
			row3.Items.Add("$GPGLL");
			row3.Items.Add(db.OriginalConfigPortA, "sGLLRate", EditMode.ReadOnly, true);
			row3.Items.Add(db.DataConfigPortA, "sGLLRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row4;
			row4 = new CustomRow("GNS");
			row4.Items.Add("$GPGNS");
			row4.Items.Add(db.OriginalConfigPortA, "sGNSRate", EditMode.ReadOnly, true);
			row4.Items.Add(db.DataConfigPortA, "sGNSRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row5;
			row5 = new CustomRow("GRS");
			row5.Items.Add("$GPGRS");
			row5.Items.Add(db.OriginalConfigPortA, "sGRSRate", EditMode.ReadOnly, true);
			// This is the ten-entry variant, which ends at "20 Hz". Each row builds its own array,
			// so editing one row's choices leaves every other row unchanged.
			row5.Items.Add(db.DataConfigPortA, "sGRSRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row6;
			row6 = new CustomRow("GSA");
			row6.Items.Add("$GPGSA");
			row6.Items.Add(db.OriginalConfigPortA, "sGSARate", EditMode.ReadOnly, true);
			row6.Items.Add(db.DataConfigPortA, "sGSARate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row7;
			row7 = new CustomRow("GST");
			row7.Items.Add("$GPGST");
			row7.Items.Add(db.OriginalConfigPortA, "sGSTRate", EditMode.ReadOnly, true);
			row7.Items.Add(db.DataConfigPortA, "sGSTRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row8;
			row8 = new CustomRow("GSV");
			row8.Items.Add("$GPGSV");
			row8.Items.Add(db.OriginalConfigPortA, "sGSVRate", EditMode.ReadOnly, true);
			row8.Items.Add(db.DataConfigPortA, "sGSVRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow rowGA;
			rowGA = new CustomRow("GAGSV");
			// Built on every load but added below only when AuthorizedGalileo is set.
			rowGA.Items.Add("$GAGSV");
			rowGA.Items.Add(db.OriginalConfigPortA, "sGAGSVRate", EditMode.ReadOnly, true);
			rowGA.Items.Add(db.DataConfigPortA, "sGAGSVRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row9;
			row9 = new CustomRow("RMC");
			// The first of the always-present rows that follow the GSV and optional GAGSV rows in
			// the final order.
			row9.Items.Add("$GPRMC");
			row9.Items.Add(db.OriginalConfigPortA, "sRMCRate", EditMode.ReadOnly, true);
			row9.Items.Add(db.DataConfigPortA, "sRMCRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow rowRRE;
			rowRRE = new CustomRow("RRE");
			rowRRE.Items.Add("$GPRRE");
			rowRRE.Items.Add(db.OriginalConfigPortA, "sRRERate", EditMode.ReadOnly, true);
			rowRRE.Items.Add(db.DataConfigPortA, "sRRERate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row10;
			row10 = new CustomRow("VTG");
			row10.Items.Add("$GPVTG");
			row10.Items.Add(db.OriginalConfigPortA, "sVTGRate", EditMode.ReadOnly, true);
			row10.Items.Add(db.DataConfigPortA, "sVTGRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz",  "50 Hz"}, true, true);

			CustomRow row11a;
			row11a = new CustomRow("ZDA");
			row11a.Items.Add("$GPZDA");
			row11a.Items.Add(db.OriginalConfigPortA, "sZDARate", EditMode.ReadOnly, true);
			row11a.Items.Add(db.DataConfigPortA, "sZDARate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row11;
			row11 = new CustomRow("HDT");
			// The HDT, HDM, HEV, ROT and HPR rows are built here but added only when IsVector is
			// true, and in a different order from the one they are built in.
			row11.Items.Add("$GPHDT");
			row11.Items.Add(db.OriginalConfigPortA, "sHDTRate", EditMode.ReadOnly, true);
			row11.Items.Add(db.DataConfigPortA, "sHDTRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz",  "50 Hz"}, true, true);

			CustomRow row12;
			row12 = new CustomRow("HDM");
			row12.Items.Add("$GPHDM");
			row12.Items.Add(db.OriginalConfigPortA, "sHDMRate", EditMode.ReadOnly, true);
			row12.Items.Add(db.DataConfigPortA, "sHDMRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row13;
			row13 = new CustomRow("HEV");
			row13.Items.Add("$GPHEV");
			row13.Items.Add(db.OriginalConfigPortA, "sHEVRate", EditMode.ReadOnly, true);
			row13.Items.Add(db.DataConfigPortA, "sHEVRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz",  "50 Hz"}, true, true);

			CustomRow row14;
			row14 = new CustomRow("ROT");
			row14.Items.Add("$GPROT");
			row14.Items.Add(db.OriginalConfigPortA, "sROTRate", EditMode.ReadOnly, true);
			row14.Items.Add(db.DataConfigPortA, "sROTRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			CustomRow row15;
			row15 = new CustomRow("HPR");
			// This label carries a comma inside it. The key stays "HPR" and the property stays
			// sHPRRate, so only the displayed label differs in form.
			row15.Items.Add("$PSAT,HPR");
			row15.Items.Add(db.OriginalConfigPortA, "sHPRRate", EditMode.ReadOnly, true);
			row15.Items.Add(db.DataConfigPortA, "sHPRRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);

			// Rows are identified by their key, label and property strings. The variables are only
			// handles for the adding section below, where rowGLGSV carries the $GBGSV row,
			// rowGNGSV the $GLGSV row and rowGLGNS the $GNGNS row.
			CustomRow rowGLGSV;
			rowGLGSV = new CustomRow("GBGSV");
			rowGLGSV.Items.Add("$GBGSV");
			rowGLGSV.Items.Add(db.OriginalConfigPortA, "sGBGSVRate", EditMode.ReadOnly, true);
			rowGLGSV.Items.Add(db.DataConfigPortA, "sGBGSVRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow rowGNGSV;
			rowGNGSV = new CustomRow("GLGSV");
			rowGNGSV.Items.Add("$GLGSV");
			rowGNGSV.Items.Add(db.OriginalConfigPortA, "sGLGSVRate", EditMode.ReadOnly, true);
			rowGNGSV.Items.Add(db.DataConfigPortA, "sGLGSVRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow rowGLGNS;
			// The $GLGSV, $GNGNS and $GNGSA rows are added together, only when AuthorizedGLONASS
			// is set.
			rowGLGNS = new CustomRow("GNGNS");
			rowGLGNS.Items.Add("$GNGNS");
			rowGLGNS.Items.Add(db.OriginalConfigPortA, "sGNGNSRate", EditMode.ReadOnly, true);
			rowGLGNS.Items.Add(db.DataConfigPortA, "sGNGNSRate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow rowGNGSA;
			rowGNGSA = new CustomRow("GNGSA");
			rowGNGSA.Items.Add("$GNGSA");
			rowGNGSA.Items.Add(db.OriginalConfigPortA, "sGNGSARate", EditMode.ReadOnly, true);
			rowGNGSA.Items.Add(db.DataConfigPortA, "sGNGSARate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row16;
			// From here, most rows add a fourth item, a description placed after the editable
			// choice. Rows without one, such as Bin19 and Bin34, leave that last position empty.
			row16 = new CustomRow("Bin1");
			row16.Items.Add("$Bin1");
			row16.Items.Add(db.OriginalConfigPortA, "sBin1Rate", EditMode.ReadOnly, true);
			row16.Items.Add(db.DataConfigPortA, "sBin1Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row16.Items.Add("GNSS position message (position and velocity data)");

			CustomRow row17;
			row17 = new CustomRow("Bin2");
			row17.Items.Add("$Bin2");
			row17.Items.Add(db.OriginalConfigPortA, "sBin2Rate", EditMode.ReadOnly, true);
			row17.Items.Add(db.DataConfigPortA, "sBin2Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row17.Items.Add("GPS DOPs (Dilution of Precision)");


			CustomRow row19;
			row19 = new CustomRow("Bin16");
			row19.Items.Add("$Bin16");
			row19.Items.Add(db.OriginalConfigPortA, "sBin16Rate", EditMode.ReadOnly, true);
			// Bin16 is one of the few binary rows that offers "50 Hz". The rest of the Bin rows
			// use the ten-entry list, except Bin36, Bin66 and Bin76.
			row19.Items.Add(db.DataConfigPortA, "sBin16Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row19.Items.Add("Generic GNSS observations");


			CustomRow row19b;
			row19b = new CustomRow("Bin19");
			row19b.Items.Add("$Bin19");
			row19b.Items.Add(db.OriginalConfigPortA, "sBin19Rate", EditMode.ReadOnly, true);
			row19b.Items.Add(db.DataConfigPortA, "sBin19Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row20;
			row20 = new CustomRow("Bin25");
			row20.Items.Add("$Bin25");
			row20.Items.Add(db.OriginalConfigPortA, "sBin25Rate", EditMode.ReadOnly, true);
			row20.Items.Add(db.DataConfigPortA, "sBin25Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row20.Items.Add("QZSS ephemeris information");



			CustomRow row21;
			row21 = new CustomRow("Bin34");
			row21.Items.Add("$Bin34");
			row21.Items.Add(db.OriginalConfigPortA, "sBin34Rate", EditMode.ReadOnly, true);
			row21.Items.Add(db.DataConfigPortA, "sBin34Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row22;
			row22 = new CustomRow("Bin35");
			row22.Items.Add("$Bin35");
			row22.Items.Add(db.OriginalConfigPortA, "sBin35Rate", EditMode.ReadOnly, true);
			row22.Items.Add(db.DataConfigPortA, "sBin35Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row22.Items.Add("BeiDou ephemeris information");

			CustomRow row24;
			// Bin34, Bin35, Bin36 and Bin39 are added together, only when either BeiDou flag is
			// set.
			row24 = new CustomRow("Bin36");
			row24.Items.Add("$Bin36");
			row24.Items.Add(db.OriginalConfigPortA, "sBin36Rate", EditMode.ReadOnly, true);
			row24.Items.Add(db.DataConfigPortA, "sBin36Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row24.Items.Add("BeiDou code and carrier phase information (all frequencies)");

			CustomRow row24a;
			row24a = new CustomRow("Bin39");
			row24a.Items.Add("$Bin39");
			row24a.Items.Add(db.OriginalConfigPortA, "sBin39Rate", EditMode.ReadOnly, true);
			row24a.Items.Add(db.DataConfigPortA, "sBin39Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row24a.Items.Add("BeiDou channels data for SLXMON");


			CustomRow row28;
			row28 = new CustomRow("Bin44");
			row28.Items.Add("$Bin44");
			row28.Items.Add(db.OriginalConfigPortA, "sBin44Rate", EditMode.ReadOnly, true);
			row28.Items.Add(db.DataConfigPortA, "sBin44Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row28.Items.Add("GALILEO time conversion");

			CustomRow row29;
			row29 = new CustomRow("Bin45");
			row29.Items.Add("$Bin45");
			row29.Items.Add(db.OriginalConfigPortA, "sBin45Rate", EditMode.ReadOnly, true);
			row29.Items.Add(db.DataConfigPortA, "sBin45Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row29.Items.Add("GALILEO ephemeris information");


			CustomRow row32;
			row32 = new CustomRow("Bin49");
			row32.Items.Add("$Bin49");
			row32.Items.Add(db.OriginalConfigPortA, "sBin49Rate", EditMode.ReadOnly, true);
			row32.Items.Add(db.DataConfigPortA, "sBin49Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);

			CustomRow row40;
			row40 = new CustomRow("Bin65");
			row40.Items.Add("$Bin65");
			row40.Items.Add(db.OriginalConfigPortA, "sBin65Rate", EditMode.ReadOnly, true);
			row40.Items.Add(db.DataConfigPortA, "sBin65Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row40.Items.Add("GLONASS ephemeris information");

			CustomRow row41;
			row41 = new CustomRow("Bin66");
			row41.Items.Add("$Bin66");
			row41.Items.Add(db.OriginalConfigPortA, "sBin66Rate", EditMode.ReadOnly, true);
			row41.Items.Add(db.DataConfigPortA, "sBin66Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row41.Items.Add("GLONASS L1/L2 code and carrier phase information");



			CustomRow row42;
			row42 = new CustomRow("Bin69");
			row42.Items.Add("$Bin69");
			row42.Items.Add(db.OriginalConfigPortA, "sBin69Rate", EditMode.ReadOnly, true);
			row42.Items.Add(db.DataConfigPortA, "sBin69Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row42.Items.Add("GLONASS L1/L2 diagnostic information");


			CustomRow row52a;
			// Added only when Eclipse or Eclipse2 is set, unlike the GPS binary rows after it,
			// which are always added.
			row52a = new CustomRow("Bin76");
			row52a.Items.Add("$Bin76");
			row52a.Items.Add(db.OriginalConfigPortA, "sBin76Rate", EditMode.ReadOnly, true);
			row52a.Items.Add(db.DataConfigPortA, "sBin76Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz", "50 Hz" }, true, true);
			row52a.Items.Add("GPS L1/L2 code and carrier phase information");



			CustomRow row58;
			row58 = new CustomRow("Bin80");
			row58.Items.Add("$Bin80");
			row58.Items.Add(db.OriginalConfigPortA, "sBin80Rate", EditMode.ReadOnly, true);
			row58.Items.Add(db.DataConfigPortA, "sBin80Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row58.Items.Add("SBAS data frame information");

			CustomRow row61;
			row61 = new CustomRow("Bin89");
			row61.Items.Add("$Bin89");
			row61.Items.Add(db.OriginalConfigPortA, "sBin89Rate", EditMode.ReadOnly, true);
			row61.Items.Add(db.DataConfigPortA, "sBin89Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row61.Items.Add("SBAS satellite tracking information");

			CustomRow row62;
			row62 = new CustomRow("Bin93");
			row62.Items.Add("$Bin93");
			row62.Items.Add(db.OriginalConfigPortA, "sBin93Rate", EditMode.ReadOnly, true);
			row62.Items.Add(db.DataConfigPortA, "sBin93Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row62.Items.Add("SBAS ephemeris information");

			CustomRow row63;
			row63 = new CustomRow("Bin94");
			row63.Items.Add("$Bin94");
			row63.Items.Add(db.OriginalConfigPortA, "sBin94Rate", EditMode.ReadOnly, true);
			row63.Items.Add(db.DataConfigPortA, "sBin94Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row63.Items.Add("Ionospheric and UTC conversion parameters");

			CustomRow row64;
			row64 = new CustomRow("Bin95");
			row64.Items.Add("$Bin95");
			row64.Items.Add(db.OriginalConfigPortA, "sBin95Rate", EditMode.ReadOnly, true);
			row64.Items.Add(db.DataConfigPortA, "sBin95Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row64.Items.Add("GPS ephemeris information");

			CustomRow row65;
			row65 = new CustomRow("Bin96");
			row65.Items.Add("$Bin96");
			row65.Items.Add(db.OriginalConfigPortA, "sBin96Rate", EditMode.ReadOnly, true);
			row65.Items.Add(db.DataConfigPortA, "sBin96Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row65.Items.Add("GPS L1 code and carrier phase information");

			CustomRow row65a;
			row65a = new CustomRow("Bin97");
			row65a.Items.Add("$Bin97");
			row65a.Items.Add(db.OriginalConfigPortA, "sBin97Rate", EditMode.ReadOnly, true);
			row65a.Items.Add(db.DataConfigPortA, "sBin97Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row65a.Items.Add("Processor statistics");

			CustomRow row66;
			row66 = new CustomRow("Bin98");
			row66.Items.Add("$Bin98");
			row66.Items.Add(db.OriginalConfigPortA, "sBin98Rate", EditMode.ReadOnly, true);
			row66.Items.Add(db.DataConfigPortA, "sBin98Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row66.Items.Add("GPS satellite and almanac information");

			CustomRow row67;
			row67 = new CustomRow("Bin99");
			row67.Items.Add("$Bin99");
			row67.Items.Add(db.OriginalConfigPortA, "sBin99Rate", EditMode.ReadOnly, true);
			row67.Items.Add(db.DataConfigPortA, "sBin99Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row67.Items.Add("GPS L1 diagnostic information");

			CustomRow row68;
			row68 = new CustomRow("Bin100");
			row68.Items.Add("$Bin100");
			row68.Items.Add(db.OriginalConfigPortA, "sBin100Rate", EditMode.ReadOnly, true);
			row68.Items.Add(db.DataConfigPortA, "sBin100Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz" }, true, true);
			row68.Items.Add("GPS L2 diagnostic information");


			CustomRow rowCMR;
			// From CMR onward, each row offers only "Off" and "1 Hz", except PTSS1, which uses the
			// ten-entry list.
			rowCMR = new CustomRow("CMR");
			rowCMR.Items.Add("$CMR");
			rowCMR.Items.Add(db.OriginalConfigPortA, "sCMRRate", EditMode.ReadOnly, true);
			rowCMR.Items.Add(db.DataConfigPortA, "sCMRRate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);


			CustomRow rowDFX;
			rowDFX = new CustomRow("DFX");
			rowDFX.Items.Add("$DFX");
			rowDFX.Items.Add(db.OriginalConfigPortA, "sDFXRate", EditMode.ReadOnly, true);
			rowDFX.Items.Add(db.DataConfigPortA, "sDFXRate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow rowROX;
			rowROX = new CustomRow("ROX");
			rowROX.Items.Add("$ROX");
			rowROX.Items.Add(db.OriginalConfigPortA, "sROXRate", EditMode.ReadOnly, true);
			rowROX.Items.Add(db.DataConfigPortA, "sROXRate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);


			CustomRow rowRTCM;
			rowRTCM = new CustomRow("RTCM");
			rowRTCM.Items.Add("$RTCM");
			rowRTCM.Items.Add(db.OriginalConfigPortA, "sRTCM3Rate", EditMode.ReadOnly, true);
			rowRTCM.Items.Add(db.DataConfigPortA, "sRTCM3Rate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);


			CustomRow rowPASHR;
			rowPASHR = new CustomRow("PASHR");
			rowPASHR.Items.Add("$PASHR");
			rowPASHR.Items.Add(db.OriginalConfigPortA, "sPASHRRate", EditMode.ReadOnly, true);
			rowPASHR.Items.Add(db.DataConfigPortA, "sPASHRRate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);


			CustomRow rowTSS2;
			// Its key and label are both "PTSS1", and its property is sPTSS1Rate.
			rowTSS2 = new CustomRow("PTSS1");
			rowTSS2.Items.Add("$PTSS1");
			rowTSS2.Items.Add(db.OriginalConfigPortA, "sPTSS1Rate", EditMode.ReadOnly, true);
			rowTSS2.Items.Add(db.DataConfigPortA, "sPTSS1Rate", EditMode.Editable, new string[] { "Off", "10 sec", "5 sec", "2 sec", "1 Hz", "2 Hz", "4 Hz", "5 Hz", "10 Hz", "20 Hz"}, true, true);


			CustomRow rowRD1;
			rowRD1 = new CustomRow("RD1");
			rowRD1.Items.Add("$RD1");
			rowRD1.Items.Add(db.OriginalConfigPortA, "sRD1Rate", EditMode.ReadOnly, true);
			rowRD1.Items.Add(db.DataConfigPortA, "sRD1Rate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);


			CustomRow rowRTKSTAT;
			rowRTKSTAT = new CustomRow("RTKSTAT");
			rowRTKSTAT.Items.Add("$RTKSTAT");
			rowRTKSTAT.Items.Add(db.OriginalConfigPortA, "sRTKSTATRate", EditMode.ReadOnly, true);
			rowRTKSTAT.Items.Add(db.DataConfigPortA, "sRTKSTATRate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);

			CustomRow rowATTSTAT;
			rowATTSTAT = new CustomRow("ATTSTAT");
			rowATTSTAT.Items.Add("$ATTSTAT");
			rowATTSTAT.Items.Add(db.OriginalConfigPortA, "sATTSTATRate", EditMode.ReadOnly, true);
			rowATTSTAT.Items.Add(db.DataConfigPortA, "sATTSTATRate", EditMode.Editable, new string[] { "Off", "1 Hz" }, true, true);


			// The Add calls below set the final row order, which does not depend on the order the
			// rows were built in. The first eight rows, baud rate through GSV, are always added.
			view.propertiesControlView1_Rows.Add(row);
			view.propertiesControlView1_Rows.Add(row2);
			view.propertiesControlView1_Rows.Add(row3);
			view.propertiesControlView1_Rows.Add(row4);
			view.propertiesControlView1_Rows.Add(row5);
			view.propertiesControlView1_Rows.Add(row6);
			view.propertiesControlView1_Rows.Add(row7);
			view.propertiesControlView1_Rows.Add(row8);
			// Galileo rows are added in two places under the same flag: GAGSV here, and the two
			// Galileo binary rows further down.
			if (db.AuthorizedGalileo)
			{
				view.propertiesControlView1_Rows.Add(rowGA);
			}

			view.propertiesControlView1_Rows.Add(row9); //GPRMC
			view.propertiesControlView1_Rows.Add(rowRRE);  //GPRRE
			view.propertiesControlView1_Rows.Add(row10); //GPVTG
			view.propertiesControlView1_Rows.Add(row11a); //GPZDA
			// Adds five rows in the order ROT, HPR, HEV, HDT, HDM. ATTSTAT depends on the same
			// flag and is added last of all.
			if (db.IsVector == true)
			{
				view.propertiesControlView1_Rows.Add(row14); //GPROT
				view.propertiesControlView1_Rows.Add(row15); //PSAT,HPR
				view.propertiesControlView1_Rows.Add(row13); //GPHEV
				view.propertiesControlView1_Rows.Add(row11); //GPHDT
				view.propertiesControlView1_Rows.Add(row12); //GPHDM
			}
			// Either BeiDou flag is enough. The same test is repeated further down for the four
			// BeiDou binary rows.
			if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
			{
				view.propertiesControlView1_Rows.Add(rowGLGSV);
			}

			// The same flag adds three more rows further down, Bin65, Bin66 and Bin69.
			if (db.AuthorizedGLONASS)
			{
				view.propertiesControlView1_Rows.Add(rowGNGSV);
				view.propertiesControlView1_Rows.Add(rowGLGNS);
				view.propertiesControlView1_Rows.Add(rowGNGSA);
			}

			// Five binary rows that are always added, whatever the flags.
			view.propertiesControlView1_Rows.Add(row16);
			view.propertiesControlView1_Rows.Add(row17);
			view.propertiesControlView1_Rows.Add(row19);
			view.propertiesControlView1_Rows.Add(row19b);
			view.propertiesControlView1_Rows.Add(row20);

			if (db.AuthorizedBeiDou_B1B2 || db.AuthorizedBeiDou_B3)
			{
				view.propertiesControlView1_Rows.Add(row21);
				view.propertiesControlView1_Rows.Add(row22);
				view.propertiesControlView1_Rows.Add(row24);
				view.propertiesControlView1_Rows.Add(row24a);
			}

			if (db.AuthorizedGalileo)
			{
				view.propertiesControlView1_Rows.Add(row28);
				view.propertiesControlView1_Rows.Add(row29);
			}

			if (db.AuthorizedGLONASS)
			{
				view.propertiesControlView1_Rows.Add(row40);
				view.propertiesControlView1_Rows.Add(row41);
				view.propertiesControlView1_Rows.Add(row42);
			}

			// Checked at load only, like every flag here, so a change to Eclipse or Eclipse2 takes
			// effect only when the control is loaded again.
			if (db.Eclipse || db.Eclipse2) 
			{
				view.propertiesControlView1_Rows.Add(row52a);
			}

			// Ten rows are always added here, followed by eight more from CMR to RTKSTAT.
			view.propertiesControlView1_Rows.Add(row58);
			view.propertiesControlView1_Rows.Add(row61);
			view.propertiesControlView1_Rows.Add(row62);
			view.propertiesControlView1_Rows.Add(row63);
			view.propertiesControlView1_Rows.Add(row64);
			view.propertiesControlView1_Rows.Add(row65);
			view.propertiesControlView1_Rows.Add(row65a);
			view.propertiesControlView1_Rows.Add(row66);
			view.propertiesControlView1_Rows.Add(row67);
			view.propertiesControlView1_Rows.Add(row68);
			
			view.propertiesControlView1_Rows.Add(rowCMR);
			view.propertiesControlView1_Rows.Add(rowDFX);
			view.propertiesControlView1_Rows.Add(rowROX);
			view.propertiesControlView1_Rows.Add(rowRTCM);
			view.propertiesControlView1_Rows.Add(rowPASHR);
			view.propertiesControlView1_Rows.Add(rowTSS2);
			view.propertiesControlView1_Rows.Add(rowRD1);
			view.propertiesControlView1_Rows.Add(rowRTKSTAT);

			// With every flag false, the grid holds 35 rows (8 + 4 + 5 + 10 + 8 always-present
			// rows). With every flag true it holds 56: it adds 3 for Galileo, 6 for IsVector, 5
			// for BeiDou, 6 for GLONASS and 1 for Eclipse.
			if (db.IsVector == true)
			{
				view.propertiesControlView1_Rows.Add(rowATTSTAT);
			}

			
		}

	}
}
