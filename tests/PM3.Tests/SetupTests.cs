/*
 * Drives the setup, receiver configuration, base, S320, save and disconnect, profile load,
 * terminal and logging screens over a loopback TCP connection built by Rig. It checks what reached
 * the Receiver (its State, Saved and received lines, read under Receiver.Sync) and what the
 * screens show afterwards. Each test opens a Rig, calls Launch to connect and set the database
 * mode, and hosts the view on a shown form. It then edits grid rows with Change, sets non-public
 * controls through reflection and clicks by invoking Control.OnClick. Message boxes and file
 * dialogs block in modal loops, so WinForms timers answer them from inside those loops.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCode;
using CustomControls;
using ReceiverStub;
using Xunit;

namespace PM3.Tests
{
    /// <summary>Setup, configuration, terminal, logging and profile screens against the receiver stand-in.</summary>
    public class SetupTests
    {
        /// <summary>Connects and does what the connection dialog's Config button does before the screens load.</summary>
        static SerialConnection Launch(Rig rig)
        {
            // Connect waits for the connection and stores the receiver's original config before
            // the screens read anything.
            SerialConnection conn = rig.Connect();
            // Setup mode, not full mode. The full-mode test below switches this back on by itself.
            rig.Db.runningInFullPocketMax = false;
            // Lets JSHOW replies update the database, so screens that requery after a save show
            // the receiver's new values.
            rig.Db.JshowMessagesUpdateEnabled = true;
            return conn;
        }

        /// <summary>Puts a screen on a shown form, as the main window's tab does.</summary>
        static Form Host(Control c)
        {
            // A fixed size gives the docked screen room to lay out its grid and panels.
            var f = new Form { Width = 800, Height = 600 };
            c.Dock = DockStyle.Fill;
            f.Controls.Add(c);
            f.Show();
            // The condition is never true, so this only pumps the message loop for 200 ms. Load
            // handlers, timers and Invoke calls queued by the screen run here. The false result is
            // ignored.
            Rig.WaitFor(() => false, 200);
            return f;
        }

        /// <summary>Clicks a button of a layout that keeps it in a non-public field.</summary>
        static void Click(object view, string field)
        {
            // Rig.Get searches the view's type and its base types for the field, public or not,
            // and throws MissingFieldException if none has it.
            Click((Control)Rig.Get(view, field));
        }

        static void Click(Control c)
        {
            // OnClick is protected, so it is called through reflection. It raises Click directly,
            // which works for check boxes and other controls that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Edits the Change column of a grid row as the grid's combo box does.</summary>
        static void Change(CustomRowCollection rows, string row, string text)
        {
            // Items[2] is the Change column and Items[1] the Current column. First throws if no
            // row has that name.
            rows.First(r => r.Name == row).Items[2].Text = text;
        }

        static string Current(CustomRowCollection rows, string row)
        {
            return rows.First(r => r.Name == row).Items[1].Text;
        }

        static void Save(SerialConnection conn)
        {
            // Calls the save handler directly on a shown view rather than going through its
            // button, and closes the view once it returns.
            var save = new SaveSettingsControlView(conn);
            save.Show();
            save.OnButtonSaveClick();
            save.Close();
        }

        [Fact]
        public void PortTabsSendTheirChangesOnSaveAndShowTheRequeriedValues()
        {
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var a = new SetupPortAControlView();
                var b = new SetupPortBControlView();
                var c = new SetupPortCControlView();
                var u = new SetupPortUControlView();
                using (Host(a)) using (Host(b)) using (Host(c)) using (Host(u))
                {
                    // Port A's title marks it as the port this connection uses.
                    Assert.Equal("Port A - [THIS PORT]", a.labelTitle_Text);
                    // The Current column is filled from the receiver's replies while connecting;
                    // port B starts at 19200.
                    Assert.Equal("19200", Current(b.propertiesControlView1_Rows, "BaudRate"));
                    Change(a.propertiesControlView1_Rows, "BaudRate", "38400");
                    Change(a.propertiesControlView1_Rows, "GSA", "5 Hz");
                    Change(b.propertiesControlView1_Rows, "GGA", "2 Hz");
                    Change(c.propertiesControlView1_Rows, "BaudRate", "57600");
                    Change(u.propertiesControlView1_Rows, "Bin1", "1 Hz");
                    Change(u.propertiesControlView1_Rows, "BaudRate", "38400");
                    Save(conn);
                    // State and Saved are read under Receiver.Sync so the receiver's handling of
                    // incoming commands can't change them mid-check.
                    lock (rig.Receiver.Sync)
                    {
                        RxState s = rig.Receiver.State;
                        Assert.Equal(38400, s.Baud["PORTA"]);
                        Assert.Equal(5, s.Rate("PORTA", "GPGSA"));
                        Assert.Equal(2, s.Rate("PORTB", "GPGGA"));
                        Assert.Equal(57600, s.Baud["PORTC"]);
                        // Binary messages are keyed by their number, so Bin1 is looked up as "1".
                        Assert.Equal(1, s.Rate("PORTU", "1"));
                        // Saved holds what the receiver persisted, so the save also sent a save
                        // command after the changes.
                        Assert.Equal(5, rig.Receiver.Saved.Rate("PORTA", "GPGSA"));
                    }
                    // A timeout of 0 checks only the lines already received. Port B's baud was not
                    // edited, so no baud command for it may go out.
                    Assert.False(rig.Receiver.WaitForCommand("$JBAUD,19200,PORTB", 0));
                    // After saving, the screens requery the receiver. The grid refreshes
                    // asynchronously, so the test waits up to 3 s for the new rate.
                    Assert.True(Rig.WaitFor(() => Current(a.propertiesControlView1_Rows, "GSA") == "5 Hz", 3000));
                    Assert.Equal("2 Hz", Current(b.propertiesControlView1_Rows, "GGA"));
                    Assert.Equal("38400", Current(u.propertiesControlView1_Rows, "BaudRate"));

                    // All Off sets every message row's Change column to "Off" and, as checked
                    // next, sets the port B rate in the database to 0.
                    Click(b, "buttonAllOff");
                    Assert.Equal("Off", b.propertiesControlView1_Rows.First(r => r.Name == "GGA").Items[2].Text);
                    Assert.Equal(0f, rig.Db.DataConfigPortB.fGGARate);
                }
            }
        }

        static ReceiverOptions S320()
        {
            // Options describing an S320 receiver, shared by the two S320 tests.
            return new ReceiverOptions { Engine = "DF3", InUseApp = "RTKBAS", OtherApp = "WAAS", Subscription = 0x6C, Diff = "RTK", ControlVersion = "S320_1.00" };
        }

        [Fact]
        public void S320BluetoothPortsAndAboutWork()
        {
            using (var rig = new Rig(S320()))
            {
                SerialConnection conn = Launch(rig);
                // The database marks the connection as S320 from what this receiver reports while
                // connecting.
                Assert.True(rig.Db.S320);
                var bt1 = new SetupPortBT1ControlView();
                var bt2 = new SetupPortBT2ControlView();
                var about = new S320AboutControlView(conn);
                using (Host(bt1)) using (Host(bt2)) using (Host(about))
                {
                    Assert.Equal("YES", Current(about.propertiesControlView1_Rows, "GSM"));
                    Change(bt1.propertiesControlView1_Rows, "GGA", "1 Hz");
                    Change(bt2.propertiesControlView1_Rows, "BaudRate", "115200");
                    Save(conn);
                    // A baud change on BT2 is not sent as a plain $JBAUD. It is wrapped in $JRELAY
                    // and goes out through PORTC.
                    Assert.True(rig.Receiver.WaitForCommand("$JRELAY,PORTC,$JBAUD,115200,BT2", 0));
                    lock (rig.Receiver.Sync)
                    {
                        Assert.Equal(1, rig.Receiver.State.Rate("BT1", "GPGGA"));
                        Assert.Equal(115200, rig.Receiver.State.Baud["BT2"]);
                    }
                    // Waits for BT1's grid to show the requeried rate, since the refresh comes
                    // after the save.
                    Assert.True(Rig.WaitFor(() => Current(bt1.propertiesControlView1_Rows, "GGA") == "1 Hz", 3000));
                    Assert.Equal("115200", Current(bt2.propertiesControlView1_Rows, "BaudRate"));
                }
            }
        }

        /// <summary>Answers the next message boxes with their default (Enter) from the UI loop.</summary>
        static Timer AnswerMessageBoxes(Keys key)
        {
            // This is the WinForms timer, so it ticks inside a message box's modal loop and can
            // close the box from there.
            var t = new Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                // The form list is copied first because setting DialogResult closes a form and
                // changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name.Contains("MessageBox")) { f.DialogResult = key == Keys.Y ? DialogResult.Yes : DialogResult.No; }
            };
            // The caller disposes the timer with using, which stops it from answering later boxes.
            // Only Keys.Y answers Yes; Enter, N and any other key answer No.
            t.Start();
            return t;
        }

        [Fact]
        public void RxConfigChangesGoOutOnSaveAndFactoryResetRequeries()
        {
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var view = new ReceiverConfigControlView(conn);
                using (Host(view))
                {
                    CustomRowCollection rows = view.propertiesControlView1_Rows;
                    // The elevation mask starts at the receiver's value of 5.
                    Assert.Equal("5", Current(rows, "ElevationMask"));
                    Change(rows, "DiffSource", "NONE");
                    Change(rows, "ElevationMask", "10");
                    Change(rows, "Decimals", "5");
                    Change(rows, "GPSOnlyMode", "YES");
                    // These clicks untick CMR and GALE1BC, so the save must leave both out of the
                    // receiver's included lists.
                    Click(view, "checkBoxCMR");
                    Click(view.CheckBoxList.First(c => c.Text == "GALE1BC"));

                    // a PPS width out of range is refused when the edit box is left
                    var grid = (PropertiesControlView)Rig.Get(view, "propertiesControlView1");
                    // Selecting the PPS row opens the grid's edit box on it. Typing 5000 and then
                    // deselecting the row commits the edit, and the commit must refuse the value.
                    ListViewItem pps = grid.listView1_Items[rows.IndexOf(rows.First(r => r.Name == "PPSWidth"))];
                    pps.Selected = true;
                    grid.textBox1_Text = "5000";
                    pps.Selected = false;
                    Assert.NotEqual("5000", rows.First(r => r.Name == "PPSWidth").Items[2].Text);
                    // Only the rows changed above should go out. The lock block checks each of
                    // them in the receiver's state.
                    Save(conn);
                    lock (rig.Receiver.Sync)
                    {
                        RxState s = rig.Receiver.State;
                        Assert.Equal("NONE", s.DiffSource);
                        Assert.Equal("10", s.Settings["JMASK"]);
                        Assert.Equal(5, s.Decimals);
                        Assert.Contains("GPSONLY", s.Modes);
                        Assert.DoesNotContain("CMR", s.Included["JDIFFX"]);
                        Assert.DoesNotContain("GALE1BC", s.Included["JSIGNAL"]);
                    }
                    // The grid shows 10 only after the post-save requery, so the test waits up to
                    // 3 s.
                    Assert.True(Rig.WaitFor(() => Current(rows, "ElevationMask") == "10", 3000));

                    // Mask 20 is set and saved on the receiver side, so a factory reset followed
                    // by a requery should bring 20 back onto the screen.
                    rig.Receiver.Handle("$JMASK,20");
                    rig.Receiver.Handle("$JSAVE");
                    using (AnswerMessageBoxes(Keys.Y))
                        Click(view, "buttonFactoryReset");
                    // Allows 1 s for the boot reset to reach the receiver.
                    Assert.True(rig.Receiver.WaitForCommand("$JRESET,BOOT", 1000));
                    // The screen requeries after the reset and shows the saved value.
                    Assert.True(Rig.WaitFor(() => Current(rows, "ElevationMask") == "20", 3000));
                }
            }
        }

        [Fact]
        public void AboutShowsVersionsApplicationsAndSubscriptionsFromTheReceiver()
        {
            using (var rig = new Rig(new ReceiverOptions { Subscription = 0x40 }))
            {
                Launch(rig);
                // Every value checked below comes from the receiver: its applications, engine,
                // system version, serial number and subscriptions.
                IAboutControlView view = new AboutControlView();
                using (Host((Control)view))
                {
                    Assert.Equal("WAAS 1.0Aa01a", view.textBoxApplication1_Text);
                    Assert.StartsWith("RTKBAS", view.textBoxApplication2_Text);
                    Assert.Equal("SX2", view.textBoxReceiverEngine_Text);
                    Assert.Equal("STUB-1.0", view.textBoxReceiverSysver_Text);
                    Assert.Equal("12345678", view.textBoxSerialNumber_Text);
                    Assert.Equal("MULTI-GNSS", view.textBoxRxSubscriptions_Text.Trim());
                }
            }
        }

        [Fact]
        public void BaseSetsANewReferencePositionOnTheReceiver()
        {
            using (var rig = new Rig(new ReceiverOptions { Engine = "DF3", InUseApp = "RTKBAS", OtherApp = "WAAS", Subscription = 0x6C, Diff = "NONE" }))
            {
                SerialConnection conn = Launch(rig);
                IBaseControlView view = new BaseControlView(conn);
                using (Host((Control)view))
                {
                    // Index 2 takes plain decimal degrees, as the input values show.
                    view.comboBoxDMS_SelectedIndex = 2;
                    view.textBoxLatitude_Text = "50.5";
                    view.textBoxLongitude_Text = "-113.25";
                    view.textBoxHeight_Text = "1010.5";
                    Click(view, "buttonSetNewReference");
                    // The new reference reaches the receiver as latitude, longitude and height in
                    // that order.
                    lock (rig.Receiver.Sync) Assert.Equal("50.5,-113.25,1010.5", rig.Receiver.State.BaseRef);
                    // The database's known-coordinates list is updated after the screen requeries,
                    // so the test polls for up to 5 s with a 1e-6 tolerance.
                    Assert.True(Rig.WaitFor(() => Math.Abs(rig.Db.BaseKnownCoordinatesList[0].dLatitude - 50.5) < 1e-6, 5000));

                    // a latitude between 0 and -1 keeps its sign in D M S
                    view.comboBoxDMS_SelectedIndex = 0;
                    // 0 degrees plus 30/60 gives 0.5. The leading minus must stay, even though the
                    // degree part is 0, so the result is -0.5. The longitude works out to -113.25,
                    // and the height text box still holds 1010.5.
                    view.textBoxLatitude_Text = "-0 30 0";
                    view.textBoxLongitude_Text = "-113 15 0";
                    Click(view, "buttonSetNewReference");
                    lock (rig.Receiver.Sync) Assert.Equal("-0.5,-113.25,1010.5", rig.Receiver.State.BaseRef);
                }
            }
        }

        [Fact]
        public void S320SetupWritesTheChangedSettingsAndSmsIsRelayed()
        {
            using (var rig = new Rig(S320()))
            {
                SerialConnection conn = Launch(rig);
                var view = new S320UIControlView(conn);
                using (Host(view))
                {
                    Change(view.propertiesControlView1_Rows, "Buzzer", "OFF");
                    // Index 3 of the setup combo box, with the Buzzer row changed above, is the
                    // setup this test runs when buttonSetup is clicked.
                    view.comboBoxSetup_SelectedIndex = 3;
                    // The message box raised during setup is answered No.
                    using (AnswerMessageBoxes(Keys.N))
                        Click(view, "buttonSetup");
                    lock (rig.Receiver.Sync) Assert.Equal("OFF", rig.Receiver.State.Settings["JBUZZER"]);
                    Assert.Equal("OFF", Current(view.propertiesControlView1_Rows, "Buzzer"));
                    // After setup, the GSM mode in the database reads LINK and the button caption
                    // becomes "Update".
                    Assert.Equal("LINK", rig.Db.DataS320Config.sGSMMode);
                    Assert.Equal("Update", view.buttonSetup_Text);

                    view.comboBoxRecipientSMS_Text = "5550002";
                    view.comboBoxSendSMS_Text = "HELLO";
                    Click(view, "buttonSendSMS");
                    // The SMS goes out wrapped in $JRELAY through PORTC, with the recipient and
                    // text taken from the two combo boxes.
                    Assert.True(rig.Receiver.WaitForCommand("$JRELAY,PORTC,$JSMS,SEND,5550002,HELLO", 1000));
                }
            }
        }

        [Fact]
        public void SaveIsRefusedWhileLoggingAndSaveAndDisconnectWritesSavesAndCloses()
        {
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var view = new SaveSettingsControlView(conn);
                view.Show();
                // A pending change is set up while logging is on, so a refused save is visible as
                // no $JASC for port B.
                rig.Db.DataConfigPortB.sGGARate = "2 Hz";
                rig.Db.LoggingData = true;
                // Any key other than Y answers No, so the refusal box is closed from the UI loop.
                using (AnswerMessageBoxes(Keys.Enter))
                    Click(view, "buttonSave");
                // Waits 300 ms and expects no $JASC, meaning nothing was sent. The save button
                // must be enabled again.
                Assert.False(rig.Receiver.WaitForCommand("$JASC,GPGGA,2", 300));
                Assert.True(view.buttonSave_Enabled);

                rig.Db.LoggingData = false;
                // With logging off, Save & Disconnect persists the change, closes the stream and
                // reports Disconnect to the caller.
                Click(view, "buttonSaveDisconnect");
                lock (rig.Receiver.Sync) Assert.Equal(2, rig.Receiver.Saved.Rate("PORTB", "GPGGA"));
                Assert.False(conn.Stream.IsOpen);
                Assert.Equal(FormDialogResult.Disconnect, view.FormDialogResult);
                view.Close();
            }
        }

        [Fact]
        public void DisconnectWithoutSaveRestoresTheReceiversMessagesInFullMode()
        {
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                rig.Db.runningInFullPocketMax = true;
                // In full mode this turns on the messages the program needs, which includes Bin1
                // on port A, as checked next.
                conn.Configurator.SetupRequiredMessages(false);
                lock (rig.Receiver.Sync) Assert.Equal(1, rig.Receiver.State.Rate("PORTA", "1"));
                var view = new SaveSettingsControlView(conn);
                view.Show();
                // Disconnecting without saving puts back the original messages stored when
                // connecting: Bin1 goes off and GPGGA returns to 1 Hz. No $JSAVE is sent.
                Click(view, "buttonDisconnect");
                lock (rig.Receiver.Sync)
                {
                    Assert.Equal(0, rig.Receiver.State.Rate("PORTA", "1"));
                    Assert.Equal(1, rig.Receiver.State.Rate("PORTA", "GPGGA"));
                }
                Assert.DoesNotContain("$JSAVE", rig.Receiver.ReceivedLines());
                Assert.False(conn.Stream.IsOpen);
                Assert.Equal(FormDialogResult.Disconnect, view.FormDialogResult);
                view.Close();
            }
        }

        [Fact]
        public void CancelSendsNothingAndSwapAppsSwitchesTheReceiversApplication()
        {
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                // The count of lines received so far, to compare against after Cancel.
                int sent = rig.Receiver.ReceivedLines().Length;
                var view = new SaveSettingsControlView(conn);
                view.Show();
                Click(view, "buttonCancel");
                Assert.Equal(FormDialogResult.Close, view.FormDialogResult);
                // Pumps the loop for 200 ms so any queued send would have gone out before the line
                // count is compared.
                Rig.WaitFor(() => false, 200);
                Assert.Equal(sent, rig.Receiver.ReceivedLines().Length);

                // A thread without a message loop that reads the context leaves it on the window's thread.
                SynchronizationContext other = null;
                var reader = new System.Threading.Thread(() => other = SynchronizationContext.Current);
                reader.Start();
                reader.Join();
                // Assert.Same compares references, so the view's non-public context field must be
                // the object the other thread read.
                Assert.Same(Rig.Get(view, "context"), other);
                view.Close();

                view = new SaveSettingsControlView(conn);
                view.Show();
                // Swap Apps makes the receiver's other application the one in use, and then
                // reports Disconnect.
                Click(view, "buttonSwapApps");
                lock (rig.Receiver.Sync) Assert.Equal("RTKBAS", rig.Receiver.State.InUseApp);
                Assert.Equal(FormDialogResult.Disconnect, view.FormDialogResult);
                view.Close();
            }
        }

        [Fact]
        public void SaveConfigFileWritesTheProfileChosenInTheFileDialogAndDisconnects()
        {
            // A unique name, so the file dialog's lookup and the later delete can only touch this
            // test's file.
            string name = "pm3-profile-" + Guid.NewGuid().ToString("N") + ".txt";
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                rig.Db.DataRxConfig.MaskAngle = "12";
                var view = new SaveSettingsControlView(conn);
                view.Show();
                // The file dialog opens modally inside the save-profile click, which does not
                // return until the dialog closes. The timer is started before the click so it can
                // fill in and confirm the dialog from inside that modal loop.
                Rig.WhenOpen<SaveFileDialogCEView>(fd =>
                {
                    // The trailing '/' is trimmed so GetFileName returns the temp folder's own
                    // name and not an empty string.
                    string tmp = System.IO.Path.GetFileName(System.IO.Path.GetTempPath().TrimEnd('/'));
                    // Picks the temp folder among the first root node's children. Single throws if
                    // no node, or more than one, has that name.
                    fd.treeView1_SelectedNode = fd.treeView1_Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == tmp);
                    fd.textBox1_Text = name;
                    // menuItem1 confirms the dialog with the chosen folder and file name.
                    Rig.Click(Rig.Get(fd, "menuItem1"));
                });
                Click(view, "buttonSaveProfile");
                // The profile file holds the mask set in the database, and the receiver has saved
                // it too. The dialog is then closed with Disconnect.
                Assert.Contains("$JMASK,12", System.IO.File.ReadAllText(file));
                lock (rig.Receiver.Sync) Assert.Equal("12", rig.Receiver.Saved.Settings["JMASK"]);
                Assert.False(conn.Stream.IsOpen);
                Assert.Equal(FormDialogResult.Disconnect, view.FormDialogResult);
                view.Close();
            }
            System.IO.File.Delete(file);
        }

        [Fact]
        public void AProfileWrittenFromTheSettingsLoadsBackOnAnotherReceiver()
        {
            // GetTempFileName creates an empty file, which WriteOutConfigToFile then fills.
            string file = System.IO.Path.GetTempFileName();
            using (var rig = new Rig())
            {
                Launch(rig);
                rig.Db.DataRxConfig.MaskAngle = "12";
                rig.Db.DataConfigPortA.sGSARate = "5 Hz";
                rig.Db.DataConfigPortB.sGGARate = "2 Hz";
                // Writes the profile from the database settings changed just above, on the first
                // receiver.
                rig.Db.WriteOutConfigToFile(file);
            }
            System.IO.File.WriteAllText(file, "; written by the save dialog\r\n" + System.IO.File.ReadAllText(file) + "WAIT,1S\r\n");
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var view = new LoadConfigControlView(conn);
                // The load runs in the background once started. buttonClose is enabled only when
                // it ends, so the test waits on that for up to 60 s.
                view.Start(file);
                view.Show();
                Assert.True(Rig.WaitFor(() => view.buttonClose_Enabled, 60000));
                lock (rig.Receiver.Sync)
                {
                    RxState s = rig.Receiver.State;
                    Assert.Equal("12", s.Settings["JMASK"]);
                    Assert.Equal(5, s.Rate("PORTA", "GPGSA"));
                    Assert.Equal(2, s.Rate("PORTB", "GPGGA"));
                }
                Assert.Contains("$JMASK,12\r\n", view.textBoxFileData_Text);
                Assert.Contains("Waiting 1 seconds...", view.textBoxFileData_Text);
                Assert.DoesNotContain("written by", view.textBoxFileData_Text);
                // The JSHOW replies seen during the load update the database's mask to 12.
                Assert.Equal(12, rig.Db.DataRxConfig.iMaskAngle);
                // Disconnect & Close closes the stream and reports Disconnect.
                Click(view, "buttonDisconnectClose");
                Assert.False(conn.Stream.IsOpen);
                Assert.Equal(FormDialogResult.Disconnect, view.FormDialogResult);
                view.Close();
            }
            System.IO.File.Delete(file);
        }

        [Fact]
        public void TerminalSendsCommandsAndHotKeysShowsRepliesAndKeepsTheHotKeys()
        {
            // The hot keys live in a shared singleton. The test's changes are undone in finally so
            // later runs see the old name and value.
            HotKeyRegistryHandler keys = HotKeyRegistryHandler.Instance;
            string oldName = keys.HotKeyName1Lvl1, oldValue = keys.HotKeyValue1Lvl1;
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var view = new TerminalControlView(conn);
                ITerminalControlView v = view;
                try
                {
                    using (Host(view))
                    {
                        v.comboBoxTerminalCommands_Text = "$JBUZZER";
                        Click(view, "buttonCommandSend");
                        // Receiver replies show in the terminal with a "$>" prefix, for example
                        // "$>JBUZZER,ON".
                        Assert.True(Rig.WaitFor(() => v.textBoxTerminal_Text.Contains("$>JBUZZER,ON"), 3000));

                        v.textBoxName1Lvl1_Text = "Mask";
                        v.textBoxValue1Lvl1_Text = "$JMASK";
                        // The hot-key button's caption follows the name text box right away.
                        Assert.Equal("Mask", v.button1Lvl1_Text);
                        Click(view, "button1Lvl1");
                        Assert.True(Rig.WaitFor(() => v.textBoxTerminal_Text.Contains("$>JMASK,5"), 3000));

                        Click(view, "buttonTerminalPause");
                        Assert.True(rig.Db.PauseTerminal);
                        v.comboBoxTerminalCommands_Text = "$JUTCOFFSET";
                        Click(view, "buttonCommandSend");
                        // While paused, commands still reach the receiver.
                        Assert.True(rig.Receiver.WaitForCommand("$JUTCOFFSET", 1000));
                        // The reply must not appear within 1.5 s while paused. WaitFor returns
                        // false on that timeout.
                        Assert.False(Rig.WaitFor(() => v.textBoxTerminal_Text.Contains("$>JUTCOFFSET"), 1500));
                        Click(view, "buttonTerminalPause");
                        // After unpausing, the JUTCOFFSET reply appears in the terminal within 3
                        // s.
                        Assert.True(Rig.WaitFor(() => v.textBoxTerminal_Text.Contains("$>JUTCOFFSET,0"), 3000));

                        bool verbose = rig.Db.VerboseTerminalEnabled;
                        Click(view, "checkBoxVerboseTerminalEnabled");
                        // The verbose check box flips the database flag; the JSHOW check box
                        // clears it here because Launch turned it on.
                        Assert.Equal(!verbose, rig.Db.VerboseTerminalEnabled);
                        Click(view, "checkBoxJShowUpdateEnabled");
                        Assert.False(rig.Db.JshowMessagesUpdateEnabled);
                    }
                    // The hot key outlives the view: a new terminal view reads the stored name and
                    // value back.
                    Assert.Equal("Mask", keys.HotKeyName1Lvl1);
                    ITerminalControlView again = new TerminalControlView(conn);
                    Assert.Equal("Mask", again.textBoxName1Lvl1_Text);
                    Assert.Equal("$JMASK", again.textBoxValue1Lvl1_Text);
                    ((Control)again).Dispose();
                }
                finally
                {
                    keys.HotKeyName1Lvl1 = oldName;
                    keys.HotKeyValue1Lvl1 = oldValue;
                    // The database is shared, so pausing is switched off again for later tests.
                    rig.Db.PauseTerminal = false;
                }
            }
        }

        [Fact]
        public void LoggingWritesThePresetsMessagesAndTheReceiverConfigToTheFile()
        {
            string file = System.IO.Path.GetTempFileName();
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var view = new LogMessagesControlView(conn);
                ILogMessagesControlView v = view;
                using (Host(view))
                {
                    v.textBoxLogFilename_Text = file;
                    // Preset index 1, once applied, sets Bin1 to 1 Hz in the logging config.
                    v.comboBoxSettings_SelectedIndex = 1;
                    Click(view, "buttonApply");
                    Assert.Equal("1 Hz", rig.Db.LogMessagesConfig.sBin1Rate);
                    Click(view, "buttonLogMessages");
                    Assert.Equal("Stop", v.buttonLogMessages_Text);
                    Assert.True(rig.Db.LoggingData);
                    lock (rig.Receiver.Sync) Assert.Equal(1, rig.Receiver.State.Rate("PORTA", "1"));
                    // Waits up to 6 s until the info label shows 00:02 elapsed and a size other
                    // than 0.00 KB. On failure the assert shows the label text.
                    Assert.True(Rig.WaitFor(() => v.labelLogFileInfo_Text.StartsWith("00:02 - ") && !v.labelLogFileInfo_Text.Contains(" 0.00 KB"), 6000), v.labelLogFileInfo_Text);
                    Click(view, "buttonLogMessages");
                    Assert.Equal("Start", v.buttonLogMessages_Text);
                    Assert.False(rig.Db.LoggingData);
                    lock (rig.Receiver.Sync) Assert.Equal(0, rig.Receiver.State.Rate("PORTA", "1"));
                }
            }
            // Code page 1252 turns every byte into a character, so the text markers can be
            // searched even among the binary $BIN packets.
            string text = System.Text.Encoding.GetEncoding(1252).GetString(System.IO.File.ReadAllBytes(file));
            System.IO.File.Delete(file);
            // The log holds the JSHOW config, a DateTime tag, the preset's messages ($BIN and
            // GPGSA) and no GPGGA.
            Assert.Contains("$>JSHOW,", text);
            Assert.Contains("<DateTime>", text);
            Assert.Contains("$BIN", text);
            Assert.Contains("$GPGSA,", text);
            Assert.DoesNotContain("$GPGGA,", text);
        }

        [Fact]
        public void AutomaticFilesNumberTheLogAndEachSplitStartsTheNextFile()
        {
            // A fresh, uniquely named folder, so log1 and log2 can only come from this test.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pm3log" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            using (var rig = new Rig())
            {
                SerialConnection conn = Launch(rig);
                var view = new LogMessagesControlView(conn);
                ILogMessagesControlView v = view;
                using (Host(view))
                {
                    v.textBoxLogFilename_Text = System.IO.Path.Combine(dir, "log.bin");
                    v.comboBoxSettings_SelectedIndex = 1;
                    Click(view, "buttonApply");
                    var files = (ComboBox)Rig.Get(view, "comboBoxAutomaticFiles");
                    Assert.True(files.Visible);
                    // After Apply, the automatic-files box shows and panel2 is wide enough to hold
                    // the RINEX fields up to labelHEN_error's right edge.
                    Assert.True(((Panel)Rig.Get(view, "panel2")).Width >= ((Control)Rig.Get(view, "labelHEN_error")).Right);   // RINEX fields inside
                    files.SelectedIndex = files.Items.IndexOf("5 min");
                    Click(view, "buttonLogMessages");
                    // Starting a log with an automatic-files interval adds 1 to the file name, so
                    // log.bin becomes log1.bin.
                    Assert.Equal(System.IO.Path.Combine(dir, "log1.bin"), v.textBoxLogFilename_Text);
                    // The handler's Target is the object that owns the split timer and its tick
                    // method.
                    var presenter = ((MulticastDelegate)Rig.Get(view, "buttonLogMessagesClick")).Target;
                    // "5 min" gives 5 × 60 × 1000 = 300000 ms.
                    Assert.Equal(300000, ((Timer)Rig.Get(presenter, "timerAutoFiles")).Interval);
                    // Pumps for 1.5 s so data is written to log1 before the split.
                    Rig.WaitFor(() => false, 1500);

                    // the split timer's tick, as it comes after the chosen interval
                    presenter.GetType().GetMethod("timerAutoFiles_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, new object[] { null, EventArgs.Empty });
                    // The tick moves on to log2.bin and keeps logging.
                    Assert.Equal(System.IO.Path.Combine(dir, "log2.bin"), v.textBoxLogFilename_Text);
                    Assert.True(rig.Db.LoggingData);
                    Rig.WaitFor(() => false, 1500);
                    // Stops logging, which closes log2.
                    Click(view, "buttonLogMessages");
                }
            }
            // Both split files must hold data.
            Assert.True(new System.IO.FileInfo(System.IO.Path.Combine(dir, "log1.bin")).Length > 0);
            Assert.True(new System.IO.FileInfo(System.IO.Path.Combine(dir, "log2.bin")).Length > 0);
            // Deletes the test folder together with both log files.
            System.IO.Directory.Delete(dir, true);
        }
    }
}
