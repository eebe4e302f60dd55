/*
 * Drives a tuning view by building a fixed region, country and station table and sending text
 * commands for it. The constructor subscribes to the view's events. When the view reports it has
 * loaded, the table is built and a two-second timer starts. Three cascading combo boxes are then
 * refilled from the table as selections change. Every tune button ends in OnWriteLine, which
 * writes one $GPMSK line to the view's serial stream. The line is fixed text for automatic and
 * database tuning, text from the manual combo boxes, or the selected station's frequency and bit
 * rate. Combo box indices are used directly as table indices, so item order must match collection
 * order.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
	#region BeaconTuneControlPresenter Class definition
	/// <summary>
	/// Nothing but the view's event subscriptions made in the constructor refers to an instance.
	/// The delegates stored in those events point back at it, so the presenter stays reachable
	/// while the view holds them, even if whoever created it keeps no variable.
	/// </summary>
	public class BeaconTuneControlPresenter
	{
		#region private members

		CommonCode.GPSDatabase db = CommonCode.GPSDatabase.Instance;
		/// <summary>
		/// Set once in the constructor and never replaced. Every read of combo box state, every
		/// enable flag and the serial stream used by OnWriteLine go through this reference, so it
		/// must be non-null before any handler runs.
		/// </summary>
		private IBeaconTuneControlView view;
		/// <summary>
		/// A System.Windows.Forms timer, given the using directive, so Tick is raised on the UI
		/// thread through the message loop. It is created with the presenter, started in
		/// view_ControlLoaded and stopped and disposed in view_ControlDisposed. It must not be
		/// re-enabled after that.
		/// </summary>
		Timer timer1 = new Timer();
		/// <summary>
		/// Mirrors timer1.Enabled so the Tick handler can tell whether ticks are still wanted. It
		/// is set true when the timer starts, and cleared first on disposal, before the timer
		/// itself is stopped.
		/// </summary>
		bool TimerEnabled;
		/// <summary>
		/// Root of the tuning table. view_ControlLoaded fills it once and the handlers only read it
		/// afterwards. Handlers index it with the region, country and station combo box
		/// SelectedIndex values, so position n here must be item n in the region combo box.
		/// </summary>
		RegionsCollection Regions = new RegionsCollection();
		#endregion

		/// <summary>
		/// Plain record for one station. A Frequency or BitRate of 0 is not filtered out anywhere.
		/// TuneStationByName turns such values into an empty field followed by the letter A in the
		/// command, as traced there.
		/// </summary>
		public class Station
		{
			/// <summary>
			/// Only shown in the station combo box. No command carries any part of the name, so
			/// renaming an entry changes the list text but not what is written to the stream.
			/// </summary>
			public string Name;
			/// <summary>
			/// Written as the third command field followed by M when nonzero. A 0 produces an empty
			/// third field and A instead. The table uses only the values 0, 100 and 200.
			/// </summary>
			public int BitRate;
			/// <summary>
			/// Formatted with "0.0" under the invariant culture, so 317.5 becomes "317.5" and 287
			/// becomes "287.0", with a dot even where the system decimal separator is a comma.
			/// Values below 283 are never sent; an empty field and A take their place.
			/// </summary>
			public float Frequency;
		}

		/// <summary>
		/// Collection&lt;Station&gt; with one extra overload. Calls such as
		/// Country_Algeria.Stations.Add(Each_Station) pass a Station, which does not convert to
		/// int. They therefore bind to the inherited Collection&lt;Station&gt;.Add and store
		/// exactly the object given.
		/// </summary>
		public class StationsCollection : System.Collections.ObjectModel.Collection<Station>
		{
			/// <summary>
			/// Appends a new Station with every field at its default: Name null, BitRate 0,
			/// Frequency 0. Tuned by name, such an entry would produce "$GPMSK,,A,,A,0", because
			/// both numbers are zero.
			/// </summary>
			public void Add(int CountryIndex)
			{
				Station Each_Station1 = new Station();
				// Adds through the protected Items list rather than Add, which in Collection<T>
				// bypasses the InsertItem hook. No InsertItem override exists here, so the stored
				// result is the same as calling Add.
				Items.Add(Each_Station1);
			}
		}

		/// <summary>
		/// One country: its display name and its own station list. Each instance creates a fresh
		/// StationsCollection in its field initializer, so stations added to one country never
		/// appear under another.
		/// </summary>
		public class Country
		{
			/// <summary>
			/// Starts as an empty string, so a country created without a name still gives the
			/// country combo box a non-null item.
			/// </summary>
			public string CountryName = "";
			public StationsCollection Stations = new StationsCollection();
		}

		/// <summary>
		/// Ordered country list of one region. Its order defines the index the country combo box
		/// reports once view_comboBoxRegionSelectedIndexChanged has copied the names across.
		/// </summary>
		public class CountriesCollection : System.Collections.ObjectModel.Collection<Country>
		{
		}

		/// <summary>
		/// Ordered region list. view_ControlLoaded fills it as Africa, Asia, Australia, Central
		/// America, Europe, North America, South America, which become region indices 0 to 6 in the
		/// combo box.
		/// </summary>
		public class RegionsCollection : System.Collections.ObjectModel.Collection<Region>
		{
		}

		/// <summary>
		/// One region: a display name and a country list created per instance, so two regions never
		/// share a country collection.
		/// </summary>
		public class Region
		{
			/// <summary>
			/// Only displayed in the region combo box; nothing looks a region up by this name.
			/// </summary>
			public string RegionName = "";
			public CountriesCollection Countries = new CountriesCollection();
		}

		#region Constructor
		// constructor
		public BeaconTuneControlPresenter(IBeaconTuneControlView View)
		{
			this.view = View;
			// The table is built only when the view raises ControlLoaded after this subscription
			// exists. If the view raises it before the presenter is constructed, or never, Regions
			// stays empty and the region, country and station combo boxes stay unfilled.
			view.ControlLoaded += new EventHandler(this.view_ControlLoaded);
			// Disposal of the view is the only place where the timer is stopped and released.
			// Without this subscription the timer would keep ticking after the view is gone.
			view.ControlDisposed += new EventHandler(this.view_ControlDisposed);

			// event handlers TuneGPS DGPS Screen
			view.comboBoxRegionSelectedIndexChanged += new EventHandler(this.view_comboBoxRegionSelectedIndexChanged);
			// The three selection handlers form a cascade. A region change refills countries and
			// empties stations, a country change refills stations, and a station choice enables
			// the tune-by-name button. Each level relies on the level above having a valid
			// SelectedIndex.
			view.comboBoxCountrySelectedIndexChanged += new EventHandler(this.view_comboBoxCountrySelectedIndexChanged);
			view.comboBoxStationSelectedIndexChanged += new EventHandler(this.view_comboBoxStationSelectedIndexChanged);
			// Each of the four button handlers builds one command string and hands it to
			// OnWriteLine. Only the by-name button reads the table; the others send fixed text or
			// text read from the manual combo boxes.
			view.buttonAutomaticTuneClick += new EventHandler(this.view_buttonAutomaticTuneClick);
			view.buttonManualTuneClick += new EventHandler(this.view_buttonManualTuneClick);
			view.buttonTuneDatabaseClick += new EventHandler(this.view_buttonTuneDatabaseClick);
			view.buttonTuneNameClick += new EventHandler(this.view_buttonTuneNameClick);
		}

		#endregion

		/// <summary>
		/// Single exit for every command; the string goes to the stream's WriteLine unchanged.
		/// Exceptions from the serial stream are not caught here and reach the click handler that
		/// called it.
		/// </summary>
		void OnWriteLine(string str)
		{
			// Reads SerialConnection and its Stream anew on every call instead of caching them, so
			// each command uses whatever connection the view holds at that moment.
			view.SerialConnection.Stream.WriteLine(str);
		}

		private void view_buttonTuneDatabaseClick(object sender, EventArgs e)
		{
			// Puts D in the second and fourth fields and leaves both value fields empty. It has no
			// fifth field, unlike the by-name command.
			string str = "$GPMSK,,D,,D";
			OnWriteLine(str);
		}

		private void view_buttonAutomaticTuneClick(object sender, EventArgs e)
		{
			// Same shape as the database command, with A in the second and fourth fields. The
			// manual path falls back to this same A form per field when its last combo box item is
			// chosen.
			string str = "$GPMSK,,A,,A";
			OnWriteLine(str);
		}

		private void view_buttonTuneNameClick(object sender, EventArgs e)
		{
			// TuneStationByName indexes Regions with all three selected indices. This button is
			// enabled only by view_comboBoxStationSelectedIndexChanged once a station is selected,
			// which is what keeps those indices at 0 or more here.
			TuneStationByName();
		}

		/// <summary>
		/// Builds the command from two combo boxes. In each, the last item selects the A form the
		/// automatic button uses: an empty value field and A. Any other item puts the box text in
		/// the value field followed by M. Example: frequency text 300 with the last bit-rate item
		/// gives "$GPMSK,300,M,,A".
		/// </summary>
		private void view_buttonManualTuneClick(object sender, EventArgs e)
		{
			// The prefix ends in a comma, so the frequency part starts the first field. Both
			// frequency branches end in a comma too, so the bit-rate part always starts the third
			// field.
			string str = "$GPMSK,";

			// Compares with Items.Count - 1 to detect the last item. With no selection
			// SelectedIndex is -1, which matches only when the list is empty. Otherwise the else
			// branch runs and sends whatever Text the box holds.
			if (view.comboBoxManualFreq_SelectedIndex == (view.comboBoxManualFreq_Items.Count - 1))
			{
				// Empty frequency field followed by A; the trailing comma opens the bit-rate
				// field.
				str += ",A,";
			}
			else
			{
				// The text is inserted unparsed and unformatted, so "297.5" is sent exactly as
				// shown. The by-name path, by contrast, formats a float with one decimal.
				str += view.comboBoxManualFreq_Text + ",M,";
			}

			// Same last-item test for the bit-rate combo box. This part closes the command, so
			// neither branch ends with a comma.
			if (view.comboBoxManualMSK_SelectedIndex == (view.comboBoxManualMSK_Items.Count - 1))
			{
				str += ",A";
			}
			else
			{
				// Example: text 200 here with frequency text 300 chosen above gives
				// "$GPMSK,300,M,200,M". No fifth field is added on this path.
				str += view.comboBoxManualMSK_Text + ",M";
			}

			OnWriteLine(str);
		}

		/// <summary>
		/// Builds the table in three passes and then starts the timer. Regions come first, then
		/// countries attached to their region, then stations attached to their country. The region
		/// combo box is filled before any country exists, which works because only region names are
		/// shown at that point. Regions is never cleared, so this must run once per presenter. A
		/// second call would append seven more regions, rebuild the combo box from the doubled list
		/// and subscribe the Tick handler again.
		/// </summary>
		private void view_ControlLoaded(object sender, EventArgs e)
		{
			#region Regions
			// A region's position in Regions becomes its combo box index. Inserting a region
			// anywhere but the end shifts every later index, which stays consistent only because
			// the combo box is rebuilt from Regions right below.
			Region Region_Africa = new Region();
			Region_Africa.RegionName = "Africa";
			Regions.Add(Region_Africa);

			Region Region_Asia = new Region();
			Region_Asia.RegionName = "Asia";
			Regions.Add(Region_Asia);

			Region Region_Australia = new Region();
			Region_Australia.RegionName = "Australia";
			Regions.Add(Region_Australia);

			Region Region_Central = new Region();
			Region_Central.RegionName = "Central America";
			Regions.Add(Region_Central);

			Region Region_Europe = new Region();
			Region_Europe.RegionName = "Europe";
			Regions.Add(Region_Europe);

			Region Region_North = new Region();
			Region_North.RegionName = "North America";
			Regions.Add(Region_North);

			Region Region_South = new Region();
			Region_South.RegionName = "South America";
			Regions.Add(Region_South);

			// Cleared first, so the combo box holds exactly the names from Regions and item index
			// equals collection index.
			view.comboBoxRegion_Items.Clear();
			foreach (Region Each_Region in Regions)
			{
				// Set inside the loop, so the region box is enabled only when at least one region
				// exists. With an empty Regions it keeps whatever enabled state the view gave it.
				view.comboBoxRegion_Enabled = true;
				// Names are added in collection order; view_comboBoxRegionSelectedIndexChanged
				// later reads Regions at the index of the chosen name.
				view.comboBoxRegion_Items.Add(Each_Region.RegionName);
			}
			#endregion

			#region Countries
			// Countries are attached through the local region variables, not through Regions
			// indices, so region order and country order are independent. Within one region, the
			// order of these Add calls is the order the country combo box shows and the index
			// TuneStationByName uses.
			Country Country_Algeria = new Country();
			Country_Algeria.CountryName = "Algeria";
			Region_Africa.Countries.Add(Country_Algeria);

			Country Country_Egypt = new Country();
			Country_Egypt.CountryName = "Egypt";
			Region_Africa.Countries.Add(Country_Egypt);

			Country Country_SouthAfrica = new Country();
			Country_SouthAfrica.CountryName = "South Africa";
			Region_Africa.Countries.Add(Country_SouthAfrica);

			Country Country_Tunisia = new Country();
			Country_Tunisia.CountryName = "Tunisia";
			Region_Africa.Countries.Add(Country_Tunisia);

			// Asia's list starts here after Africa's four countries, so Bahrain is country index 0
			// within region index 1.
			Country Country_Bahrain = new Country();
			Country_Bahrain.CountryName = "Bahrain";
			Region_Asia.Countries.Add(Country_Bahrain);

			Country Country_Bangladesh = new Country();
			Country_Bangladesh.CountryName = "Bangladesh";
			Region_Asia.Countries.Add(Country_Bangladesh);

			Country Country_China = new Country();
			Country_China.CountryName = "China";
			Region_Asia.Countries.Add(Country_China);

			Country Country_India = new Country();
			Country_India.CountryName = "India";
			Region_Asia.Countries.Add(Country_India);

			Country Country_Japan = new Country();
			Country_Japan.CountryName = "Japan";
			Region_Asia.Countries.Add(Country_Japan);

			Country Country_Korea = new Country();
			Country_Korea.CountryName = "Korea";
			Region_Asia.Countries.Add(Country_Korea);

			Country Country_Kuwait = new Country();
			Country_Kuwait.CountryName = "Kuwait";
			Region_Asia.Countries.Add(Country_Kuwait);

			Country Country_Malaysia = new Country();
			Country_Malaysia.CountryName = "Malaysia";
			Region_Asia.Countries.Add(Country_Malaysia);

			Country Country_Russia = new Country();
			Country_Russia.CountryName = "Russia";
			Region_Asia.Countries.Add(Country_Russia);

			Country Country_SaudiArabia = new Country();
			Country_SaudiArabia.CountryName = "Saudi Arabia";
			Region_Asia.Countries.Add(Country_SaudiArabia);

			Country Country_Singapore = new Country();
			Country_Singapore.CountryName = "Singapore";
			Region_Asia.Countries.Add(Country_Singapore);

			Country Country_SriLanka = new Country();
			Country_SriLanka.CountryName = "Sri Lanka";
			Region_Asia.Countries.Add(Country_SriLanka);

			Country Country_Taiwan = new Country();
			Country_Taiwan.CountryName = "Taiwan";
			Region_Asia.Countries.Add(Country_Taiwan);

			Country Country_Thailand = new Country();
			Country_Thailand.CountryName = "Thailand";
			Region_Asia.Countries.Add(Country_Thailand);

			Country Country_UAE = new Country();
			Country_UAE.CountryName = "UAE";
			Region_Asia.Countries.Add(Country_UAE);

			// The Australia region holds two countries, Australia then New Zealand, at country
			// indices 0 and 1.
			Country Country_Australia = new Country();
			Country_Australia.CountryName = "Australia";
			Region_Australia.Countries.Add(Country_Australia);

			Country Country_NewZealand = new Country();
			Country_NewZealand.CountryName = "New Zealand";
			Region_Australia.Countries.Add(Country_NewZealand);

			Country Country_Panama = new Country();
			Country_Panama.CountryName = "Panama";
			Region_Central.Countries.Add(Country_Panama);

			Country Country_PuertoRico = new Country();
			Country_PuertoRico.CountryName = "Puerto Rico";
			Region_Central.Countries.Add(Country_PuertoRico);

			// Europe's list runs from here to United Kingdom. With Austria at index 0, Latvia
			// lands at index 12, which is the country index TuneStationByName receives when Latvia
			// is chosen.
			Country Country_Austria = new Country();
			Country_Austria.CountryName = "Austria";
			Region_Europe.Countries.Add(Country_Austria);

			Country Country_Belgium = new Country();
			Country_Belgium.CountryName = "Belgium";
			Region_Europe.Countries.Add(Country_Belgium);

			Country Country_Bulgaria = new Country();
			Country_Bulgaria.CountryName = "Bulgaria";
			Region_Europe.Countries.Add(Country_Bulgaria);

			Country Country_Denmark = new Country();
			Country_Denmark.CountryName = "Denmark";
			Region_Europe.Countries.Add(Country_Denmark);

			Country Country_Estonia = new Country();
			Country_Estonia.CountryName = "Estonia";
			Region_Europe.Countries.Add(Country_Estonia);

			Country Country_Finland = new Country();
			Country_Finland.CountryName = "Finland";
			Region_Europe.Countries.Add(Country_Finland);

			Country Country_France = new Country();
			Country_France.CountryName = "France";
			Region_Europe.Countries.Add(Country_France);

			Country Country_Germany = new Country();
			Country_Germany.CountryName = "Germany";
			Region_Europe.Countries.Add(Country_Germany);

			Country Country_Holland = new Country();
			Country_Holland.CountryName = "Holland";
			Region_Europe.Countries.Add(Country_Holland);

			Country Country_Iceland = new Country();
			Country_Iceland.CountryName = "Iceland";
			Region_Europe.Countries.Add(Country_Iceland);

			Country Country_Ireland = new Country();
			Country_Ireland.CountryName = "Ireland";
			Region_Europe.Countries.Add(Country_Ireland);

			Country Country_Italy = new Country();
			Country_Italy.CountryName = "Italy";
			Region_Europe.Countries.Add(Country_Italy);

			Country Country_Latvia = new Country();
			Country_Latvia.CountryName = "Latvia";
			Region_Europe.Countries.Add(Country_Latvia);

			Country Country_Lithuania = new Country();
			Country_Lithuania.CountryName = "Lithuania";
			Region_Europe.Countries.Add(Country_Lithuania);

			Country Country_Norway = new Country();
			Country_Norway.CountryName = "Norway";
			Region_Europe.Countries.Add(Country_Norway);

			Country Country_Poland = new Country();
			Country_Poland.CountryName = "Poland";
			Region_Europe.Countries.Add(Country_Poland);

			Country Country_Portugal = new Country();
			Country_Portugal.CountryName = "Portugal";
			Region_Europe.Countries.Add(Country_Portugal);

			Country Country_Romania = new Country();
			Country_Romania.CountryName = "Romania";
			Region_Europe.Countries.Add(Country_Romania);

			Country Country_Spain = new Country();
			Country_Spain.CountryName = "Spain";
			Region_Europe.Countries.Add(Country_Spain);

			Country Country_Sweden = new Country();
			Country_Sweden.CountryName = "Sweden";
			Region_Europe.Countries.Add(Country_Sweden);

			Country Country_Turkey = new Country();
			Country_Turkey.CountryName = "Turkey";
			Region_Europe.Countries.Add(Country_Turkey);

			Country Country_Ukraine = new Country();
			Country_Ukraine.CountryName = "Ukraine";
			Region_Europe.Countries.Add(Country_Ukraine);

			Country Country_UK = new Country();
			Country_UK.CountryName = "United Kingdom";
			Region_Europe.Countries.Add(Country_UK);

			// North America, region index 5: Bermuda is country 0, Canada 1, USA 2.
			Country Country_Bermuda = new Country();
			Country_Bermuda.CountryName = "Bermuda";
			Region_North.Countries.Add(Country_Bermuda);

			Country Country_Canada = new Country();
			Country_Canada.CountryName = "Canada";
			Region_North.Countries.Add(Country_Canada);

			Country Country_USA = new Country();
			Country_USA.CountryName = "USA";
			Region_North.Countries.Add(Country_USA);

			// South America is the last region, index 6, holding Argentina, Brazil and French
			// Guiana. Every country in this pass receives at least one station below, so choosing
			// any country enables the station combo box.
			Country Country_Argentina = new Country();
			Country_Argentina.CountryName = "Argentina";
			Region_South.Countries.Add(Country_Argentina);

			Country Country_Brazil = new Country();
			Country_Brazil.CountryName = "Brazil";
			Region_South.Countries.Add(Country_Brazil);

			Country Country_FrenchGuiana = new Country();
			Country_FrenchGuiana.CountryName = "French Guiana";
			Region_South.Countries.Add(Country_FrenchGuiana);
			#endregion

			#region Stations
			Station Each_Station = new Station();

			// Every station block starts with new Station(). The collection stores the reference,
			// so setting fields on the previous object instead would change the entry already
			// added and add that same object a second time.
			Each_Station = new Station();
			Each_Station.Name = "Ras Caxine";
			// Integer literals and f-suffixed literals become the same float here, so 287 and 287f
			// are equal. Only values with a fraction, such as 317.50f, need the suffix, because a
			// double literal does not convert implicitly to float.
			Each_Station.Frequency = 287;
			// BitRate 0 with a frequency above 283 sends the frequency with M and leaves the rate
			// empty with A, here "$GPMSK,287.0,M,,A,0".
			Each_Station.BitRate = 0;
			// Station blocks for different countries may be interleaved in any order. Only the
			// order of Add calls for the same country matters, and Algeria's only entry lands at
			// index 0.
			Country_Algeria.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bolivar";
			// First fractional frequency in the table. It is formatted as "317.5", and with
			// BitRate 200 the by-name command is "$GPMSK,317.5,M,200,M,0".
			Each_Station.Frequency = 317.50f;
			Each_Station.BitRate = 200;
			Country_Argentina.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "SanCarlos Centro";
			Each_Station.Frequency = 297.50f;
			Each_Station.BitRate = 200;
			Country_Argentina.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Albany";
			Each_Station.Frequency = 315;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Brisbane";
			Each_Station.Frequency = 294;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Flattery";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Schanck";
			Each_Station.Frequency = 314;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Corny Point";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Darwin";
			// Duplicate frequencies, such as 294 for both Brisbane and Darwin, are allowed.
			// Entries are told apart only by their position in the list, never by value.
			Each_Station.Frequency = 294;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Exmouth";
			Each_Station.Frequency = 297;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gladstone";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Horn Island";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ingham";
			Each_Station.Frequency = 306;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Karratha";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mackay";
			Each_Station.Frequency = 315;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mallacoota";
			Each_Station.Frequency = 318;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Perth";
			Each_Station.Frequency = 306;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sydney";
			Each_Station.Frequency = 308;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Weipa";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 200;
			Country_Australia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vienna";
			Each_Station.Frequency = 306.50f;
			Each_Station.BitRate = 100;
			Country_Austria.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Al Bander";
			Each_Station.Frequency = 298;
			Each_Station.BitRate = 200;
			Country_Bahrain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dohazari";
			// Frequency 0 with BitRate 200: 0 is below 283, so the frequency field is left empty
			// while the rate is kept, giving "$GPMSK,,A,200,M,0". The next two Bangladesh entries
			// send the same command.
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 200;
			Country_Bangladesh.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Monirampur";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 200;
			Country_Bangladesh.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rupchandrapur";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 200;
			Country_Bangladesh.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hasselt";
			Each_Station.Frequency = 287;
			Each_Station.BitRate = 200;
			Country_Belgium.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Oostdyck";
			Each_Station.Frequency = 311.50f;
			Each_Station.BitRate = 200;
			Country_Belgium.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Oostende";
			Each_Station.Frequency = 312f;
			Each_Station.BitRate = 200;
			Country_Belgium.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. David's Head";
			Each_Station.Frequency = 323f;
			Each_Station.BitRate = 100;
			Country_Bermuda.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Abrolhos";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Aracaju";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Calcanhar";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Canivete";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ilha Rasa";
			Each_Station.Frequency = 315;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Moela";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rio Grande";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Santa Marta";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sao Marcos";
			Each_Station.Frequency = 300;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sao Tome";
			Each_Station.Frequency = 300;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sergipe";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 100;
			Country_Brazil.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cavarna";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 100;
			Country_Bulgaria.Stations.Add(Each_Station);

			Each_Station = new Station();
			// Canadian names are padded with spaces to 16 characters so the two-letter code sits
			// at the end, as in "Alert Bay     BC". "Hartleen PointNS" is a case where no space is
			// left. The padding affects only the combo box text.
			Each_Station.Name = "Alert Bay     BC";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			// Alert Bay is Canada's first entry. Region 5, country 1, station 0 resolves here and
			// sends "$GPMSK,309.0,M,200,M,0".
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Amphitrite Pt BC";
			Each_Station.Frequency = 315;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Norman Nfld";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Race   Nfld";
			Each_Station.Frequency = 315;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Ray    Nfld";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cardinal      ON";
			Each_Station.Frequency = 306;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Fox Island    NS";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hartleen PointNS";
			Each_Station.Frequency = 298;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Labrador    Nfld";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Lauzon        QC";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Moisie        QC";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Partridge Is  NB";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pt Escuminac  NB";
			Each_Station.Frequency = 319;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Richmond      BC";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rigolet     Nfld";
			Each_Station.Frequency = 299f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Riviere duLoupQC";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sandspit      BC";
			Each_Station.Frequency = 300;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St Jean       QC";
			Each_Station.Frequency = 296f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "TroisRivieres QC";
			Each_Station.Frequency = 321;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Western Head  NS";
			Each_Station.Frequency = 312;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Wiarton       ON";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 200;
			Country_Canada.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Baohujiao";
			// Two China entries share 310.5 with rate 200. Both send "$GPMSK,310.5,M,200,M,0", and
			// which one is selected makes no difference to the command.
			Each_Station.Frequency = 310.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Beitang";
			Each_Station.Frequency = 310.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Chengshanjiao";
			Each_Station.Frequency = 317f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dajishan";
			Each_Station.Frequency = 307.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dasanshan";
			Each_Station.Frequency = 301.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dinghai";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Fangcheng";
			Each_Station.Frequency = 287;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Haozhigang";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kau Yi Chau (HK)";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Laotieshan";
			Each_Station.Frequency = 307.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Luyu";
			Each_Station.Frequency = 317;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "NaoZhoudao";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Qinhuangdao";
			Each_Station.Frequency = 287.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sanya";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sanzao";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Shitang";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tiandashan";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Wangjiamai";
			Each_Station.Frequency = 313.50f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Yangpu";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Yanweigang";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Zhenhaijiao";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_China.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Blavands Huk";
			Each_Station.Frequency = 290f;
			// Rate 100 entries put "100" in the third field, for example "$GPMSK,290.0,M,100,M,0"
			// for this Denmark entry.
			Each_Station.BitRate = 100;
			Country_Denmark.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hammer Odde";
			Each_Station.Frequency = 289.50f;
			Each_Station.BitRate = 100;
			Country_Denmark.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Skagen";
			Each_Station.Frequency = 296f;
			Each_Station.BitRate = 100;
			Country_Denmark.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Thorshavn";
			Each_Station.Frequency = 287.50f;
			Each_Station.BitRate = 100;
			Country_Denmark.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Alexandria";
			Each_Station.Frequency = 284;
			Each_Station.BitRate = 200;
			Country_Egypt.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mersa Matruh";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 200;
			Country_Egypt.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Port Said";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 200;
			Country_Egypt.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Quseir";
			Each_Station.Frequency = 314.50f;
			Each_Station.BitRate = 200;
			Country_Egypt.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ras Gharib";
			Each_Station.Frequency = 298;
			Each_Station.BitRate = 200;
			Country_Egypt.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ras Umm Sid";
			Each_Station.Frequency = 293.50f;
			Each_Station.BitRate = 200;
			Country_Egypt.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Narva";
			Each_Station.Frequency = 295.50f;
			Each_Station.BitRate = 100;
			Country_Estonia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ristna";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_Estonia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Klamila";
			Each_Station.Frequency = 287;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kokkola";
			Each_Station.Frequency = 290.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kuopio";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mantyluoto";
			Each_Station.Frequency = 287.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Marjaniemi";
			Each_Station.Frequency = 314.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Outokumpu";
			Each_Station.Frequency = 304.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Porkkala";
			Each_Station.Frequency = 293.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Porvoo";
			Each_Station.Frequency = 292.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Puumala";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Savonlinna";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Turku";
			Each_Station.Frequency = 301.50f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vaasa";
			Each_Station.Frequency = 294f;
			Each_Station.BitRate = 100;
			Country_Finland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cap Bear";
			Each_Station.Frequency = 304.50f;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Heauville";
			// Both values are 0: the frequency is below 283 and the rate is zero. Tuning this
			// entry sends "$GPMSK,,A,,A,0", the automatic-button command plus the fifth field.
			// Every entry below with both values 0 behaves the same way.
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ile de Groix";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "La Hague";
			Each_Station.Frequency = 299f;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Le Cap-Ferret";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Les Baleines";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pont de Buis";
			Each_Station.Frequency = 308.50f;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Porquerolles";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sables d'Olonne";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Saint Mathieu";
			Each_Station.Frequency = 310.50f;
			Each_Station.BitRate = 100;
			Country_France.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cayenne";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_FrenchGuiana.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bad Abbach";
			Each_Station.Frequency = 314.50f;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Helgoland";
			Each_Station.Frequency = 298.50f;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Iffezheim";
			Each_Station.Frequency = 293.50f;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Koblenz";
			Each_Station.Frequency = 302.50f;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mauken";
			Each_Station.Frequency = 313.50f;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mohrdorf";
			Each_Station.Frequency = 308;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Zeven";
			Each_Station.Frequency = 303.50f;
			Each_Station.BitRate = 100;
			Country_Germany.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gilze Rijen";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 200;
			Country_Holland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hoek van Holland";
			Each_Station.Frequency = 312.50f;
			Each_Station.BitRate = 200;
			Country_Holland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ijmuiden Phare";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 200;
			Country_Holland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vlieland Phare";
			Each_Station.Frequency = 294f;
			Each_Station.BitRate = 200;
			Country_Holland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bjargtangar";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 100;
			Country_Iceland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Djupivogur";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 100;
			Country_Iceland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Raufarhofn";
			Each_Station.Frequency = 289.50f;
			Each_Station.BitRate = 100;
			Country_Iceland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Reykjanes";
			Each_Station.Frequency = 293.50f;
			Each_Station.BitRate = 100;
			Country_Iceland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Skagata";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_Iceland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Skarosfjara";
			Each_Station.Frequency = 287f;
			Each_Station.BitRate = 100;
			Country_Iceland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Aguada";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Antiverdi";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Azhicode";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dolphin's Nose";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gopnath";
			Each_Station.Frequency = 299f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Indira Point";
			Each_Station.Frequency = 303f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Keating Point";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Krishnapatnam";
			Each_Station.Frequency = 297f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Minicoy Island";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Okha (Humani Pt)";
			Each_Station.Frequency = 296f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pandivan Thivu";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Paradip";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Periyar River Lt";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pondicherry";
			Each_Station.Frequency = 315;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Porbandar";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pulicat";
			Each_Station.Frequency = 319;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ratnagiri";
			Each_Station.Frequency = 308;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sagar Island";
			Each_Station.Frequency = 318;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Suratkal Point";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Utan Point";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 100;
			Country_India.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Loop Head";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 100;
			Country_Ireland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mizen Head";
			Each_Station.Frequency = 284f;
			Each_Station.BitRate = 100;
			Country_Ireland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tory Island";
			Each_Station.Frequency = 288.50f;
			Each_Station.BitRate = 100;
			Country_Ireland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Wicklow Head";
			Each_Station.Frequency = 306.50f;
			Each_Station.BitRate = 100;
			Country_Ireland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C Ferro";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Messina";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Paola";
			// Paola and three more Italy entries after it have both values 0 and all send
			// "$GPMSK,,A,,A,0". In the combo box they still appear as separate names.
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Passero";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pescara";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Piombino";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Punta della Maes";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Senigallia";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Maria Leuca";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Vito lo Capo";
			Each_Station.Frequency = 306.50f;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Trieste";
			Each_Station.Frequency = 284.50f;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vieste";
			Each_Station.Frequency = 292.50f;
			Each_Station.BitRate = 100;
			Country_Italy.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Abashiri";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Daio Saki";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "E Saki";
			Each_Station.Frequency = 320.50f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gesahi";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hachijyosima";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hamada Ko";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hekurasima";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Inubo Saki";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ken Saki";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kinkasan To";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kushiro Saki";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Matsumae";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Miyakosima";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Muroto Saki";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Nagoya";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Nakano Shima";
			Each_Station.Frequency = 320.50f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ohama";
			Each_Station.Frequency = 321;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ose Saki";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sakata";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Seto";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Shakotan";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Shiriya Saki";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Soya Misaki";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tanga";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Toi Misaki";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Urayasu";
			Each_Station.Frequency = 321;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Wakamiya";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Japan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Changgigot";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Chojin Dan Lt";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Chuck To";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Chumunjin Dan";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Eochong Do";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Geomun Do";
			Each_Station.Frequency = 287f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mara Do";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Palmido";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sochong Do Lt";
			Each_Station.Frequency = 323f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sohuksando Lt";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ullung Do";
			Each_Station.Frequency = 319f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Yong Do";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_Korea.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mina Al Ahmadi";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_Kuwait.Stations.Add(Each_Station);

			// Latvia's only entry is region 4, country 12, station 0. BitRate 0 with Frequency
			// 308.5 gives "$GPMSK,308.5,M,,A,0".
			Each_Station = new Station();
			Each_Station.Name = "Ventspils";
			Each_Station.Frequency = 308.50f;
			Each_Station.BitRate = 0;
			Country_Latvia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Klaipeda";
			Each_Station.Frequency = 304.50f;
			Each_Station.BitRate = 200;
			Country_Lithuania.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Nidden";
			Each_Station.Frequency = 315.50f;
			Each_Station.BitRate = 0;
			Country_Lithuania.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bintulu";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 200;
			Country_Malaysia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kuantan";
			Each_Station.Frequency = 297f;
			Each_Station.BitRate = 200;
			Country_Malaysia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kuching";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 200;
			Country_Malaysia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Lumut";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 200;
			Country_Malaysia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Whangaporoa Penn";
			Each_Station.Frequency = 294f;
			Each_Station.BitRate = 200;
			Country_NewZealand.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Andenes";
			Each_Station.Frequency = 311;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bellsund";
			Each_Station.Frequency = 302.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bjornaya";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ekofisk";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Faerder";
			Each_Station.Frequency = 310.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Fruholmen";
			Each_Station.Frequency = 309.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Halten";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Jan Mayen";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Lista";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sklinna";
			Each_Station.Frequency = 303.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Skomvaer";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Skrova";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Slettnes";
			Each_Station.Frequency = 288.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Svinoy";
			Each_Station.Frequency = 302.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Torsvag";
			Each_Station.Frequency = 284f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Torungen";
			Each_Station.Frequency = 299f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Utsira";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Utvaer";
			Each_Station.Frequency = 314;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vardo";
			Each_Station.Frequency = 305.50f;
			Each_Station.BitRate = 100;
			Country_Norway.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gatun";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 200;
			Country_Panama.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Miraflores";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 200;
			Country_Panama.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dziwnow";
			// 283.5 is the smallest nonzero frequency in the table. It passes the below-283 test
			// and goes out as "283.5", so every value that fails that test is one of the 0
			// entries.
			Each_Station.Frequency = 283.50f;
			Each_Station.BitRate = 100;
			Country_Poland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Jaroslawiec";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_Poland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rozewie";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_Poland.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Carvoeiro";
			Each_Station.Frequency = 311.50f;
			Each_Station.BitRate = 200;
			Country_Portugal.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Horta";
			Each_Station.Frequency = 308;
			Each_Station.BitRate = 200;
			Country_Portugal.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Leca";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 0;
			Country_Portugal.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Porto Santo";
			Each_Station.Frequency = 287.50f;
			Each_Station.BitRate = 200;
			Country_Portugal.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Miguel";
			Each_Station.Frequency = 312.50f;
			Each_Station.BitRate = 0;
			Country_Portugal.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Vicente";
			Each_Station.Frequency = 305.50f;
			Each_Station.BitRate = 200;
			Country_Portugal.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Isabella";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_PuertoRico.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bechet";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 200;
			Country_Romania.Stations.Add(Each_Station);

			// A station may carry the same text as a region, "Africa" here. Names are never looked
			// up, so nothing links this entry to the Africa region.
			Each_Station = new Station();
			Each_Station.Name = "Africa";
			Each_Station.Frequency = 295.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Alevina";
			Each_Station.Frequency = 285.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Andrea";
			Each_Station.Frequency = 291.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Astrahansky";
			Each_Station.Frequency = 291.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Baltiysk";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Begichev";
			Each_Station.Frequency = 300.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Camenka";
			Each_Station.Frequency = 318.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Caraginsky";
			Each_Station.Frequency = 301.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Corsakovsky";
			Each_Station.Frequency = 284.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cotelny";
			Each_Station.Frequency = 310.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Crutogorova";
			Each_Station.Frequency = 300.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dedgneva";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dgedginsky";
			Each_Station.Frequency = 298.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Elizarova";
			Each_Station.Frequency = 318.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Enisey";
			Each_Station.Frequency = 315.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gamov";
			Each_Station.Frequency = 310.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gorkovsky";
			Each_Station.Frequency = 288.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Indygirsky";
			Each_Station.Frequency = 324.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kaninsky";
			Each_Station.Frequency = 284.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kodoshskiy(1)";
			Each_Station.Frequency = 289.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kodoshskiy(2)";
			Each_Station.Frequency = 308.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Novorossiykay(1)";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Novorossiykay(2)";
			Each_Station.Frequency = 315f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Oleniy";
			Each_Station.Frequency = 294.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Petropavlovsky";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Russian Cat";
			Each_Station.Frequency = 315.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Shepelevkiy(1)";
			Each_Station.Frequency = 298.50f;
			Each_Station.BitRate = 200;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Shepelevkiy(2)";
			Each_Station.Frequency = 311f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sterlegov";
			Each_Station.Frequency = 318.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Stolbovoy";
			Each_Station.Frequency = 306.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Taganrogsky";
			Each_Station.Frequency = 310f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Temiryukskiy(1)";
			Each_Station.Frequency = 285f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Temiryukskiy(2)";
			Each_Station.Frequency = 303.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tonky";
			Each_Station.Frequency = 303.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tysp. Navoloksky";
			Each_Station.Frequency = 315f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Van-der-Linda";
			Each_Station.Frequency = 289.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vasilieva";
			Each_Station.Frequency = 294.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vize";
			Each_Station.Frequency = 294.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vrangelia";
			Each_Station.Frequency = 309.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Yarangai";
			Each_Station.Frequency = 291.50f;
			Each_Station.BitRate = 100;
			Country_Russia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gizan";
			Each_Station.Frequency = 324;
			Each_Station.BitRate = 200;
			Country_SaudiArabia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Jeddah";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_SaudiArabia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Singapore";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 100;
			Country_Singapore.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Agulhas";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_SouthAfrica.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Columbine";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_SouthAfrica.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Point";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_SouthAfrica.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cape Recife";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 100;
			Country_SouthAfrica.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cooper";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_SouthAfrica.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. de Gata";
			Each_Station.Frequency = 298.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. de la Nao";
			Each_Station.Frequency = 297.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. de Palos";
			Each_Station.Frequency = 302f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. de Penas";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Finisterre";
			Each_Station.Frequency = 296f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Machichaco";
			Each_Station.Frequency = 285f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Mayor";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Salou";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. San Sebastian";
			Each_Station.Frequency = 313.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cala Figuera";
			Each_Station.Frequency = 294.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Castellon";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Estaca de Bares";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "La Entallada";
			Each_Station.Frequency = 284f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mahon";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Malaga";
			Each_Station.Frequency = 299.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "P. Rosca";
			Each_Station.Frequency = 285f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pt. Llobregat";
			Each_Station.Frequency = 288.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Punta Sabinal";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Punta Silla";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rota";
			Each_Station.Frequency = 303.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tarifa";
			Each_Station.Frequency = 302.50f;
			Each_Station.BitRate = 100;
			Country_Spain.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Barberyn";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 200;
			Country_SriLanka.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Colombo";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 200;
			Country_SriLanka.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Dondra";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 200;
			Country_SriLanka.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bjuroklubb";
			Each_Station.Frequency = 311.50f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Goteborg";
			Each_Station.Frequency = 296.50f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hjortensudde";
			Each_Station.Frequency = 302f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hoburg";
			Each_Station.Frequency = 297.50f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Holmsjo";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Jarnas";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kapellskar";
			Each_Station.Frequency = 307.50f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kullen";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Njurunda";
			Each_Station.Frequency = 288.50f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Nynashamn";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Skutskar";
			Each_Station.Frequency = 299.50f;
			Each_Station.BitRate = 100;
			Country_Sweden.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kaoshung";
			Each_Station.Frequency = 322;
			Each_Station.BitRate = 200;
			Country_Taiwan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Keelung";
			Each_Station.Frequency = 306;
			Each_Station.BitRate = 200;
			Country_Taiwan.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bangkok";
			Each_Station.Frequency = 297f;
			Each_Station.BitRate = 200;
			Country_Thailand.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Navy";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 200;
			Country_Thailand.Stations.Add(Each_Station);

			// Tunisia's entry and the Turkey entries that follow carry BitRate 0. Each sends its
			// frequency with M and an empty rate with A, or the all-A form where Frequency is also
			// 0.
			Each_Station = new Station();
			Each_Station.Name = "Cap Bon";
			Each_Station.Frequency = 296.50f;
			Each_Station.BitRate = 0;
			Country_Tunisia.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kefken";
			Each_Station.Frequency = 287f;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kerempe";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kumkale";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mehmetcik";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mersin";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mugla";
			Each_Station.Frequency = 283.50f;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rumeli";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Turkeli Lt";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_Turkey.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Abu Dhabi";
			Each_Station.Frequency = 314;
			Each_Station.BitRate = 200;
			Country_UAE.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ras Al Khaimah";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 200;
			Country_UAE.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Aytodorskiy";
			Each_Station.Frequency = 284.50f;
			Each_Station.BitRate = 200;
			Country_Ukraine.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Khersonesskiy";
			Each_Station.Frequency = 283.50f;
			Each_Station.BitRate = 200;
			Country_Ukraine.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Odesskiy";
			Each_Station.Frequency = 297f;
			Each_Station.BitRate = 200;
			Country_Ukraine.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Ostrov Zmeiny";
			Each_Station.Frequency = 294.50f;
			Each_Station.BitRate = 200;
			Country_Ukraine.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tarkhankutsk";
			Each_Station.Frequency = 295.50f;
			Each_Station.BitRate = 200;
			Country_Ukraine.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Yenikalskiy";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 200;
			Country_Ukraine.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Butt of Lewis";
			Each_Station.Frequency = 295.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Duncansby Hd.";
			Each_Station.Frequency = 286.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Earls Hill";
			Each_Station.Frequency = 285.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Flamborough Hd.";
			Each_Station.Frequency = 290.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Girdle Ness";
			Each_Station.Frequency = 297f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Lizard";
			Each_Station.Frequency = 306;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Nash Point";
			Each_Station.Frequency = 309.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "North Foreland";
			Each_Station.Frequency = 299.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Point Lynas";
			Each_Station.Frequency = 297.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Catherine's";
			Each_Station.Frequency = 307.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sumburgh Hd.";
			Each_Station.Frequency = 291.50f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			// The name contains a non-ASCII letter. It reaches only the combo box and never the
			// serial stream, since names are not part of any command.
			Each_Station.Name = "Tórshavn FRO";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Wormleighton";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 100;
			Country_UK.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Acushnet      MA";
			Each_Station.Frequency = 306;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Albuquerque   NM";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Alexandria    VA";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Angleton      TX";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Annapolis     MD";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Annette Is.   AK";
			Each_Station.Frequency = 323;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Appleton      WA";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Aransas Pass  TX";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Austin        NV";
			Each_Station.Frequency = 312;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bakersfield   CA";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Billings      MT";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Biorka Island AK";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Bobo          MS";
			Each_Station.Frequency = 297f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Brunswick     ME";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Canaveral  FL";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Hinchin    AK";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C. Mendocino  CA";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "C2CEN, PortsmoVA";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cheboygan     MI";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Chico         CA";
			Each_Station.Frequency = 318;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Clark         SD";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Cold Bay      AK";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Danbridge     TN";
			Each_Station.Frequency = 305;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Detroit       MI";
			Each_Station.Frequency = 319;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Driver        VA";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "English Turn  LA";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Flagstaff     AZ";
			Each_Station.Frequency = 319;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Fort Stevens  OR";
			Each_Station.Frequency = 287f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Greensboro    NC";
			Each_Station.Frequency = 303;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Gustavus      AK";
			Each_Station.Frequency = 288f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hackleburg    AL";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hagerstown    MD";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hartsville    TN";
			Each_Station.Frequency = 317;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hawk Run      PA";
			Each_Station.Frequency = 291f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Hudson Falls  NY";
			Each_Station.Frequency = 324;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			// Same values as the Puerto Rico entry spelled Isabella. Each is its own Station
			// object in a different country's list.
			Each_Station = new Station();
			Each_Station.Name = "Isabela       PR";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kansas City   MO";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kenai         AK";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kensington    SC";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Key West      FL";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Klamath Falls OR";
			Each_Station.Frequency = 294f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kodiak        AK";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Kokole Pt.    HI";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Level Island  AK";
			Each_Station.Frequency = 295f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Lincoln       CA";
			Each_Station.Frequency = 314;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Lompoc        CA";
			Each_Station.Frequency = 321;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Louisville    KY";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Macon         GA";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Medora        ND";
			// 325 is the highest frequency in the table. Like every value at or above 283, it is
			// sent as given: "$GPMSK,325.0,M,100,M,0".
			Each_Station.Frequency = 325;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mequan        WI";
			Each_Station.Frequency = 304;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Miami         FL";
			Each_Station.Frequency = 322;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Miller's FerryAL";
			Each_Station.Frequency = 320;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Milwaukee     WI";
			Each_Station.Frequency = 0;
			Each_Station.BitRate = 0;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Mobile Point  AL";
			Each_Station.Frequency = 300f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Moriches      NY";
			Each_Station.Frequency = 293f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Myton         UT";
			Each_Station.Frequency = 303;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "New Bern      NC";
			Each_Station.Frequency = 294f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Omaha         NE";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pahoa         HI";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Penobscot     ME";
			Each_Station.Frequency = 290f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pickford      MI";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pigeon Point  CA";
			Each_Station.Frequency = 287f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pine River    MN";
			Each_Station.Frequency = 292f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Point Loma    CA";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Polson        MT";
			Each_Station.Frequency = 287f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Portsmouth    NH";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Potato Point  AK";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Pueblo        CO";
			Each_Station.Frequency = 307;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Reedy Point   DE";
			Each_Station.Frequency = 309;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Robinson Pt.  WA";
			Each_Station.Frequency = 323;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Rock Island   IL";
			Each_Station.Frequency = 311;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Saginaw Bay   MI";
			Each_Station.Frequency = 301;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sallisaw      OK";
			Each_Station.Frequency = 299f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sandy Hook    NJ";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Savannah      GA";
			Each_Station.Frequency = 319;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Seneca        OR";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Spokane       WA";
			Each_Station.Frequency = 316;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Louis     MO";
			Each_Station.Frequency = 322;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "St. Paul      MN";
			Each_Station.Frequency = 317;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Sturgeon Bay  WI";
			Each_Station.Frequency = 314;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Summerfield   TX";
			Each_Station.Frequency = 318;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Tampa         FL";
			Each_Station.Frequency = 312;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Topeka        KS";
			Each_Station.Frequency = 289f;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "U. Keweenaw   MI";
			Each_Station.Frequency = 298f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Upolu Point   HI";
			Each_Station.Frequency = 286f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Vicksburg     MS";
			Each_Station.Frequency = 313;
			Each_Station.BitRate = 200;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Whidbey Is.   WA";
			Each_Station.Frequency = 302;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Whitney       NE";
			Each_Station.Frequency = 310;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Wisconsin Pt. WI";
			Each_Station.Frequency = 296f;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);

			Each_Station = new Station();
			Each_Station.Name = "Youngstown    NY";
			// Youngstown is the last USA entry, so the whole table is in place before the timer is
			// started below.
			Each_Station.Frequency = 322;
			Each_Station.BitRate = 100;
			Country_USA.Stations.Add(Each_Station);
			#endregion

			// Interval in milliseconds, so Tick is raised every two seconds once enabled.
			timer1.Interval = 2000;
			// Enabled before the Tick handler is attached. A Windows Forms timer raises Tick
			// through the UI message loop, which cannot run until this handler returns, so no tick
			// can be missed in between.
			timer1.Enabled = true;
			// Set together with timer1.Enabled so the flag and the timer agree from the first tick
			// on.
			TimerEnabled = true;
			// Subscribed here and removed in view_ControlDisposed with an equal delegate. Each
			// further ControlLoaded would add another subscription.
			timer1.Tick += new EventHandler(this.timer1_Tick);
		}
		/// <summary>
		/// Stops and releases the timer in a fixed order. This works even if ControlLoaded never
		/// ran, because disabling an unstarted timer and removing a handler that was never added
		/// both do nothing.
		/// </summary>
		private void view_ControlDisposed(object sender, EventArgs e)
		{
			// Cleared first, so a Tick message already queued before the timer stops finds the
			// flag false and skips the guarded block.
			TimerEnabled = false;
			timer1.Enabled = false;
			// A new delegate for the same method and target compares equal to the one added in
			// view_ControlLoaded, so this removes that subscription.
			timer1.Tick -= new EventHandler(this.timer1_Tick);
			// Released last. Nothing in the presenter restarts the timer afterwards, and it must
			// not be touched again.
			timer1.Dispose();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			if (TimerEnabled)
			{
			}
		}

		/// <summary>
		/// Looks up the selected station through the three combo box indices and sends one
		/// five-field command: frequency, its letter, bit rate, its letter, and a final 0. A
		/// frequency below 283 becomes an empty field with A, and so does a zero rate; any other
		/// value goes out followed by M. Example: Canada's first entry (309, 200) gives
		/// "$GPMSK,309.0,M,200,M,0", and France's Heauville (0, 0) gives "$GPMSK,,A,,A,0".
		/// </summary>
		void TuneStationByName()
		{
			// Indexes straight into Regions without range checks. It relies on the combo boxes
			// holding items in collection order and on all three indices being 0 or more, which
			// the button enabling rules provide. An index of -1 would throw
			// ArgumentOutOfRangeException from the Collection<T> indexer.
			int rate = Regions[view.comboBoxRegion_SelectedIndex].Countries[view.comboBoxCountry_SelectedIndex].Stations[view.comboBoxStation_SelectedIndex].BitRate;
			// The same three-step lookup runs again for the frequency. Both reads happen on the UI
			// thread within one handler, so the selections cannot change between them.
			float freq = Regions[view.comboBoxRegion_SelectedIndex].Countries[view.comboBoxCountry_SelectedIndex].Stations[view.comboBoxStation_SelectedIndex].Frequency;

			// Four cases come from two tests, zero rate or not and frequency below 283 or not.
			// Each case writes one complete command and nothing else.
			if (rate == 0)
			{
				// 283 is the threshold below which the frequency field is left empty with A. In
				// this table only the entries with Frequency 0 fall below it.
				if (freq < 283)
				{
					// Neither value is sent: Frequency is below 283 and BitRate is 0, so both
					// value fields are empty and both letters are A.
					OnWriteLine("$GPMSK,,A,,A,0");
				}
				else
				{
					// One decimal place with a dot. 308.5 gives "$GPMSK,308.5,M,,A,0" and 287
					// gives "$GPMSK,287.0,M,,A,0".
					OnWriteLine("$GPMSK," + freq.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ",M,,A,0");
				}
			}
			else
			{
				// Nonzero rate: in this branch the rate always goes out followed by M, and only
				// the frequency test decides the first two fields.
				if (freq < 283)
				{
					// Rate without frequency. Dohazari (0, 200) gives "$GPMSK,,A,200,M,0"; the int
					// prints as plain digits.
					OnWriteLine("$GPMSK,,A," + rate.ToString() + ",M,0");
				}
				else
				{
					// Both values are sent. Bolivar (317.5, 200) gives "$GPMSK,317.5,M,200,M,0".
					OnWriteLine("$GPMSK," + freq.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ",M," + rate.ToString() + ",M,0");
				}
			}
		}

		/// <summary>
		/// Resets everything below the region level before refilling countries. The tune-by-name
		/// button is disabled, the country list and text are cleared, and the station list is
		/// cleared and disabled. This way a stale country or station index is never combined with
		/// the new region.
		/// </summary>
		private void view_comboBoxRegionSelectedIndexChanged(object sender, EventArgs e)
		{
			// Disabled first, so TuneStationByName cannot run with a station index that belonged
			// to the previous region's list.
			view.buttonTuneName_Enabled = false;
			view.comboBoxCountry_Items.Clear();
			// Text is cleared as well as Items, so the box shows nothing until a new country is
			// chosen.
			view.comboBoxCountry_Text = "";
			// Stays disabled unless the loop below adds at least one country. A region with an
			// empty Countries list therefore leaves it disabled.
			view.comboBoxCountry_Enabled = false;

			// Guards the Regions indexer. -1 means no region is selected and would throw if used
			// as an index.
			if (view.comboBoxRegion_SelectedIndex > -1)
			{
				// Adds names in Countries order, which is what makes the country combo box index
				// usable as a Countries index later.
				foreach (Country Each_Country in Regions[view.comboBoxRegion_SelectedIndex].Countries)
				{
					view.comboBoxCountry_Items.Add(Each_Country.CountryName);
					view.comboBoxCountry_Enabled = true;
				}
			}

			// Emptied and disabled so that after a region change the station box waits for a
			// country choice. Choosing one refills it through
			// view_comboBoxCountrySelectedIndexChanged.
			view.comboBoxStation_Enabled = false;
			view.comboBoxStation_Items.Clear();
			view.comboBoxStation_Text = "";
		}

		/// <summary>
		/// Only ever enables the tune-by-name button. Disabling is left to the region and country
		/// handlers, which both switch it off before clearing the station list.
		/// </summary>
		private void view_comboBoxStationSelectedIndexChanged(object sender, EventArgs e)
		{
			// An index of -1, reported when no station is selected, leaves the button as it is.
			// The clearing handlers have already disabled it in that case.
			if (view.comboBoxStation_SelectedIndex > -1)
			{
				view.buttonTuneName_Enabled = true;
			}
		}
		/// <summary>
		/// Refills the station box for the chosen country. Both the region and country indices are
		/// checked, because a country index only means something inside the currently selected
		/// region.
		/// </summary>
		private void view_comboBoxCountrySelectedIndexChanged(object sender, EventArgs e)
		{
			// Disabled before the station list is cleared, so the button is never enabled while
			// the station box holds another country's names.
			view.buttonTuneName_Enabled = false;

			view.comboBoxStation_Enabled = false;
			view.comboBoxStation_Items.Clear();
			view.comboBoxStation_Text = "";

			// Both indices must be 0 or more before Regions is indexed. A -1 from either box skips
			// the refill and leaves the station box empty and disabled.
			if (view.comboBoxRegion_SelectedIndex > -1 && view.comboBoxCountry_SelectedIndex > -1)
			{
				// Station names are added in list order, so the station combo box index equals the
				// position TuneStationByName reads.
				foreach (Station Each_Station in Regions[view.comboBoxRegion_SelectedIndex].Countries[view.comboBoxCountry_SelectedIndex].Stations)
				{
					view.comboBoxStation_Items.Add(Each_Station.Name);
					// Enabled inside the loop. Every country in the table has at least one
					// station, so any valid country choice enables the station box.
					view.comboBoxStation_Enabled = true;
				}
			}
		}
	}
	#endregion
}
