/*
 * These tests open the full-mode status and setup screens against a simulated receiver and check
 * what each screen shows and what it sends. Most tests build a Rig through Start, place the view
 * on a form with Show, and then poll with Rig.WaitFor until the controls show the expected text.
 * Commands are checked through the lines the receiver has received. The screens read the
 * GPSDatabase and PocketMaxRegistryHandler singletons, so the constructor saves and zeroes three
 * registry indexes and Dispose puts them back. The last two tests skip the rig and push raw bytes
 * straight into ProcessSerialData.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCode;
using CustomControls;
using ReceiverStub;
using Xunit;

namespace PM3.Tests
{
    /// <summary>The status screens of full mode, each opened as MainFormPresenter opens it, on a matching receiver stand-in.</summary>
    public class StatusScreenTests : IDisposable
    {
        /// <summary>
        /// Process-wide singleton shared by every test and every view, so anything a test sets here
        /// outlives the test unless it is reset.
        /// </summary>
        private readonly GPSDatabase db = GPSDatabase.Instance;
        private readonly PocketMaxRegistryHandler reg = PocketMaxRegistryHandler.Instance;
        /// <summary>
        /// Registry choices saved on construction so Dispose can restore the user's settings after
        /// each test.
        /// </summary>
        private readonly int dms, height, precision;
        private Rig rig;
        private Form form;

        /// <summary>
        /// xUnit makes a new instance for each test, so this constructor and Dispose bracket every
        /// test. Index 0 is the baseline the assertions assume: degrees-minutes-seconds text such
        /// as "51 30 00.0", and metres.
        /// </summary>
        public StatusScreenTests()
        {
            dms = reg.DMSTypeIndex;
            height = reg.HeightTypeIndex;
            precision = reg.PrecisionTypeIndex;
            reg.DMSTypeIndex = 0;
            reg.HeightTypeIndex = 0;
            reg.PrecisionTypeIndex = 0;
        }

        /// <summary>
        /// The form is disposed before the rig, and the registry is restored afterwards. The null
        /// checks cover tests that never call Start or Show, such as the Feed-based ones.
        /// </summary>
        public void Dispose()
        {
            if (form != null) form.Dispose();
            if (rig != null) rig.Dispose();
            reg.DMSTypeIndex = dms;
            reg.HeightTypeIndex = height;
            reg.PrecisionTypeIndex = precision;
        }

        /// <summary>Connects and switches to full mode as the connection dialog's full-mode button does.</summary>
        private SerialConnection Start(ReceiverOptions options)
        {
            // The rig is kept in a field so Dispose can release it and Sent can read the
            // receiver's received lines.
            rig = new Rig(options);
            rig.Connect();
            // The full-mode flag is set before SetupRequiredMessages runs, following the same
            // order as the full-mode button.
            db.runningInFullPocketMax = true;
            rig.Connection.Configurator.SetupRequiredMessages(false);
            // Fails the test unless the database reports at least one used satellite, so every
            // view starts with a live fix.
            Assert.True(Rig.WaitFor(() => db.GNSSSatellitesUsed > 0));
            return rig.Connection;
        }

        private T Show<T>(T view) where T : Control
        {
            // Only one form is held for Dispose; later views in the same test are added to this
            // form rather than to a new one.
            form = new Form { Width = 800, Height = 600 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            // Pumps pending messages so the view's load and layout handlers run before any
            // assertion reads its controls.
            Application.DoEvents();
            return view;
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            // Searches all descendants. If nothing matches, indexing [0] throws; if the match has
            // a different type, the cast throws.
            return (T)view.Controls.Find(name, true)[0];
        }

        private static string Text(Control view, string name)
        {
            return Find<Control>(view, name).Text;
        }

        /// <summary>Value cell of a property table row, by its label.</summary>
        private static string Row(Control view, string label, int column = 1)
        {
            // Matches the label in column 0 and returns the requested column: column 1 is the
            // value and column 2 is the unit, such as "DMS" or "ft". It returns null when no row
            // matches, which is why polling callers use ?? "".
            foreach (ListViewItem it in Find<PropertiesControlView>(view, "propertiesControlView1").listView1_Items)
                if (it.SubItems[0].Text == label) return it.SubItems[column].Text;
            return null;
        }

        private bool Sent(string line, int timeoutMs = 3000)
        {
            // Needs an exact, whole-line match among everything the receiver has received so far,
            // so an earlier identical line also satisfies it.
            return Rig.WaitFor(() => rig.Receiver.ReceivedLines().Contains(line), timeoutMs);
        }

        private static double Num(string s)
        {
            // Invariant culture, so text such as "0.90" parses the same on a machine with a comma
            // decimal separator.
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void PositionTableShowsTheFixInTheUnitsKeptInTheRegistry()
        {
            var view = Show(new PositionControlView(Start(new ReceiverOptions { Lat = 51.5, Lon = -114.25, Height = 1000 })));
            // With the zeroed DMS index, 51.5 reads as 51 30 00.0. The longitude -114.25 is
            // expected to read as -114 14 59.9.
            Assert.True(Rig.WaitFor(() => (Row(view, "Latitude") ?? "").StartsWith("51 30 00.0")));
            Assert.StartsWith("-114 14 59.9", Row(view, "Longitude"));
            Assert.Equal("DMS", Row(view, "Latitude", 2));
            Assert.Equal("8", Row(view, "Sats Used"));
            Assert.Equal("0.9", Row(view, "HDOP"));
            Assert.Equal("SBAS", Row(view, "Diff Used"));
            Assert.Equal(DateTime.UtcNow.ToString("yyyy/MM/dd"), Row(view, "Date"));

            // Setting the string properties must move the index properties too; the next line
            // checks that "DDD" maps to index 2.
            reg.sDMSTypeIndex = "DDD";                 // as the table's format combo sets it
            reg.sHeightTypeIndex = "ft";
            Assert.Equal(2, PocketMaxRegistryHandler.Instance.DMSTypeIndex);
            // Decimal degrees may come out either just below or exactly at 51.5, so both prefixes
            // are accepted.
            Assert.True(Rig.WaitFor(() => Row(view, "Latitude").StartsWith("51.49999") || Row(view, "Latitude").StartsWith("51.50000")));
            // 1000 m × 3.28084 = 3280.84 ft, which falls inside the accepted range.
            Assert.InRange(Num(Row(view, "Height")), 3279.0, 3282.0);
            Assert.Equal("ft", Row(view, "Height", 2));

            // Galileo tracked on E1BC alone lights the Galileo indicator
            WithTaggedResources(() =>
            {
                // Galileo is turned on and the E5a and E5b signals are excluded, so only E1BC is
                // tracked.
                rig.Receiver.Options.Galileo = true;
                rig.Receiver.Handle("$JSIGNAL,EXCLUDE,GALE5A,GALE5B");
                // The condition is always false, so this is a fixed wait of 1.5 s for the
                // exclusion to reach the data stream. The timeout result is ignored.
                Rig.WaitFor(() => false, 1500);
                // Clears the accumulated STAT data so the system flags are rebuilt only from
                // messages that arrive after the exclusion.
                db.ResetSTATUpdateData();
                Assert.True(Rig.WaitFor(() => db.bSystem_E1bc && !db.bSystem_E5a));
                // The Tag holds the resource name because TaggedResources is installed while the
                // view fetches the image.
                Assert.True(Rig.WaitFor(() => (string)Find<PictureBox>(view, "pictureBoxGALLED").Image.Tag == "green_indicator", 3000));
            });
        }

        private static void WithTaggedResources(Action body)
        {
            // Reaches the static resourceMan field of the generated Resources class. The generated
            // ResourceManager property returns that cached value when it is non-null, so this
            // wrapper serves every lookup while it is in place.
            var resources = typeof(PositionControlView).Assembly.GetType("PM3.Properties.Resources").GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            var original = (System.Resources.ResourceManager)resources.GetValue(null);
            resources.SetValue(null, new TaggedResources(original));
            try
            {
                body();
            }
            finally
            {
                // Restored in finally so a failing assertion in body cannot leave the wrapper
                // installed for later tests.
                resources.SetValue(null, original);
            }
        }

        /// <summary>Names each image taken from the program's resources, as the indicator placeholders look alike.</summary>
        private sealed class TaggedResources : System.Resources.ResourceManager
        {
            private readonly System.Resources.ResourceManager inner;

            public TaggedResources(System.Resources.ResourceManager inner) { this.inner = inner; }

            public override object GetObject(string name, CultureInfo culture)
            {
                // Lookups are delegated unchanged. Only images get a Tag, set to the resource
                // name, so indicator images that look alike can be told apart.
                object o = inner.GetObject(name, culture);
                if (o is System.Drawing.Image) ((System.Drawing.Image)o).Tag = name;
                return o;
            }

            public override string GetString(string name, CultureInfo culture) { return inner.GetString(name, culture); }
        }

        [Fact]
        public void SatellitesScreenShowsSnrAndCountsAndSwitchesTheVectorAntenna()
        {
            var view = Show(new SatellitesControlView(Start(new ReceiverOptions { Engine = "SX2A", InUseApp = "HEADING", OtherApp = "WAAS" })));
            // Opening the screen is expected to send the antenna selection with 0, matching the
            // master antenna.
            Assert.True(Sent("$JWCONFIG,12,0"));
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxGNSSUsed") == "8" && Text(view, "textBoxUsedL1") == "8"));
            Assert.Equal("2", Text(view, "textBoxSBASTracked"));
            var bar = Find<VerticalProgressBarHeaderText>(view, "vProgressBarGPS01");
            // The first GPS bar's value must settle in the 25–34 band.
            Assert.True(Rig.WaitFor(() => bar.Value1 >= 25 && bar.Value1 <= 34));

            // The button is clicked twice so db.bShowCNo, which other tests share, is left as it
            // was found.
            Find<Button>(view, "buttonSNRCNO").PerformClick();
            Assert.True(db.bShowCNo);
            Assert.Equal("C/No", Text(view, "buttonSNRCNO"));
            Find<Button>(view, "buttonSNRCNO").PerformClick();

            // Setting Checked fires the handler directly, which sends the slave selection (1) and
            // clears bUsingMasterAntenna. The receiver's stored setting confirms that it applied
            // the command.
            Find<RadioButton>(view, "radioButtonSlave").Checked = true;
            Assert.True(Sent("$JWCONFIG,12,1"));
            Assert.False(db.bUsingMasterAntenna);
            Assert.True(Rig.WaitFor(() => rig.Receiver.State.Settings["JWCONFIG,12"] == "1"));
        }

        [Fact]
        public void PrecisionScreenShowsDopsAndGstErrorsInTheChosenUnitAndProbability()
        {
            // Unlike the other tests, this view is created before Start and takes no connection,
            // so it can only show data as it reaches the database.
            var view = Show(new PrecisionControlView());
            Start(new ReceiverOptions());
            // DOPs and error-ellipse values are shown with two decimals, so HDOP 0.9 reads as
            // "0.90".
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxPrecisionHDOP") == "0.90" && Text(view, "textBoxErrorEllipseA") == "0.80"));
            Assert.Equal("1.80", Text(view, "textBoxPrecisionPDOP"));
            Assert.Equal("1.50", Text(view, "textBoxPrecisionVDOP"));
            double lat = Num(Text(view, "textBoxNorthingPrecision"));
            Assert.True(lat > 0);

            // The units combo writes the registry index itself. Feet are metres × 3.28084, checked
            // within 0.02.
            Find<ComboBox>(view, "comboBoxPrecisionUnits").SelectedIndex = 1;             // ft
            Assert.Equal(1, reg.HeightTypeIndex);
            Assert.True(Rig.WaitFor(() => Math.Abs(Num(Text(view, "textBoxNorthingPrecision")) - lat * 3.28084) < 0.02));
            // Index 2 is the 2-sigma choice. The test only requires the value to exceed 1.5 times
            // the 1-sigma value in feet.
            Find<ComboBox>(view, "comboBoxPrecisionProbability").SelectedIndex = 2;       // 2 sigma
            Assert.Equal(2, reg.PrecisionTypeIndex);
            Assert.True(Rig.WaitFor(() => Num(Text(view, "textBoxNorthingPrecision")) > lat * 3.28084 * 1.5));
        }

        [Fact]
        public void PlotScreenTakesASnapshotAsReferenceAndZoomsAndScrolls()
        {
            var view = Show(new PlotControlView());
            Start(new ReceiverOptions { Lat = 51.5, Lon = -114.25 });
            // The reference reads "Not set" until a snapshot is taken.
            Assert.Equal("Not set", Text(view, "textBoxPlotReferenceLatitude"));
            // The snapshot copies the current fix into the reference and sets db.ReferenceSet.
            Find<Button>(view, "buttonSnapshot").PerformClick();
            Assert.StartsWith("51 30 00", Text(view, "textBoxPlotReferenceLatitude"));
            Assert.True(db.ReferenceSet);
            // As the live fix moves away from the snapshot, at least one horizontal error must
            // stop reading 0.000.
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxPlotNorthingError") != "0.000" || Text(view, "textBoxPlotEastingError") != "0.000"));

            Find<TextBox>(view, "textBoxPlotReferenceAltitude").Text = "990.000";
            // Using this point stores the typed altitude as the reference height. The altitude
            // error, reference minus current, is then expected to be about −10, which puts the fix
            // roughly 10 m above 990.
            Find<Button>(view, "buttonUseThisPoint").PerformClick();
            Assert.Equal(990.0, db.fReferenceHeight, 3);
            Assert.True(Rig.WaitFor(() => Math.Abs(Num(Text(view, "textBoxPlotAltitudeError")) + 10) < 1));    // reference - current

            // One zoom-out followed by one left scroll must produce these exact scale labels.
            Find<Button>(view, "buttonZoomOut").PerformClick();
            Find<Button>(view, "buttonXLeft").PerformClick();
            Assert.True(Rig.WaitFor(() => Text(view, "labelPlotUpperScale") == "4.00" && Text(view, "labelPlotScaleX5") == "1000"));
        }

        [Fact]
        public void HeadingScreensShowAttitudeAndTheVectorSettings()
        {
            var conn = Start(new ReceiverOptions { Engine = "SX2A", InUseApp = "HEADING", OtherApp = "WAAS" });
            var view = Show(new HeadingStatusControlView());
            // The empty check comes first because Num throws on "". The heading must then be
            // within 10.5° of 90.
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxHeading") != "" && Math.Abs(Num(Text(view, "textBoxHeading")) - 90) <= 10.5));
            Assert.InRange(Num(Text(view, "textBoxPitch")), -1.6, 1.6);
            Assert.InRange(Num(Text(view, "textBoxROT")), -7, 7);
            // A layout check: the COG text box must sit within 5 px vertically of its label.
            Assert.InRange(Find<TextBox>(view, "textBoxCOG").Top - Find<Label>(view, "labelCOG").Top, -5, 5);
            Assert.InRange(Num(Text(view, "textBoxHeave")), -0.31, 0.31);

            var setup = new HeadingSetupControlView();
            form.Controls.Add(setup);
            Application.DoEvents();
            // Builds a map from label to value. ToDictionary would throw if two rows shared a
            // label.
            var rows = Find<ListView>(setup, "listView1").Items.Cast<ListViewItem>().ToDictionary(i => i.SubItems[0].Text, i => i.SubItems[1].Text);
            Assert.Equal("YES", rows["Gyro Aiding"]);
            Assert.Equal("NO", rows["Negative Tilt"]);
            Assert.Equal("0.50", rows["Heading Tau"]);
            Assert.Equal("2.00", rows["Heading Rate Tau"]);
        }

        [Fact]
        public void BeaconScreensShowTheCs0StatusAndTuneWithGpmsk()
        {
            var conn = Start(new ReceiverOptions { Diff = "BEACON" });
            var status = Show(new BeaconStatusControlView());
            // Station ID and the two bar values come from the beacon status data.
            Assert.True(Rig.WaitFor(() => status.verticalProgressBar1_Value1 == 25 && Row(status, "Station ID") == "301"));
            Assert.Equal(18, status.verticalProgressBar2_Value1);
            Assert.Equal("313", Row(status, "Beacon Frequency"));
            Assert.Equal("AUTO", Row(status, "Tune Mode"));

            var tune = new BeaconTuneControlView(conn);
            form.Controls.Add(tune);
            Application.DoEvents();
            var freq = Find<ComboBox>(tune, "comboBoxManualFreq");
            var msk = Find<ComboBox>(tune, "comboBoxManualMSK");
            // The manual command is built from the chosen combo texts: "$GPMSK,<freq>,M,<msk>,M".
            // The status table must then show that frequency with tune mode MANUAL.
            freq.SelectedIndex = 1;
            msk.SelectedIndex = 1;
            Find<Button>(tune, "buttonManualTune").PerformClick();
            Assert.True(Sent("$GPMSK," + freq.Text + ",M," + msk.Text + ",M"));
            Assert.True(Rig.WaitFor(() => Num(Row(status, "Beacon Frequency")) == Num(freq.Text) && Row(status, "Tune Mode") == "MANUAL"));

            // The automatic and database buttons send blank fields with A and D respectively.
            Find<Button>(tune, "buttonAutomaticTune").PerformClick();
            Assert.True(Sent("$GPMSK,,A,,A"));
            Find<Button>(tune, "buttonTuneDatabase").PerformClick();
            Assert.True(Sent("$GPMSK,,D,,D"));

            // Picking the first region, country and station and tuning by name must send a $GPMSK
            // line ending in ",0".
            Find<ComboBox>(tune, "comboBoxRegion").SelectedIndex = 0;
            Find<ComboBox>(tune, "comboBoxCountry").SelectedIndex = 0;
            Find<ComboBox>(tune, "comboBoxStation").SelectedIndex = 0;
            Find<Button>(tune, "buttonTuneName").PerformClick();
            Assert.True(Rig.WaitFor(() => rig.Receiver.ReceivedLines().Any(l => l.StartsWith("$GPMSK,") && l.EndsWith(",0"))));
        }

        [Fact]
        public void LBandScreenShowsTheBeamAndTunesManuallyAndAutomatically()
        {
            var view = Show(new LBand_Atlas(Start(new ReceiverOptions { Engine = "DF3", InUseApp = "LBAND", OtherApp = "RTKBAS", Subscription = 0x460, Diff = "LBAND" })));
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxFreqUsed").StartsWith("1557.8450") && Text(view, "textBoxLongitude") == "-98"));
            Assert.Equal("36", Text(view, "textBoxElevation"));
            // The expected subscription text keeps a trailing space.
            Assert.Equal("LBAND ", Text(view, "textBoxSubscription"));

            Find<ComboBox>(view, "comboBoxManualFreq").Text = "1545.5300";
            Find<ComboBox>(view, "comboBoxManualDatarate").Text = "600";
            Find<Button>(view, "buttonManualTune").PerformClick();
            // The frequency typed in the combo is multiplied by 1000 for the command: 1545.5300
            // becomes 1545530.0, followed by the data rate.
            Assert.True(Sent("$JFREQ,1545530.0,600"));
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxFreqUsed").StartsWith("1545.5300") && Text(view, "textBoxDataRate") == "600"));

            Find<Button>(view, "buttonAutoTune").PerformClick();
            // Automatic tuning sends a zero frequency, and the display returns to the original
            // beam frequency.
            Assert.True(Sent("$JFREQ,0"));
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxFreqUsed").StartsWith("1557.8450")));
        }

        [Fact]
        public void SbasScreenShowsTheSbasPrnsAndSwitchesManualAndAuto()
        {
            var view = Show(new SBASControlView(Start(new ReceiverOptions())));
            // Opening the screen requests all SBAS satellites. The first two PRN slots then fill
            // with their longitude and elevation.
            Assert.True(Sent("$JGEO,ALL"));
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxPRN1") == "135" && Text(view, "textBoxPRN1_Lon") == "-133"));
            Assert.Equal("138", Text(view, "textBoxPRN2"));
            Assert.Equal("-107", Text(view, "textBoxPRN2_Lon"));
            Assert.Equal("30", Text(view, "textBoxPRN1_Ele"));
            Assert.True(Rig.WaitFor(() => Find<RadioButton>(view, "radioButtonSBASAutoMode").Checked));

            Find<RadioButton>(view, "radioButtonSBASPRNManual").Checked = true;
            // Switching to manual sends the two PRNs currently shown; switching back sends AUTO.
            Assert.True(Sent("$JWAASPRN,135,138"));
            Find<RadioButton>(view, "radioButtonSBASAutoMode").Checked = true;
            Assert.True(Sent("$JWAASPRN,AUTO"));
        }

        [Fact]
        public void RtkScreenShowsTheDistanceToBaseFromJrtk18()
        {
            var view = Show(new RTKControlView(Start(new ReceiverOptions { Engine = "DF3", InUseApp = "ROVER", OtherApp = "RTKBAS", Subscription = 0x6C, Diff = "RTK" })));
            // A longer 7 s wait is allowed for this request.
            Assert.True(Sent("$JRTK,18", 7000));
            // Checking for non-empty text first keeps Num from throwing before the first distance
            // arrives.
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxDistanceToBase") != "" && Num(Text(view, "textBoxDistanceToBase")) > 0));
            Assert.InRange(Num(Text(view, "textBoxDistanceToBase")), 0.0, 1.0);
        }

        [Fact]
        public void EDiffScreenReadsTheReferenceAndSendsInitAndRecalibrate()
        {
            var view = Show(new EDiffSetupControlView(Start(new ReceiverOptions { Diff = "AUTODIFF" })));
            // The reference latitude is read straight after Show, without polling.
            Assert.StartsWith("51.0000", Text(view, "textBoxLat"));
            Assert.True(Sent("$JRAD,1"));
            Assert.True(Rig.WaitFor(() => db.edifStatus == "Reference Position Missing"));

            Find<Button>(view, "buttonMRUCPInitialize").PerformClick();
            Assert.True(Sent("$JRAD,1,P"));
            // The progress text appears immediately; "Reference set." must follow within 7 s.
            Assert.Equal("Initializing with current position...", Text(view, "labelStatusInformation"));
            Assert.True(Rig.WaitFor(() => Text(view, "labelStatusInformation") == "Reference set.", 7000));
            WithTaggedResources(() => Assert.True(Rig.WaitFor(() => (string)Find<PictureBox>(view, "pictureBoxeDifLED").Image.Tag == "green_indicator", 7000)));

            Find<Button>(view, "buttonMRUCPRecalibrate").PerformClick();
            Assert.True(Sent("$JRAD,2"));
            Find<Button>(view, "buttonSRInitialize").PerformClick();
            Assert.True(Sent("$JRAD,3"));
        }

        [Fact]
        public void CanMessageMapCheckBoxesSetTheMapThatSaveSends()
        {
            var conn = Start(new ReceiverOptions { ControlVersion = "VR1010_1.00" });
            // The control version given in the options is what makes the database treat the
            // receiver as CAN.
            Assert.True(db.bIsCANreceiver);
            var view = Show(new SetupPortCAN(conn));
            Assert.True(Find<CheckBox>(view, "checkBox2FFC8").Visible);
            Find<CheckBox>(view, "checkBox2FFC8").Checked = true;
            Find<CheckBox>(view, "checkBox1F805").Checked = true;
            // Each check box adds its own bit: 2FFC8 gives 0x40000 and 1F805 gives 0x4, so
            // together they make 0x40004. Unchecking 1F805 leaves 0x40000.
            Assert.Equal(0x40004, db.iNewN2KMessageControl);
            Assert.Equal("Original MsgMap 0x0 New MsgMap 0x40004", Text(view, "labelMsgMap"));
            Find<CheckBox>(view, "checkBox1F805").Checked = false;
            Assert.Equal(0x40000, db.iNewN2KMessageControl);

            conn.Configurator.WriteOutReceiverConfig();
            // Writing the config sends the new map in hex without the 0x prefix, and the receiver
            // stores it as "40000".
            Assert.True(Sent("$JN2KSETUP,MSGMAP,40000"));
            Assert.True(Rig.WaitFor(() => rig.Receiver.State.Settings["JN2KSETUP,MSGMAP"] == "40000"));
        }

        private void Feed(string text)
        {
            // Sends ASCII bytes directly to a new ProcessSerialData, with no rig, so only the
            // parser and the database are involved.
            var bytes = System.Text.Encoding.ASCII.GetBytes(text);
            new ProcessSerialData().processor_NewSerialDataReceived(this, bytes, bytes.Length);
        }

        [Fact]
        public void JgeoRepliesGoToTheSbasSlotOrTheLBandBeamByFrequency()
        {
            // Initialize clears earlier state. PRN 135 is placed in the database's PRN table
            // before the reply arrives.
            db.Initialize();
            db.PRN[10] = 135;
            // A reply carrying an L1 frequency updates the first SBAS slot and leaves the L-band
            // longitude alone. A reply carrying Sent and Used frequencies goes to the L-band beam
            // fields instead.
            Feed("$>JGEO,L1=1575.42,CH=0,PRN=135,Lon=-133,El=30.00,Az=200.00\r\n");
            Assert.Equal(-133, db.iSBAS_PRN1_Lon);
            Assert.NotEqual(-133, db.Omnistar_Longitude);

            Feed("$>JGEO,Sent=1545.5300,Used=1545.5300,Baud=600,Lon=-98,Elev=36.00,Az=18.84\r\n");
            Assert.Equal(-98, db.Omnistar_Longitude);
            Assert.Equal(1545.53f, db.RxLBandFreq);
            Assert.Equal(600, db.RxLBandBaud);
        }

        [Fact]
        public void PositionFormatsFollowTheRegistryChoices()
        {
            db.Initialize();
            db.runningInFullPocketMax = true;
            // The payload has the latitude double at offset 12, the longitude double at 20, and
            // the height float at 28. Bin wraps it as message type 1.
            var payload = new byte[52];
            BitConverter.GetBytes(51.5125).CopyTo(payload, 12);
            BitConverter.GetBytes(-114.25).CopyTo(payload, 20);
            BitConverter.GetBytes(100f).CopyTo(payload, 28);
            var packet = ProcessSerialDataTests.Bin(1, payload);
            new ProcessSerialData().processor_NewSerialDataReceived(this, packet, packet.Length);

            // 51.5125° = 51° 30.75′ = 51° 30′ 45″. Index 0 prints D M S, index 1 prints D
            // M.mmmmmm, and index 2 prints decimal degrees.
            Assert.Equal("51 30 45.00000", db.sLatitude);
            Assert.Equal("100.000", db.sHeight);
            reg.DMSTypeIndex = 1;
            Assert.Equal("51 30.750000", db.sLatitude);
            reg.DMSTypeIndex = 2;
            Assert.Equal("51.51250000", db.sLatitude);
            Assert.StartsWith("-114.25", db.sLongitude);
            reg.HeightTypeIndex = 1;
            // 100 m × 3.28084 = 328.084 ft.
            Assert.Equal("328.084", db.sHeight);

            BitConverter.GetBytes(-0.5125).CopyTo(payload, 12);
            packet = ProcessSerialDataTests.Bin(1, payload);
            new ProcessSerialData().processor_NewSerialDataReceived(this, packet, packet.Length);
            reg.DMSTypeIndex = 0;
            // With zero whole degrees, the minus sign is still kept: -0.5125° reads as "-0 30
            // 45.00000". Dispose restores the registry indexes changed here.
            Assert.Equal("-0 30 45.00000", db.sLatitude);
        }
    }
}
