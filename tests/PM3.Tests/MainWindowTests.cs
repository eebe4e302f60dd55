using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CommonCode;
using ReceiverStub;
using WebStub;
using Xunit;
using static PM3.Tests.Rig;

namespace PM3.Tests
{
    /// <summary>The jobs of the start, the connection dialog and the main window, run from the main window as the program builds it.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Public and non-public, instance and static: used to find the demo resource property and
        /// Program.Main whatever their visibility.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Every test reads this one instance, so its flags and position reflect whatever the
        /// window started in that test has written to it.
        /// </summary>
        readonly GPSDatabase db = GPSDatabase.Instance;

        /// <summary>Types IP and port into the connection dialog, connects and waits for the mode buttons.</summary>
        static void Connect(ConnectionControlView dlg, int port)
        {
            // The enum value is used directly as the combo index, so the combo's item order has to
            // follow ConnectionDeviceType.
            dlg.comboBoxConnectionType_SelectedIndex = (int)ConnectionDeviceType.TCPIP_CONNECTION;
            dlg.textBoxIP_Text = "127.0.0.1";
            dlg.textBoxPort_Text = port.ToString();
            Click(Get(dlg, "buttonSearch"));
            Button full = (Button)Get(dlg, "buttonGoToPocketMAX");
            Assert.True(Rig.WaitFor(() => full.Visible && full.Enabled, 30000), "no receiver found: " + dlg.labelStatusLine1_Text);
        }

        /// <summary>Starts the main window (no version check); the connection dialog it opens gets inDialog.</summary>
        static MainFormView Start(Action<ConnectionControlView> inDialog)
        {
            var view = new MainFormView(false);
            // The handler must be registered before Show, since Show does not return while the
            // connection dialog is open and nothing after it could drive the dialog.
            WhenOpen(inDialog);
            view.Show();        // Load opens the connection dialog; returns once it is closed
            return view;
        }

        static MainFormPresenter Presenter(MainFormView view)
        {
            // The view does not expose its presenter, so it is recovered as the Target of the
            // delegate held in MainFormLoad; the cast throws if that delegate is not an instance
            // method of MainFormPresenter.
            return (MainFormPresenter)((Delegate)Get(view, "MainFormLoad")).Target;
        }

        /// <summary>Ends a main window without its closing dialog; its presenter's timer stops with it.</summary>
        static void End(MainFormView view)
        {
            MainFormPresenter p = Presenter(view);
            ((Timer)Get(p, "timer1")).Dispose();
            // The connection may be null, which the check allows; when it exists, its stream is
            // closed before the view is disposed.
            var conn = (SerialConnection)Get(p, "mySerialConnection");
            if (conn != null) conn.Stream.Close();
            view.Dispose();
        }

        /// <summary>Tab pages in order, each as its ControlTypes slot.</summary>
        static List<int> Slots(MainFormView view)
        {
            // Maps the three tab-content class names that differ from their ControlTypes property
            // names; any other content's type name is used as the property name unchanged.
            var types = new ControlTypes();
            var names = new Dictionary<string, string> { { "SetupPortCAN", "SetupPortCANControlView" }, { "IQFuzzBall", "IQFuzzBallControlView" }, { "LBand_Atlas", "LBandControlView" } };
            return view.tabControl1_TabPages.Cast<TabPage>().Select(p =>
            {
                string n = p.Controls[0].GetType().Name;
                // Each slot is the int value of the named property on a fresh ControlTypes. For
                // example, a page holding LBand_Atlas reads the LBandControlView property. An
                // unknown name makes GetProperty return null, and the call then throws.
                return (int)typeof(ControlTypes).GetProperty(names.ContainsKey(n) ? names[n] : n).GetValue(types);
            }).ToList();
        }

        static string[] Tabs(MainFormView view)
        {
            return view.tabControl1_TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        }

        [Fact]
        public void FullModeFromTheStartBuildsItsTabsInControlTypesOrderAndTheMenuJobsWork()
        {
            using (var rig = new Rig())
            {
                MainFormView view = Start(dlg => { Connect(dlg, rig.Receiver.Port); Click(Get(dlg, "buttonGoToPocketMAX")); });
                try
                {
                    Assert.True(view.Visible);
                    Assert.True(db.runningInFullPocketMax);
                    Assert.Equal(new[] { "Position", "Satellites", "PortA [THIS]", "PortB [OTHER]", "PortC", "PortU", "RX Config", "SBAS",
                                         "Terminal", "Link", "Precision", "Plot", "Log - Messages", "About" }, Tabs(view));
                    List<int> slots = Slots(view);
                    // Comparing the slots with a sorted copy checks that tabs were added in
                    // ascending ControlTypes order: slots 0,1,4 pass, while 0,4,1 fail.
                    Assert.Equal(slots.OrderBy(i => i), slots);
                    Assert.True(rig.Receiver.WaitForCommand("$JBIN,99,1", 5000));
                    Assert.True(Rig.WaitFor(() => Math.Abs(db.Latitude - 51.0) < 0.01));

                    // choosing the Satellites tab refreshes it
                    var sats = (SatellitesControlView)view.tabControl1_TabPages[1].Controls[0];
                    var l1 = (Label)Get(sats, "labelL1SNR");
                    // Blanked first, so "L1" afterwards can only come from the refresh that
                    // selecting the tab triggers.
                    l1.Text = "";
                    view.tabControl1_SelectedIndex = 1;
                    Assert.Equal("L1", l1.Text);

                    // a tab's close button closes it; All Controls brings it back in its place
                    Click(Get(sats, "buttonClose"));
                    Assert.DoesNotContain("Satellites", Tabs(view));
                    Click(Get(view, "menuItemPMAllControls"));
                    // Index 1 checks that the tab comes back in its former place, not at the end
                    // of the list.
                    Assert.Equal("Satellites", Tabs(view)[1]);

                    // Save Settings saves at once, without a dialog left open
                    Click(Get(view, "menuItemSaveSettings"));
                    // $JSAVE reaching the receiver within one second shows the save ran without
                    // waiting on the dialog.
                    Assert.True(rig.Receiver.WaitForCommand("$JSAVE", 1000));
                    Assert.DoesNotContain(Application.OpenForms.OfType<SaveSettingsControlView>(), f => f.Visible);
                }
                finally { End(view); }
            }
        }

        [Fact]
        public void QuickConfigBuildsItsTabsInControlTypesOrderAndTheDialogRemembersTheAddress()
        {
            using (var rig = new Rig())
            {
                MainFormView view = Start(dlg => { Connect(dlg, rig.Receiver.Port); Click(Get(dlg, "buttonQuickConfig")); });
                try
                {
                    Assert.True(db.OperatingInConfigMinMode);
                    // Quick config has nine tabs; Position, Satellites, SBAS, Precision and Plot
                    // are absent.
                    Assert.Equal(new[] { "PortA [THIS]", "PortB [OTHER]", "PortC", "PortU", "RX Config", "Terminal", "Link", "Log - Messages", "About" }, Tabs(view));
                    List<int> slots = Slots(view);
                    Assert.Equal(slots.OrderBy(i => i), slots);
                    // Unlike full mode, quick config is expected not to have sent $JBIN,1,1.
                    Assert.DoesNotContain("$JBIN,1,1", rig.Receiver.ReceivedLines());
                }
                finally { End(view); }
                // the next start's dialog restores the connection type, IP and port
                using (var dlg = new ConnectionControlView())
                {
                    // The dialog is built after the first window has ended, so these values can
                    // only come from what that session stored.
                    Assert.Equal((int)ConnectionDeviceType.TCPIP_CONNECTION, dlg.comboBoxConnectionType_SelectedIndex);
                    Assert.Equal("127.0.0.1", dlg.textBoxIP_Text);
                    Assert.Equal(rig.Receiver.Port.ToString(), dlg.textBoxPort_Text);
                }
            }
        }

        [Fact]
        public void ConnectionDialogCancelWhileSearchingAndAWrongIPGiveTheirStatus()
        {
            using (var rig = new Rig())
            using (var dlg = new ConnectionControlView())
            {
                dlg.Show();
                var release = new System.Threading.ManualResetEvent(false);
                // The thread holds the receiver's Sync lock and waits inside it, so anything
                // needing that lock is blocked until release.Set.
                new System.Threading.Thread(() => { lock (rig.Receiver.Sync) release.WaitOne(); }).Start();   // nothing answers $JK
                dlg.comboBoxConnectionType_SelectedIndex = (int)ConnectionDeviceType.TCPIP_CONNECTION;
                dlg.textBoxIP_Text = "127.0.0.1";
                dlg.textBoxPort_Text = rig.Receiver.Port.ToString();
                Click(Get(dlg, "buttonSearch"));
                // While a search runs, the same button reads Cancel, and the second click at 398
                // uses it to cancel.
                Assert.Equal("Cancel", dlg.buttonSearch_Text);
                Assert.True(Rig.WaitFor(() => dlg.labelStatusLine2_Text == "Searching for receiver...", 3000));
                Click(Get(dlg, "buttonSearch"));
                Assert.True(Rig.WaitFor(() => dlg.labelStatusLine1_Text == "Connect Cancelled.", 3000), dlg.labelStatusLine1_Text);
                Assert.Equal("Connect", dlg.buttonSearch_Text);
                release.Set();

                // 256 is outside the 0–255 range of an IPv4 octet, so the address fails. The
                // status names the IP address, and the IP box is enabled again for correction.
                dlg.textBoxIP_Text = "127.0.0.256";
                Click(Get(dlg, "buttonSearch"));
                Assert.True(Rig.WaitFor(() => dlg.labelStatusLine1_Text == "Connect Cancelled.", 3000), dlg.labelStatusLine1_Text);
                Assert.Contains("IP address", dlg.labelStatusLine2_Text);
                Assert.True(dlg.textBoxIP_Enabled);

                Connect(dlg, rig.Receiver.Port);
                // Clicking after a receiver is found also cancels: the full-mode button hides, and
                // the button text returns to Connect.
                Click(Get(dlg, "buttonSearch"));           // Cancel once the receiver is found
                Assert.False(((Button)Get(dlg, "buttonGoToPocketMAX")).Visible);
                Assert.True(Rig.WaitFor(() => dlg.buttonSearch_Text == "Connect", 3000), dlg.buttonSearch_Text);
            }
        }

        [Fact]
        public void DemoWithTheBuiltInCaptureFillsTheDatabaseAndBuildsTheVR1010Tabs()
        {
            // No rig is needed, because the demo plays its built-in capture instead of a receiver.
            MainFormView view = Start(dlg =>
            {
                Click(Get(dlg, "buttonDemo"));
                Click(Get(dlg, "buttonDemoFileOK"));    // Built-In Demo File is chosen
                Click(Get(dlg, "buttonGoToPocketMAX"));
            });
            try
            {
                Assert.True(db.runningInDemoMode);
                Assert.True(Rig.WaitFor(() => Math.Abs(db.Latitude - 51.0) < 0.01 && db.GNSSSatellitesUsed > 0, 3000));
                Assert.True(db.VR1010);
                // The capture is of a VR1010, so the tabs include CAN and have no port tabs.
                Assert.Equal(new[] { "Position", "Satellites", "CAN", "RX Config", "SBAS", "Terminal", "Precision", "Plot", "Log - Messages", "About" }, Tabs(view));
            }
            finally { End(view); }
        }

        [Fact]
        public void DemoWithACaptureFileChosenInTheFileDialog()
        {
            // The GUID in "N" form (32 hex digits, no dashes) keeps the file name unique per run.
            string file = Path.Combine(Path.GetTempPath(), "pm3-demo-" + Guid.NewGuid().ToString("N") + ".bin");
            // Writes the same DemoVR1010 bytes the built-in demo uses, so this test differs from
            // the previous one only in how the file is chosen.
            File.WriteAllBytes(file, (byte[])typeof(MainFormView).Assembly.GetType("PM3.Properties.Resources").GetProperty("DemoVR1010", Any).GetValue(null));
            try
            {
                MainFormView view = Start(dlg =>
                {
                    Click(Get(dlg, "buttonDemo"));
                    // Registered before selecting <Browse...> at 454, the step that is expected to
                    // open the file dialog.
                    WhenOpen<CustomControls.OpenFileDialogCEView>(fd =>
                    {
                        // the folder tree starts at the root, one level read; the temp folder is below it
                        TreeNode root = fd.treeView1_Nodes[0];
                        // TrimEnd('/') makes GetFileName yield the folder's name: "/tmp/" becomes
                        // "/tmp", giving "tmp". Single throws unless exactly one child node has
                        // that name.
                        TreeNode tmp = root.Nodes.Cast<TreeNode>().Single(n => n.Text == Path.GetFileName(Path.GetTempPath().TrimEnd('/')));
                        fd.treeView1_SelectedNode = tmp;
                        fd.textBox1_Text = Path.GetFileName(file);
                        Click(Get(fd, "menuItem1"));
                    });
                    dlg.comboBoxDemoFileOptions_SelectedIndex = 1;      // <Browse...>
                    Click(Get(dlg, "buttonGoToPocketMAX"));
                });
                try
                {
                    Assert.True(db.runningInDemoMode);
                    Assert.True(Rig.WaitFor(() => Math.Abs(db.Latitude - 51.0) < 0.01, 3000));
                    // A CAN tab shows the chosen file was read as the VR1010 capture.
                    Assert.Contains("CAN", Tabs(view));
                }
                finally { End(view); }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ExitAndTheCloseButtonOpenTheSaveSettingsDialogAndLoadProfileOpensTheFileDialog()
        {
            using (var rig = new Rig())
            {
                MainFormView view = Start(dlg => { Connect(dlg, rig.Receiver.Port); Click(Get(dlg, "buttonQuickConfig")); });
                try
                {
                    foreach (string item in new[] { "menuItemPMExit", "pictureBoxCloseButton1" })
                    {
                        bool shown = false;
                        // Registered again on each pass, since each click opens a new dialog;
                        // Cancel is clicked on it.
                        WhenOpen<SaveSettingsControlView>(f => { shown = true; Click(Get(f, "buttonCancel")); });
                        Click(Get(view, item));
                        Assert.True(shown, item);
                        Assert.True(view.Visible, item);        // Cancel keeps the window
                    }
                    bool opened = false;
                    // Setting DialogResult to Cancel closes the modal file dialog without choosing
                    // a file.
                    WhenOpen<CustomControls.OpenFileDialogCEView>(f => { opened = true; f.DialogResult = DialogResult.Cancel; });
                    Click(Get(view, "menuItemPMLoadProfile"));
                    Assert.True(opened);
                }
                finally { End(view); }
            }
        }

        [Fact]
        public void NoDataResendsTheSetupAfter3sAndOpensTheTimeoutDialogThatClosesWhenDataReturns()
        {
            using (var rig = new Rig())
            {
                MainFormView view = Start(dlg => { Connect(dlg, rig.Receiver.Port); Click(Get(dlg, "buttonGoToPocketMAX")); });
                try
                {
                    Assert.True(rig.Receiver.WaitForCommand("$JBIN,1,1", 5000));
                    // Counts the $JBIN,1,1 lines received so far; a resent setup raises the count.
                    Func<int> setups = () => rig.Receiver.ReceivedLines().Count(l => l == "$JBIN,1,1");
                    int before = setups();
                    var release = new System.Threading.ManualResetEvent(false);
                    var paused = new System.Threading.Thread(() => { lock (rig.Receiver.Sync) release.WaitOne(); });
                    paused.Start();                             // the stand-in neither sends nor reads
                    bool opened = false, closedItself = false;
                    WhenOpen<ConnectionTimeoutControlView>(f =>
                    {
                        opened = true;
                        release.Set();
                        closedItself = Rig.WaitFor(() => f.DialogResult == DialogResult.Cancel && f.FormDialogResult == FormDialogResult.Close, 5000);
                    });
                    // Allows 20 seconds for the dialog to open, well beyond the three seconds
                    // without data.
                    Assert.True(Rig.WaitFor(() => opened, 20000));
                    Assert.True(closedItself);
                    Assert.True(setups() > before, "message setup not resent");
                    Assert.True(view.Visible);
                }
                finally { End(view); }
            }
        }

        [Fact]
        public void TimeoutDialogIgnoreKeepsTheLinkAndReConnectClosesIt()
        {
            using (var rig = new Rig())
            {
                // Both dialogs below share this one connection, so the second starts with
                // IgnoreTimeout already set by Ignore.
                SerialConnection conn = rig.Connect();
                using (var dlg = new ConnectionTimeoutControlView(conn))
                {
                    dlg.Show();
                    Click(Get(dlg, "buttonIgnore"));
                    Assert.True(conn.Stream.IgnoreTimeout);
                    Assert.True(conn.Stream.IsOpen);
                    Assert.Equal(FormDialogResult.Close, dlg.FormDialogResult);
                }
                using (var dlg = new ConnectionTimeoutControlView(conn))
                {
                    dlg.Show();
                    Click(Get(dlg, "buttonReConnect"));
                    // ReConnect clears IgnoreTimeout and closes the stream, reporting Disconnect
                    // rather than Close.
                    Assert.False(conn.Stream.IgnoreTimeout);
                    Assert.False(conn.Stream.IsOpen);
                    Assert.Equal(FormDialogResult.Disconnect, dlg.FormDialogResult);
                }
            }
        }

        // The version check goes over https: the web stand-in's self-signed certificate is trusted here, and no other.
        static bool TrustTheWebStandIn(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // GetCertHashString is the SHA-1 thumbprint in hex. A match is accepted whatever the
            // chain errors, and any other certificate is refused.
            return certificate.GetCertHashString() == WebServer.Certificate.GetCertHashString();
        }

        static Type Checker
        {
            // Looked up by name; if the name did not exist, GetType would return null and the
            // calls on Checker would throw.
            get { return typeof(MainFormView).Assembly.GetType("VersionControl.VersionChecker"); }
        }

        [Fact]
        public void VersionCheckSaysSoOnlyForANewerVersionAndTheErrorReportIsPosted()
        {
            var web = new WebServer("9.9.9.9");
            web.Start(0);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + web.Port);   // as Mono does with http_proxy
            // This callback is process-wide, so the finally block resets it to null along with the
            // proxy.
            ServicePointManager.ServerCertificateValidationCallback = TrustTheWebStandIn;
            try
            {
                string caption = null;
                // Matches any form whose caption starts with "New Software", records the caption
                // and closes the form so the call can return.
                WhenOpen<Form>(f => { if (f.Text.StartsWith("New Software")) { caption = f.Text; f.Close(); } });
                // The true argument lets Activator use a non-public constructor.
                object checker = Activator.CreateInstance(Checker, true);
                Checker.GetMethod("bXmlVersionUpdate").Invoke(checker, new object[] { "PM3", "0.0.0.0", true, false });
                Assert.Equal("New Software Available for PM3", caption);

                web.Version = "0.0.0.0";
                checker = Activator.CreateInstance(Checker, true);
                Assert.False((bool)Checker.GetMethod("bXmlVersionUpdate").Invoke(checker, new object[] { "PM3", "0.0.0.0", true, false }));
                Assert.Equal(2, web.Received.Count(r => r.Url.StartsWith("https://") && r.Url.EndsWith(WebServer.ManifestSuffix)));

                // PostError is invoked with a null target, so it is static; it must report
                // success.
                Assert.True((bool)Checker.GetMethod("PostError").Invoke(null, new object[] { new InvalidOperationException("boom") }));
                // The post is the newest request, so it is last in Received.
                WebRequestRecord post = web.Received.Last();
                Assert.Equal("POST", post.Method);
                Assert.Contains("ErrorMessage=boom", post.Body);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                ServicePointManager.ServerCertificateValidationCallback = null;
                web.Stop();
            }
        }

        [Fact]
        public void ProgramChecksTheVersionAtStartUnlessVNAndTheDialogExitEndsIt()
        {
            var web = new WebServer("0.0.0.0");
            web.Start(0);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + web.Port);
            ServicePointManager.ServerCertificateValidationCallback = TrustTheWebStandIn;
            MethodInfo main = typeof(MainFormView).Assembly.GetType("PM3.Program").GetMethod("Main", Any);
            try
            {
                foreach (string[] args in new[] { new[] { "/vN" }, new string[0] })
                {
                    WhenOpen<ConnectionControlView>(dlg => Click(Get(dlg, "menuItemExit")));
                    main.Invoke(null, new object[] { args });       // returns when Exit ends the program
                    // Counts are cumulative: 0 after the /vN run, 1 after the plain run.
                    int expected = args.Length == 0 ? 1 : 0;
                    Assert.True(Rig.WaitFor(() => web.Received.Count == expected, 3000));
                }
                // Exactly one request in total shows that only the start without /vN checked the
                // version.
                Assert.Single(web.Received);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                ServicePointManager.ServerCertificateValidationCallback = null;
                web.Stop();
            }
        }
    }
}
