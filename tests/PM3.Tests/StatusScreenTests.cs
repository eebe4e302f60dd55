using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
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
        private readonly GPSDatabase db = GPSDatabase.Instance;
        private readonly PocketMaxRegistryHandler reg = PocketMaxRegistryHandler.Instance;
        private readonly int dms, height, precision;
        private Rig rig;
        private Form form;

        public StatusScreenTests()
        {
            dms = reg.DMSTypeIndex;
            height = reg.HeightTypeIndex;
            precision = reg.PrecisionTypeIndex;
            reg.DMSTypeIndex = 0;
            reg.HeightTypeIndex = 0;
            reg.PrecisionTypeIndex = 0;
        }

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
            rig = new Rig(options);
            rig.Connect();
            db.runningInFullPocketMax = true;
            rig.Connection.Configurator.SetupRequiredMessages(false);
            Assert.True(Rig.WaitFor(() => db.GNSSSatellitesUsed > 0));
            return rig.Connection;
        }

        private T Show<T>(T view) where T : Control
        {
            form = new Form { Width = 800, Height = 600 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return view;
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true)[0];
        }

        private static string Text(Control view, string name)
        {
            return Find<Control>(view, name).Text;
        }

        /// <summary>Value cell of a property table row, by its label.</summary>
        private static string Row(Control view, string label, int column = 1)
        {
            foreach (ListViewItem it in Find<PropertiesControlView>(view, "propertiesControlView1").listView1_Items)
                if (it.SubItems[0].Text == label) return it.SubItems[column].Text;
            return null;
        }

        private bool Sent(string line, int timeoutMs = 3000)
        {
            return Rig.WaitFor(() => rig.Receiver.ReceivedLines().Contains(line), timeoutMs);
        }

        private static double Num(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void PositionTableShowsTheFixInTheUnitsKeptInTheRegistry()
        {
            var view = Show(new PositionControlView(Start(new ReceiverOptions { Lat = 51.5, Lon = -114.25, Height = 1000 })));
            Assert.True(Rig.WaitFor(() => (Row(view, "Latitude") ?? "").StartsWith("51 30 00.0")));
            Assert.StartsWith("-114 14 59.9", Row(view, "Longitude"));
            Assert.Equal("DMS", Row(view, "Latitude", 2));
            Assert.Equal("8", Row(view, "Sats Used"));
            Assert.Equal("0.9", Row(view, "HDOP"));
            Assert.Equal("SBAS", Row(view, "Diff Used"));
            Assert.Equal(DateTime.UtcNow.ToString("yyyy/MM/dd"), Row(view, "Date"));

            reg.sDMSTypeIndex = "DDD";                 // as the table's format combo sets it
            reg.sHeightTypeIndex = "ft";
            Assert.Equal(2, PocketMaxRegistryHandler.Instance.DMSTypeIndex);
            Assert.True(Rig.WaitFor(() => Row(view, "Latitude").StartsWith("51.49999") || Row(view, "Latitude").StartsWith("51.50000")));
            Assert.InRange(Num(Row(view, "Height")), 3279.0, 3282.0);
            Assert.Equal("ft", Row(view, "Height", 2));
        }

        [Fact]
        public void SatellitesScreenShowsSnrAndCountsAndSwitchesTheVectorAntenna()
        {
            var view = Show(new SatellitesControlView(Start(new ReceiverOptions { Engine = "SX2A", InUseApp = "HEADING", OtherApp = "WAAS" })));
            Assert.True(Sent("$JWCONFIG,12,0"));
            Assert.True(Rig.WaitFor(() => Text(view, "textBoxGNSSUsed") == "8" && Text(view, "textBoxUsedL1") == "8"));
            Assert.Equal("2", Text(view, "textBoxSBASTracked"));
            var bar = Find<VerticalProgressBarHeaderText>(view, "vProgressBarGPS01");
            Assert.True(Rig.WaitFor(() => bar.Value1 >= 25 && bar.Value1 <= 34));

            Find<Button>(view, "buttonSNRCNO").PerformClick();
            Assert.True(db.bShowCNo);
            Assert.Equal("C/No", Text(view, "buttonSNRCNO"));
            Find<Button>(view, "buttonSNRCNO").PerformClick();

            Find<RadioButton>(view, "radioButtonSlave").Checked = true;
            Assert.True(Sent("$JWCONFIG,12,1"));
            Assert.False(db.bUsingMasterAntenna);
            Assert.True(Rig.WaitFor(() => rig.Receiver.State.Settings["JWCONFIG,12"] == "1"));
        }
    }
}
