/*
 * Presents and applies the settings of an S320 receiver. The presenter wires itself to view events
 * and fills a property grid whose read-only Current column shows db.OriginalS320Config and whose
 * Change column edits db.DataS320Config. It sends text commands over the view's serial stream. On
 * load it builds columns and rows, binds them and starts a two-second refresh timer. The Setup
 * button either runs a mode-specific sequence of power switching, configuration command, write-out
 * and re-query, or, once its text reads Update, only writes out and re-queries; every re-query
 * rebuilds the rows, because which rows appear depends on power states and GSM mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CommonCode;
using CustomControls;

namespace PM3
{
    /// <summary>
    /// Its only fields are the view, the timer and a flag; all configuration lives in the shared
    /// GPSDatabase singleton, so the Original and Data snapshots edited here are the same objects
    /// every other user of that instance sees.
    /// </summary>
    public class S320UIControlPresenter
    {
    
        /// <summary>
        /// The only route to the UI and to the receiver: every command goes out through
        /// view.SerialConnection, and every widget is reached through the view's properties.
        /// </summary>
        private IS320UIControlView view;
        /// <summary>
        /// Mirrors timer1.Enabled: set true on load and false on dispose, and checked on each tick
        /// before the rows are refreshed.
        /// </summary>
        private bool TimerEnabled;
        /// <summary>
        /// Shared singleton; DataS320Config holds the values edited in the Change column, and
        /// OriginalS320Config is the snapshot shown read-only in the Current column.
        /// </summary>
        GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can fire inside the
        /// Application.DoEvents calls made during the Setup handler's power waits.
        /// </summary>
        Timer timer1 = new Timer();

        /// <summary>
        /// Only clears the status label and subscribes to view events; no columns, rows or timer
        /// activity exist until the view raises ControlLoaded.
        /// </summary>
        public S320UIControlPresenter(IS320UIControlView View)
        {
            view = View;
            view.labelStatus_Text = "";
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonSetupClick += new EventHandler(view_buttonSetupClick);
            view.buttonSendSMSClick += new EventHandler(view_buttonSendSMSClick);
            view.comboBoxSetupSelectedIndexChanged += new EventHandler(view_comboBoxSetupSelectedIndexChanged);
            
        }

        /// <summary>
        /// The Setup button text acts as a mode flag: a finished mode sequence sets it to Update,
        /// and picking another mode here sets it back to Setup, so the next click runs that mode's
        /// sequence instead of a plain write-out.
        /// </summary>
        private void view_comboBoxSetupSelectedIndexChanged(object sender, EventArgs e)
        {
            view.buttonSetup_Text = "Setup";
        }
        /// <summary>
        /// Sends exactly one text line per call; callers build the whole command, and the Setup
        /// handler prefixes its power and configuration commands with $JRELAY,PORTC,.
        /// </summary>
        private void OnWriteLine(string str) // generic method to send string back to serial port
        {
            view.SerialConnection.Stream.WriteLine(str);
        }
        /// <summary>
        /// Combines the recipient text and the message text into one command, e.g. recipient 12345
        /// and message Hi give $JRELAY,PORTC,$JSMS,SEND,12345,Hi.
        /// </summary>
        private void view_buttonSendSMSClick(object sender, EventArgs e)
        {
            OnWriteLine("$JRELAY,PORTC,$JSMS,SEND," + view.comboBoxRecipientSMS_Text + "," + view.comboBoxSendSMS_Text);
            // Keeps a history of sent texts without duplicates: the message joins the drop-down
            // only if that exact string isn't there yet, and the box is then cleared for the next
            // message.
            if (view.comboBoxSendSMS_Items.Contains(view.comboBoxSendSMS_Text) == false)
            {
                view.comboBoxSendSMS_Items.Add(view.comboBoxSendSMS_Text);
            }
            view.comboBoxSendSMS_Text = "";
        }

        /// <summary>
        /// Order matters: the columns must exist before rows are added, and Bind comes after both
        /// so every cell is tied to its config property.
        /// </summary>
        private void view_ControlLoaded(object sender, EventArgs e)
        {
            AddColumnsToPropertyControl();
            AddRowsToPropertyControl();
            view.propertiesControlView1_Bind();

            // Fills the recipient list from the link slots already held in DataS320Config; the SMS
            // widgets' visibility is left as the view has it until the first Setup click.
            UpdateSMSControls();

            // Refreshes the grid every 2000 ms for as long as the control stays loaded.
            timer1.Interval = 2000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // Removing the handler before adding it leaves a single subscription even if
            // ControlLoaded is raised more than once, so each tick refreshes the grid only once.
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Tick += new EventHandler(timer1_Tick);
        }
        /// <summary>
        /// Clears the flag, stops ticks and detaches the handler before disposing the timer, so no
        /// refresh is attempted on a view that is being torn down.
        /// </summary>
        private void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            timer1.Enabled = false;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Dispose();
        }
        /// <summary>
        /// Shown for the length of a blocking sequence; disabling the grid, the Setup button and
        /// the mode combo keeps clicks handled inside Application.DoEvents from starting a second
        /// sequence or changing the selected mode midway.
        /// </summary>
        private void ShowStatusControls()
        {
            view.labelStatus_Visible = true;
            view.panelStatus_Visible = true;
            view.propertiesControlView1_Enabled = false;
            view.buttonSetup_Enabled = false;
            view.comboBoxSetup_Enabled = false;
        }
        /// <summary>
        /// Exact inverse of ShowStatusControls; every branch of the Setup handler that shows the
        /// status controls ends by calling this.
        /// </summary>
        private void HideStatusControls()
        {
            view.labelStatus_Visible = false;
            view.panelStatus_Visible = false;
            view.propertiesControlView1_Enabled = true;
            view.buttonSetup_Enabled = true;
            view.comboBoxSetup_Enabled = true;
        }
        /// <summary>
        /// With true, the GSM and UHF power states in the original snapshot are set equal to the
        /// edited ones before the configurator's write-out, since the mode sequences handle power
        /// with explicit $POWERSTATE commands. The Update path passes false, leaving any power
        /// edits made in the grid as differences between the two snapshots.
        /// </summary>
        private void WriteOutS30Settings(bool IgnoreRadioGSMPowerChanges)
        {
            if (IgnoreRadioGSMPowerChanges)
            {
                db.OriginalS320Config.S320PowerstateUHFRadio = db.DataS320Config.S320PowerstateUHFRadio;
                db.OriginalS320Config.S320PowerstateGSM= db.DataS320Config.S320PowerstateGSM;                
            }
            view.SerialConnection.Configurator.WriteOutChangedS320Settings();
        }
        /// <summary>
        /// Used by all eight mode sequences; same as passing true.
        /// </summary>
        private void WriteOutS30Settings()
        {
            WriteOutS30Settings(true);
        }

        /// <summary>
        /// Re-reads the receiver and refreshes everything that depends on it; the rows are rebuilt
        /// rather than only refreshed because which rows appear depends on the power states and GSM
        /// mode.
        /// </summary>
        private void QueryS320Settings()
        {
            view.SerialConnection.Configurator.QueryS320Settings(false, true);
            // Blocks the UI thread for half a second without processing window messages, before
            // the snapshot is copied.
            System.Threading.Thread.Sleep(500);
            db.OriginalS320Config.Copy(db.DataS320Config); // update the original with the new
            AddRowsToPropertyControl(); // update the view (data should already be there)
            view.propertiesControlView1_Bind(); // call this to make the columns and rows 'bind' to the data!
            UpdateSMSControls(); // update the SMS controls: update the combobox recipients items
        }
        /// <summary>
        /// SMS widget visibility follows the GSM power state and is decided at the end of every
        /// Setup click.
        /// </summary>
        private void ShowSMSControls()
        {
            view.labelMessage_Visible = true;
            view.labelRecipient_Visible = true;
            view.comboBoxSendSMS_Visible = true;
            view.comboBoxRecipientSMS_Visible = true;
            view.buttonSendSMS_Visible = true;
        }
        private void HideSMSControls()
        {
            view.labelMessage_Visible = false;
            view.labelRecipient_Visible = false;
            view.comboBoxSendSMS_Visible = false;
            view.comboBoxRecipientSMS_Visible = false;
            view.buttonSendSMS_Visible = false;
        }
        /// <summary>
        /// Items alternate name then number for each slot whose number is non-empty, e.g. with
        /// slots 1 and 3 filled the list is name1, number1, name3, number3; a slot with a number
        /// but an empty name still adds an empty entry. The list is cleared first, so repeated
        /// calls never duplicate entries.
        /// </summary>
        private void UpdateSMSControls()
        {
            view.comboBoxRecipientSMS_Items.Clear();
            if (db.DataS320Config.LINKNumber1 != "") { view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKName1);view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKNumber1); }
            if (db.DataS320Config.LINKNumber2 != "") { view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKName2); view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKNumber2); }
            if (db.DataS320Config.LINKNumber3 != "") { view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKName3); view.comboBoxRecipientSMS_Items.Add(db.DataS320Config.LINKNumber3); }
        }

        /// <summary>
        /// Two paths keyed on the button text: Update writes the grid values and re-queries,
        /// otherwise the Setup combo index (0 to 7) selects a mode sequence. Both paths then update
        /// the SMS widgets and overwrite sGSMMode, all synchronously on the UI thread.
        /// </summary>
        private void view_buttonSetupClick(object sender, EventArgs e)
        {
            view.labelStatus_Text = "";

            // Prefix prepended to each power and configuration command below, e.g. s +
            // "$POWERSTATE,GSM,ON" sends $JRELAY,PORTC,$POWERSTATE,GSM,ON.
            string s = "$JRELAY,PORTC,";
            if (view.buttonSetup_Text == "Update")
            {
                // Answering No skips the write-out and re-query, but the SMS and sGSMMode updates
                // after the if/else still run.
                if (MessageBox.Show("Do you want to update the S320 receiver with the settings on this page", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.ShowStatusControls();
                    view.labelStatus_Text = "Writing out S320 settings...";
                    // false keeps power-state edits made in the grid in the write-out, since this
                    // path sends no $POWERSTATE commands of its own.
                    this.WriteOutS30Settings(false);
                    view.labelStatus_Text = "Re-querying S320 settings...";
                    this.QueryS320Settings();
                    view.labelStatus_Text = "Done.";
                    this.HideStatusControls();
                }

            }
            else
            {
                // Index -1 or anything above 7 matches no case: nothing is sent and the status
                // controls are never shown.
                switch (view.comboBoxSetup_SelectedIndex)
                {
                    // Cases 0 to 5 need S320AuthGSM to be exactly YES; any other value, including
                    // empty, takes the unauthorized branch.
                    case 0: // 'DIRECT'
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            this.ShowStatusControls();
                            // The power prompt appears only when the GSM state reads exactly OFF;
                            // if the user answers No, the configuration is still sent with the
                            // modem left as it is.
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    // The UHF radio is switched off before the GSM modem is
                                    // switched on; the loop waits 25 × 200 ms = 5 s while still
                                    // processing window messages between sleeps.
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    this.OnWriteLine(s + "$POWERSTATE,GSM,ON");
                                    // 50 × 200 ms = 10 s for the modem to come up, processing
                                    // messages every 200 ms so the status text and window stay
                                    // responsive.
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            // Built from DataS320Config, the values edited in the grid, not from
                            // the original snapshot; e.g. DirectIP h and DirectPort 2101 send
                            // $JRELAY,PORTC,$GSMCFG,DIRECT,h,2101.
                            string directConfig = "DIRECT," + db.DataS320Config.DirectIP + "," + db.DataS320Config.DirectPort;
                            this.OnWriteLine(s + "$GSMCFG," + directConfig);
                            view.labelStatus_Text = "S320: set GSM config";
                            // A one-second pause follows the configuration command before the
                            // write-out; unlike the power waits, it processes no window messages.
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            // The write-out follows the explicit commands, with the two
                            // power-state fields first aligned between the snapshots.
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            // The button now reads Update, so clicking again without changing mode
                            // writes the grid and re-queries instead of repeating this sequence.
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            // Unauthorized: no command is sent; the status controls are shown only
                            // around the re-query and row rebuild.
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }
                        break;
                    // Sends the same $GSMCFG,DIRECT command built from DirectIP and DirectPort as
                    // case 0, with identical power handling, and is stored as sGSMMode DIRECT at
                    // the end of the handler.
                    case 1: // 'DIRECT_RTCM3':
                    
                        // Same gate as case 0: only S320AuthGSM equal to YES allows the sequence.
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    this.OnWriteLine(s + "$POWERSTATE,GSM,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            this.OnWriteLine(s + "$GSMCFG,DIRECT," + db.DataS320Config.DirectIP + "," + db.DataS320Config.DirectPort);
                            view.labelStatus_Text = "S320: set GSM config";
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }

                        break;
                    // IDLE sends no $GSMCFG command; after the optional power switching it goes
                    // straight to the write-out and re-query.
                    case 2: // 'IDLE':
                        
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    this.OnWriteLine(s + "$POWERSTATE,GSM,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }

                        break;
                    // LINK also sends no $GSMCFG command; the link slot values reach the receiver
                    // only through the write-out.
                    case 3: //  'LINK':
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,OFF");
                                        // Here the radio-off wait is a single 5 s Sleep, the same
                                        // length as the 25 × 200 ms loop in the other cases, but
                                        // no window messages are processed meanwhile.
                                        System.Threading.Thread.Sleep(5000);
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    this.OnWriteLine(s + "$POWERSTATE,GSM,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }


                        break;
                    // SERVER configuration is sent as one command, and the status text changes
                    // only after it is written.
                    case 4: // 'SERVER':
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    this.OnWriteLine(s + "$POWERSTATE,GSM,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            // Fields follow $GSMCFG,SERVER comma-joined in this order: address,
                            // port, mount point, username, password, all from DataS320Config.
                            this.OnWriteLine(s + "$GSMCFG,SERVER," + db.DataS320Config.ServerAddress + "," + db.DataS320Config.ServerPort + "," +
                               db.DataS320Config.ServerMountPoint + "," + db.DataS320Config.ServerUsername + "," + db.DataS320Config.ServerPassword);
                            view.labelStatus_Text = "S320: setup NTRIP Server";
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }
                        
                        break;
                    // NTRIP mirrors SERVER with the NTRIP fields.
                    case 5: // 'NTRIP':
                        if (db.DataS320Config.S320AuthGSM == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateGSM == "OFF")
                            {
                                if (MessageBox.Show("The GSM modem is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off UHF radio...";
                                        this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on GSM modem...";
                                    this.OnWriteLine(s + "$POWERSTATE,GSM,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            // Fields follow $GSMCFG,NTRIP in the order address, port, mount point,
                            // username, password, taken from the edited values.
                            this.OnWriteLine(s + "$GSMCFG,NTRIP," + db.DataS320Config.NTRIPAddress + "," + db.DataS320Config.NTRIPPort + "," +
                                db.DataS320Config.NTRIPMountPoint + "," + db.DataS320Config.NTRIPUsername + "," + db.DataS320Config.NTRIPPassword);
                            view.labelStatus_Text = "S320: setup NTRIP client";
                            System.Threading.Thread.Sleep(1000);
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }
                        
                        break;
                    // Cases 6 and 7 mirror the GSM cases with the roles swapped: they need
                    // S320AuthUHFRadio equal to YES, switch the GSM modem off before the radio on,
                    // and send no $GSMCFG command.
                    case 6: // 'UHF_RADIO':
                        if (db.DataS320Config.S320AuthUHFRadio == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateUHFRadio == "OFF")
                            {
                                if (MessageBox.Show("The UHF radio is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateGSM == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off GSM modem...";
                                        this.OnWriteLine(s + "$POWERSTATE,GSM,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on UHF radio...";
                                    this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();
                        }
                        break;
                    // Body is the same as case 6; both indices leave sGSMMode empty in the switch
                    // at the end of the handler.
                    case 7: //'BASE_STATION':
                        if (db.DataS320Config.S320AuthUHFRadio == "YES")
                        {
                            this.ShowStatusControls();
                            if (db.DataS320Config.S320PowerstateUHFRadio == "OFF")
                            {
                                if (MessageBox.Show("The UHF radio is not powered on. Do you want to power on the device?", "Power", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    if (db.DataS320Config.S320PowerstateGSM == "ON")
                                    {
                                        view.labelStatus_Text = "Turning off GSM modem...";
                                        this.OnWriteLine(s + "$POWERSTATE,GSM,OFF");
                                        for (int iii = 0; iii < 25; iii++)
                                        {
                                            System.Threading.Thread.Sleep(200);
                                            Application.DoEvents();
                                        }
                                    }
                                    view.labelStatus_Text = "Turning on UHF radio...";
                                    this.OnWriteLine(s + "$POWERSTATE,UHFRADIO,ON");
                                    for (int iii = 0; iii < 50; iii++)
                                    {
                                        System.Threading.Thread.Sleep(200);
                                        Application.DoEvents();
                                    }
                                }
                            }
                            view.labelStatus_Text = "Writing out S320 settings...";
                            this.WriteOutS30Settings();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            view.buttonSetup_Text = "Update";
                            this.HideStatusControls();
                        }
                        else
                        {
                            MessageBox.Show("Your receiver is not authorized for the selected mode.");
                            this.ShowStatusControls();
                            view.labelStatus_Text = "Re-querying S320 settings...";
                            this.QueryS320Settings();
                            view.labelStatus_Text = "Done.";
                            this.HideStatusControls();                        
                        }
                        
                        break;
                }
            }

            // Checked after any re-query above, so the SMS widgets appear only when DataS320Config
            // reports GSM power ON, and the recipient list is refilled at the same moment.
            if (db.DataS320Config.S320PowerstateGSM == "ON")
            {
                ShowSMSControls();
                UpdateSMSControls();
            }
            else
            {
                HideSMSControls();
            }

            // Runs on every click, including a declined Update prompt, and overwrites sGSMMode in
            // DataS320Config from the selected index: 0 and 1 both give DIRECT, 2 to 5 give IDLE,
            // LINK, SERVER and NTRIP, and any other index, including -1, 6 and 7, gives an empty
            // string.
            switch (view.comboBoxSetup_SelectedIndex)
            {
                case 0: //'DIRECT'
                    db.DataS320Config.sGSMMode = "DIRECT";
                    break;
                case 1: //'DIRECT_RTCM3':
                    db.DataS320Config.sGSMMode = "DIRECT";
                    break;
                case 2: //'IDLE':
                    db.DataS320Config.sGSMMode = "IDLE";
                    break;
                case 3: //'LINK':
                    db.DataS320Config.sGSMMode = "LINK";
                    break;
                case 4: //'SERVER':
                    db.DataS320Config.sGSMMode = "SERVER";
                    break;
                case 5: //'NTRIP':
                    db.DataS320Config.sGSMMode = "NTRIP";
                    break;
                default:
                    db.DataS320Config.sGSMMode = "";
                    break;
            }
        }
        /// <summary>
        /// Four columns in the same order as each row's items: label, original value, editable
        /// value, and a blank trailing column; each is created with width -2.
        /// </summary>
        private void AddColumnsToPropertyControl()
        {
            view.propertiesControlView1_Columns.Clear();
            view.propertiesControlView1_Columns.Add("ParameterColumn", "Parameter", "", -2);
            view.propertiesControlView1_Columns.Add("ValueColumn", "Current", -2, HorizontalAlignment.Center);
            view.propertiesControlView1_Columns.Add("OptionsColumn", "Change", -2, HorizontalAlignment.Center);
            view.propertiesControlView1_Columns.Add("LastColumn", " ", -2, HorizontalAlignment.Right);


        }

        /// <summary>
        /// Every row is constructed on each call, but only a subset is added, chosen by the
        /// Bluetooth, GSM and UHF power states, the GSM mode or Setup selection and the radio type.
        /// The usual row has three items: a label, the OriginalS320Config property shown read-only,
        /// and the same DataS320Config property in a ComboBox or TextBox editor.
        /// </summary>
        private void AddRowsToPropertyControl()
        {            
            // Clearing first lets this run again after each re-query without duplicating rows.
            view.propertiesControlView1_Rows.Clear();
            CustomRow row1;
            CustomRow rowBuzzer;
            CustomRow rowSDLogTime;
            CustomRow rowEclipse;
            CustomRow rowPowerRadio;
            CustomRow rowPowerGSM;
            CustomRow rowPowerBT;
            CustomRow rowTiltX;
            CustomRow rowTiltY;
            CustomRow rowCalibX;
            CustomRow rowCalibY;
            CustomRow rowResetTiltCalibration;
            CustomRow row15;
            CustomRow rowBluetoothName;
            CustomRow rowBluetoothPIN;
            CustomRow rowBluetoothMAC;
            CustomRow row20;
            CustomRow rowAPN;
            CustomRow rowAPNUsername;
            CustomRow rowAPNPassword;
            CustomRow row25;
            CustomRow rowGetRadioVersion;
            CustomRow rowRadioPowerLevel;
            CustomRow rowRadioFrequency;
            CustomRow rowRadioBandwidth;
            CustomRow rowRadioChannel;
            CustomRow rowRadioModulation;
            CustomRow rowRadioBaseOutput;
            CustomRow rowGSMMode;
            CustomRow rowDirectIP;
            CustomRow rowDirectPort;
            CustomRow rowLINKPhoneNumber;
            CustomRow rowLINK1Number;
            CustomRow rowLINK2Number;
            CustomRow rowLINK3Number;
            CustomRow rowLINK1Name;
            CustomRow rowLINK2Name;
            CustomRow rowLINK3Name;
            CustomRow rowLINK1StatusMessages;
            CustomRow rowLINK2StatusMessages;
            CustomRow rowLINK3StatusMessages;
            CustomRow rowNTRIPAddress;
            CustomRow rowNTRIPPort;
            CustomRow rowNTRIPMountPoint;
            CustomRow rowNTRIPUsername;
            CustomRow rowNTRIPPassword;
            CustomRow rowServerAddress;
            CustomRow rowServerPort;
            CustomRow rowServerMountPoint;
            CustomRow rowServerUsername;
            CustomRow rowServerPassword;

            // Section header rows carry a bold font and hold only a label item.
            row1 = new CustomRow("General Settings:", new Font("Tahoma", 8, FontStyle.Bold));
            row1.Items.Add("General Settings:");

            rowBuzzer = new CustomRow("Buzzer");
                rowBuzzer.Items.Add("Buzzer");
                // Items are bound by object and property name, so a misspelt name is not caught by
                // the compiler; the Current cell reads the snapshot and the Change cell edits the
                // same property on DataS320Config.
                rowBuzzer.Items.Add(db.OriginalS320Config, "S320Buzzer", EditMode.ReadOnly, true);
                rowBuzzer.Items.Add(db.DataS320Config, "S320Buzzer", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);
            
            rowSDLogTime = new CustomRow("SDLogTime");
                rowSDLogTime.Items.Add("SD Log UTC Time Offset");
                rowSDLogTime.Items.Add(db.OriginalS320Config, "S320UTCOffset", EditMode.ReadOnly, true);
                // 26 choices: an empty entry followed by -12 through 12.
                rowSDLogTime.Items.Add(db.DataS320Config, "S320UTCOffset", EditMode.ComboBox, new String[]{"", "-12", "-11",
                "-10", "-9", "-8", "-7", "-6", "-5", "-4", "-3", "-2", "-1", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"},
                true, true);

            // Fixed text in both value columns, not bound to any config object, so this row always
            // shows ON.
            rowEclipse = new CustomRow("Eclipse");
                rowEclipse.Items.Add( "Power: Eclipse");
                rowEclipse.Items.Add( "ON");
                rowEclipse.Items.Add( "ON");

            rowPowerRadio = new CustomRow("Radio");
                rowPowerRadio.Items.Add("Power: UHF Radio");
                rowPowerRadio.Items.Add(db.OriginalS320Config, "S320PowerstateUHFRadio", EditMode.ReadOnly, true);
                rowPowerRadio.Items.Add(db.DataS320Config, "S320PowerstateUHFRadio", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);

            rowPowerGSM = new CustomRow("GSM");
                rowPowerGSM.Items.Add("Power: GSM");
                rowPowerGSM.Items.Add(db.OriginalS320Config, "S320PowerstateGSM", EditMode.ReadOnly, true);
                rowPowerGSM.Items.Add(db.DataS320Config, "S320PowerstateGSM", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);

            rowPowerBT = new CustomRow("Bluetooth");
                rowPowerBT.Items.Add("Power: Bluetooth");
                rowPowerBT.Items.Add(db.OriginalS320Config, "S320PowerstateBluetooth", EditMode.ReadOnly, true);
                rowPowerBT.Items.Add(db.DataS320Config, "S320PowerstateBluetooth", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);

            rowTiltX = new CustomRow("Tilt - X");
                rowTiltX.Items.Add("Tilt - X");
                rowTiltX.Items.Add(db.OriginalS320Config, "S320TiltX", EditMode.ReadOnly, true);
                rowTiltX.Items.Add(db.DataS320Config, "S320TiltX", EditMode.TextBox, true);
            rowTiltY = new CustomRow("Tilt - Y");
                rowTiltY.Items.Add("Tilt - Y");
                rowTiltY.Items.Add(db.OriginalS320Config, "S320TiltY", EditMode.ReadOnly, true);
                rowTiltY.Items.Add(db.DataS320Config, "S320TiltY", EditMode.TextBox, true);
            rowCalibX = new CustomRow("Calibrate - X");
                rowCalibX.Items.Add("Calibrate - X");
                // Calibrate and Bluetooth MAC rows have a single read-only cell bound to
                // DataS320Config with the last flag false, unlike the Original-bound read-only
                // cells, which pass true.
                rowCalibX.Items.Add(db.DataS320Config, "S320CalibrateX", EditMode.ReadOnly, false);
            rowCalibY = new CustomRow("Calibrate - Y");
                rowCalibY.Items.Add("Calibrate - Y");
                rowCalibY.Items.Add(db.DataS320Config, "S320CalibrateY", EditMode.ReadOnly, false);
            rowResetTiltCalibration = new CustomRow("Reset Tilt Calibration");
                rowResetTiltCalibration.Items.Add("Reset Tilt Calibration");
                rowResetTiltCalibration.Items.Add(db.OriginalS320Config, "S320ResetTiltCalibration", EditMode.ReadOnly, true);
                rowResetTiltCalibration.Items.Add(db.DataS320Config, "S320ResetTiltCalibration", EditMode.ComboBox, new String[] { "YES", "NO" }, true, true);


            row15 = new CustomRow("Bluetooth Settings:", new Font("Tahoma", 8, FontStyle.Bold));
                row15.Items.Add("Bluetooth Settings:");

            rowBluetoothName = new CustomRow("Bluetooth Name");
                rowBluetoothName.Items.Add("Bluetooth Name");
                rowBluetoothName.Items.Add(db.OriginalS320Config, "BluetoothName", EditMode.ReadOnly, true);
                rowBluetoothName.Items.Add(db.DataS320Config, "BluetoothName", EditMode.TextBox, true);
            rowBluetoothPIN = new CustomRow("Bluetooth PIN");
                rowBluetoothPIN.Items.Add("Bluetooth PIN");
                rowBluetoothPIN.Items.Add(db.OriginalS320Config, "BluetoothPIN", EditMode.ReadOnly, true);
                rowBluetoothPIN.Items.Add(db.DataS320Config, "BluetoothPIN", EditMode.TextBox, true);
            rowBluetoothMAC = new CustomRow("BT MAC");
                rowBluetoothMAC.Items.Add("Bluetooth MAC Address");
                rowBluetoothMAC.Items.Add(db.DataS320Config, "BluetoothMAC", EditMode.ReadOnly, false);

            row20 = new CustomRow("GSM Settings:", new Font("Tahoma", 8, FontStyle.Bold));
                row20.Items.Add("GSM Settings:");
            rowAPN = new CustomRow("Access Point Name");
                rowAPN.Items.Add("Access Point Name");
                rowAPN.Items.Add(db.OriginalS320Config, "AccessPointName", EditMode.ReadOnly, true);
                rowAPN.Items.Add(db.DataS320Config, "AccessPointName", EditMode.TextBox, true);
            rowAPNUsername = new CustomRow("Access Point Username");
                rowAPNUsername.Items.Add("Access Point Username");
                rowAPNUsername.Items.Add(db.OriginalS320Config, "AccessPointUsername", EditMode.ReadOnly, true);
                rowAPNUsername.Items.Add(db.DataS320Config, "AccessPointUsername", EditMode.TextBox, true);
            rowAPNPassword = new CustomRow("Access Point Password");
                rowAPNPassword.Items.Add("Access Point Password");
                rowAPNPassword.Items.Add(db.OriginalS320Config, "AccessPointPassword", EditMode.ReadOnly, true);
                rowAPNPassword.Items.Add(db.DataS320Config, "AccessPointPassword", EditMode.TextBox, true);

            row25 = new CustomRow("UHF Radio Settings:", new Font("Tahoma", 8, FontStyle.Bold));
                row25.Items.Add("UHF Radio Settings:");
            rowGetRadioVersion = new CustomRow("Radio Version");
                rowGetRadioVersion.Items.Add("Radio Version");
                // Shows only the original snapshot, read-only; there is no editable cell.
                rowGetRadioVersion.Items.Add(db.OriginalS320Config, "RadioVersion", EditMode.ReadOnly, false);
            rowRadioPowerLevel = new CustomRow("Radio Power");
                rowRadioPowerLevel.Items.Add("Radio Power Level");
                rowRadioPowerLevel.Items.Add(db.OriginalS320Config, "RadioPower", EditMode.ReadOnly, true);
                // Power choices depend on radio type: a 900 MHz radio allows every integer from 20
                // to 30, a 400 MHz radio only 20, 24, 27 and 30; with neither flag set the row has
                // no editable cell.
                if (db.DataS320Config.Is900MHzRadio == true)
                {
                    rowRadioPowerLevel.Items.Add(db.DataS320Config, "RadioPower", EditMode.ComboBox, new String[] {"20", "21","22","23",
                    "24","25","26","27","28","29","30"}, true, true);
                }
                else if (db.DataS320Config.Is400MHzRadio == true)
                {
                    rowRadioPowerLevel.Items.Add(db.DataS320Config, "RadioPower", EditMode.ComboBox, new String[] { "20", "24", "27", "30" }, true, true);
                }
            rowRadioFrequency = new CustomRow("Radio Frequency");
                rowRadioFrequency.Items.Add("Radio Frequency");
                rowRadioFrequency.Items.Add(db.OriginalS320Config, "RadioFrequency", EditMode.ReadOnly, true);
                rowRadioFrequency.Items.Add(db.DataS320Config, "RadioFrequency", EditMode.TextBox, true);
            rowRadioBandwidth = new CustomRow("Radio Occupied Bandwidth");
                rowRadioBandwidth.Items.Add("Radio Occupied Bandwidth");
                rowRadioBandwidth.Items.Add(db.OriginalS320Config, "RadioChannelSpacing", EditMode.ReadOnly, true);
                rowRadioBandwidth.Items.Add(db.DataS320Config, "RadioChannelSpacing", EditMode.ComboBox, new String[] { "6.25", "12.5", "25.0" }, true, true);
            rowRadioChannel = new CustomRow("Radio Channel");
                rowRadioChannel.Items.Add("Radio Channel");
                rowRadioChannel.Items.Add(db.OriginalS320Config, "RadioChannel", EditMode.ReadOnly, true);
                rowRadioChannel.Items.Add(db.DataS320Config, "RadioChannel", EditMode.TextBox, true);
            rowRadioModulation = new CustomRow("Radio Mode");
                rowRadioModulation.Items.Add("Radio Mode");
                rowRadioModulation.Items.Add(db.OriginalS320Config, "RadioMode", EditMode.ReadOnly, true);
                // Choices come from RadioValidModes split on commas, e.g. "A,B" gives A and B; an
                // empty string gives one empty choice.
                rowRadioModulation.Items.Add(db.DataS320Config, "RadioMode", EditMode.ComboBox, db.DataS320Config.RadioValidModes.Split(",".ToCharArray()), true, true);
            rowRadioBaseOutput = new CustomRow("Base Output");
                rowRadioBaseOutput.Items.Add("Base Output");
                rowRadioBaseOutput.Items.Add(db.OriginalS320Config, "RadioBaseOutput", EditMode.ReadOnly, true);
                rowRadioBaseOutput.Items.Add(db.DataS320Config, "RadioBaseOutput", EditMode.ComboBox, new String[] { "CMR", "ROX", "RTCM3" }, true, true);

            // The grid editor offers the five mode names; the Setup combo indices map onto these
            // names in the switch at the end of the Setup handler.
            rowGSMMode = new CustomRow("GSM Mode");
                rowGSMMode.Items.Add("GSM Mode");
                rowGSMMode.Items.Add(db.OriginalS320Config, "sGSMMode", EditMode.ReadOnly, true);
                rowGSMMode.Items.Add(db.DataS320Config, "sGSMMode", EditMode.ComboBox, new String[] { "IDLE", "DIRECT", "LINK", "NTRIP", "SERVER" }, true, true);
            
            rowDirectIP = new CustomRow("Direct IP");
                rowDirectIP.Items.Add("Direct IP");
                rowDirectIP.Items.Add(db.OriginalS320Config, "DirectIP", EditMode.ReadOnly, true);
                rowDirectIP.Items.Add(db.DataS320Config, "DirectIP", EditMode.TextBox, true);
            rowDirectPort = new CustomRow("Direct Port");
                rowDirectPort.Items.Add("Direct Port");
                rowDirectPort.Items.Add(db.OriginalS320Config, "DirectPort", EditMode.ReadOnly, true);
                rowDirectPort.Items.Add(db.DataS320Config, "DirectPort", EditMode.TextBox, true);
            rowLINKPhoneNumber = new CustomRow("Link Phone #");
                rowLINKPhoneNumber.Items.Add("Link Phone #");
                rowLINKPhoneNumber.Items.Add(db.OriginalS320Config, "LINKPhoneNumber", EditMode.ReadOnly, true);
                rowLINKPhoneNumber.Items.Add(db.DataS320Config, "LINKPhoneNumber", EditMode.TextBox, true);
            rowLINK1Number = new CustomRow("Slot #1: Number");
                rowLINK1Number.Items.Add("Slot #1: Number");
                rowLINK1Number.Items.Add(db.OriginalS320Config, "LINKNumber1", EditMode.ReadOnly, true);
                rowLINK1Number.Items.Add(db.DataS320Config, "LINKNumber1", EditMode.TextBox, true);
            rowLINK2Number = new CustomRow("Slot #2: Number");
                rowLINK2Number.Items.Add("Slot #2: Number");
                rowLINK2Number.Items.Add(db.OriginalS320Config, "LINKNumber2", EditMode.ReadOnly, true);
                rowLINK2Number.Items.Add(db.DataS320Config, "LINKNumber2", EditMode.TextBox, true);
            rowLINK3Number = new CustomRow("Slot #3: Number");
                rowLINK3Number.Items.Add("Slot #3: Number");
                rowLINK3Number.Items.Add(db.OriginalS320Config, "LINKNumber3", EditMode.ReadOnly, true);
                rowLINK3Number.Items.Add(db.DataS320Config, "LINKNumber3", EditMode.TextBox, true);
            rowLINK1Name = new CustomRow("Slot #1: Name");
                rowLINK1Name.Items.Add("Slot #1: Name");
                rowLINK1Name.Items.Add(db.OriginalS320Config, "LINKName1", EditMode.ReadOnly, true);
                rowLINK1Name.Items.Add(db.DataS320Config, "LINKName1", EditMode.TextBox, true);
            rowLINK2Name = new CustomRow("Slot #2: Name");
                rowLINK2Name.Items.Add("Slot #2: Name");
                rowLINK2Name.Items.Add(db.OriginalS320Config, "LINKName2", EditMode.ReadOnly, true);
                rowLINK2Name.Items.Add(db.DataS320Config, "LINKName2", EditMode.TextBox, true);
            rowLINK3Name = new CustomRow("Slot #3: Name");
                rowLINK3Name.Items.Add("Slot #3: Name");
                rowLINK3Name.Items.Add(db.OriginalS320Config, "LINKName3", EditMode.ReadOnly, true);
                rowLINK3Name.Items.Add(db.DataS320Config, "LINKName3", EditMode.TextBox, true);
            rowLINK1StatusMessages = new CustomRow("Slot #1: Status Messages");
                rowLINK1StatusMessages.Items.Add("Slot #1: Status Messages");
                rowLINK1StatusMessages.Items.Add(db.OriginalS320Config, "LinkStatusMessages1", EditMode.ReadOnly, true);
                rowLINK1StatusMessages.Items.Add(db.DataS320Config, "LinkStatusMessages1", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);
            rowLINK2StatusMessages = new CustomRow("Slot #2: Status Messages");
                rowLINK2StatusMessages.Items.Add("Slot #2: Status Messages");
                rowLINK2StatusMessages.Items.Add(db.OriginalS320Config, "LinkStatusMessages2", EditMode.ReadOnly, true);
                rowLINK2StatusMessages.Items.Add(db.DataS320Config, "LinkStatusMessages2", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);
            rowLINK3StatusMessages = new CustomRow("Slot #3: Status Messages");
                rowLINK3StatusMessages.Items.Add("Slot #3: Status Messages");
                rowLINK3StatusMessages.Items.Add(db.OriginalS320Config, "LinkStatusMessages3", EditMode.ReadOnly, true);
                rowLINK3StatusMessages.Items.Add(db.DataS320Config, "LinkStatusMessages3", EditMode.ComboBox, new String[] { "ON", "OFF" }, true, true);
            rowNTRIPAddress = new CustomRow("NTRIP Address");
                rowNTRIPAddress.Items.Add("NTRIP Address");
                rowNTRIPAddress.Items.Add(db.OriginalS320Config, "NTRIPAddress", EditMode.ReadOnly, true);
                rowNTRIPAddress.Items.Add(db.DataS320Config, "NTRIPAddress", EditMode.TextBox, true);
            rowNTRIPPort = new CustomRow("NTRIP Port");
                rowNTRIPPort.Items.Add("NTRIP Port");
                rowNTRIPPort.Items.Add(db.OriginalS320Config, "NTRIPPort", EditMode.ReadOnly, true);
                rowNTRIPPort.Items.Add(db.DataS320Config, "NTRIPPort", EditMode.TextBox, true);
            rowNTRIPMountPoint = new CustomRow("NTRIP Mount Point");
                rowNTRIPMountPoint.Items.Add("NTRIP Mount Point");
                rowNTRIPMountPoint.Items.Add(db.OriginalS320Config, "NTRIPMountPoint", EditMode.ReadOnly, true);
                rowNTRIPMountPoint.Items.Add(db.DataS320Config, "NTRIPMountPoint", EditMode.TextBox, true);
            rowNTRIPUsername = new CustomRow("NTRIP Username");
                rowNTRIPUsername.Items.Add("NTRIP Username");
                rowNTRIPUsername.Items.Add(db.OriginalS320Config, "NTRIPUsername", EditMode.ReadOnly, true);
                rowNTRIPUsername.Items.Add(db.DataS320Config, "NTRIPUsername", EditMode.TextBox, true);
            rowNTRIPPassword = new CustomRow("NTRIP Password");
                rowNTRIPPassword.Items.Add("NTRIP Password");
                rowNTRIPPassword.Items.Add(db.OriginalS320Config, "NTRIPPassword", EditMode.ReadOnly, true);
                rowNTRIPPassword.Items.Add(db.DataS320Config, "NTRIPPassword", EditMode.TextBox, true);
            rowServerAddress = new CustomRow("Server Address");
                rowServerAddress.Items.Add("Server Address");
                rowServerAddress.Items.Add(db.OriginalS320Config, "ServerAddress", EditMode.ReadOnly, true);
                rowServerAddress.Items.Add(db.DataS320Config, "ServerAddress", EditMode.TextBox, true);
            rowServerPort = new CustomRow("Server Port");
                rowServerPort.Items.Add("Server Port");
                rowServerPort.Items.Add(db.OriginalS320Config, "ServerPort", EditMode.ReadOnly, true);
                rowServerPort.Items.Add(db.DataS320Config, "ServerPort", EditMode.TextBox, true);
            rowServerMountPoint = new CustomRow("Server Mount Point");
                rowServerMountPoint.Items.Add("Server Mount Point");
                rowServerMountPoint.Items.Add(db.OriginalS320Config, "ServerMountPoint", EditMode.ReadOnly, true);
                rowServerMountPoint.Items.Add(db.DataS320Config, "ServerMountPoint", EditMode.TextBox, true);
            rowServerUsername = new CustomRow("Server Username");
                rowServerUsername.Items.Add("Server Username");
                rowServerUsername.Items.Add(db.OriginalS320Config, "ServerUsername", EditMode.ReadOnly, true);
                rowServerUsername.Items.Add(db.DataS320Config, "ServerUsername", EditMode.TextBox, true);
            rowServerPassword = new CustomRow("Server Password");
                rowServerPassword.Items.Add("Server Password");
                rowServerPassword.Items.Add(db.OriginalS320Config, "ServerPassword", EditMode.ReadOnly, true);
                rowServerPassword.Items.Add(db.DataS320Config, "ServerPassword", EditMode.TextBox, true);

            // Added in display order, which differs from construction order: GSM power appears
            // above radio power.
            view.propertiesControlView1_Rows.Add(row1);
            view.propertiesControlView1_Rows.Add(rowBuzzer);
            view.propertiesControlView1_Rows.Add(rowSDLogTime);
            view.propertiesControlView1_Rows.Add(rowEclipse);
            view.propertiesControlView1_Rows.Add(rowPowerGSM);
            view.propertiesControlView1_Rows.Add(rowPowerRadio);
            view.propertiesControlView1_Rows.Add(rowPowerBT);
            // Bluetooth section only when Bluetooth power reads exactly ON.
            if (db.DataS320Config.S320PowerstateBluetooth == "ON")
            {
                view.propertiesControlView1_Rows.Add(row15);
                view.propertiesControlView1_Rows.Add(rowBluetoothName);
                view.propertiesControlView1_Rows.Add(rowBluetoothPIN);
                view.propertiesControlView1_Rows.Add(rowBluetoothMAC);
            }
            // GSM section, with all three link slots, only when GSM power reads exactly ON.
            if (db.DataS320Config.S320PowerstateGSM == "ON")
            {
                view.propertiesControlView1_Rows.Add(row20);
                view.propertiesControlView1_Rows.Add(rowAPN);
                view.propertiesControlView1_Rows.Add(rowAPNUsername);
                view.propertiesControlView1_Rows.Add(rowAPNPassword);
                view.propertiesControlView1_Rows.Add(rowGSMMode);

                view.propertiesControlView1_Rows.Add(rowLINK1Name);
                view.propertiesControlView1_Rows.Add(rowLINK1Number);
                view.propertiesControlView1_Rows.Add(rowLINK1StatusMessages);

                view.propertiesControlView1_Rows.Add(rowLINK2Name);
                view.propertiesControlView1_Rows.Add(rowLINK2Number);
                view.propertiesControlView1_Rows.Add(rowLINK2StatusMessages);

                view.propertiesControlView1_Rows.Add(rowLINK3Name);
                view.propertiesControlView1_Rows.Add(rowLINK3Number);
                view.propertiesControlView1_Rows.Add(rowLINK3StatusMessages);

                // With nothing selected in the Setup combo, as after load, the mode rows follow
                // the stored sGSMMode; once a mode is selected they follow its index, so the grid
                // shows the fields that mode's sequence will use.
                if (view.comboBoxSetup_SelectedIndex < 0)
                {

                    // Any sGSMMode other than the five names, including empty, adds no mode rows,
                    // and IDLE adds none either.
                    if (db.DataS320Config.sGSMMode == "DIRECT")
                    {
                        view.propertiesControlView1_Rows.Add(rowDirectIP);
                        view.propertiesControlView1_Rows.Add(rowDirectPort);
                    }
                    else if (db.DataS320Config.sGSMMode == "IDLE")
                    {
                    }
                    else if (db.DataS320Config.sGSMMode == "LINK")
                    {
                        view.propertiesControlView1_Rows.Add(rowLINKPhoneNumber);
                    }
                    else if (db.DataS320Config.sGSMMode == "NTRIP")
                    {
                        view.propertiesControlView1_Rows.Add(rowNTRIPAddress);
                        view.propertiesControlView1_Rows.Add(rowNTRIPPort);
                        view.propertiesControlView1_Rows.Add(rowNTRIPMountPoint);
                        view.propertiesControlView1_Rows.Add(rowNTRIPUsername);
                        view.propertiesControlView1_Rows.Add(rowNTRIPPassword);
                    }
                    else if (db.DataS320Config.sGSMMode == "SERVER")
                    {
                        // SERVER shows address, port, mount point, password and the radio base
                        // output row.
                        view.propertiesControlView1_Rows.Add(rowServerAddress);
                        view.propertiesControlView1_Rows.Add(rowServerPort);
                        view.propertiesControlView1_Rows.Add(rowServerMountPoint);
                        view.propertiesControlView1_Rows.Add(rowServerPassword);
                        view.propertiesControlView1_Rows.Add(rowRadioBaseOutput);
                    }
                }
                else
                {
                    // Indices 0 and 1 both show the direct fields; 2 adds nothing, and 6, 7 or any
                    // other index add no mode rows.
                    if (view.comboBoxSetup_SelectedIndex == 0 || view.comboBoxSetup_SelectedIndex == 1)
                    {
                        view.propertiesControlView1_Rows.Add(rowDirectIP);
                        view.propertiesControlView1_Rows.Add(rowDirectPort);
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 2)
                    {
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 3)
                    {
                        view.propertiesControlView1_Rows.Add(rowLINKPhoneNumber);
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 4)
                    {
                        view.propertiesControlView1_Rows.Add(rowServerAddress);
                        view.propertiesControlView1_Rows.Add(rowServerPort);
                        view.propertiesControlView1_Rows.Add(rowServerMountPoint);
                        view.propertiesControlView1_Rows.Add(rowServerPassword);
                        view.propertiesControlView1_Rows.Add(rowRadioBaseOutput);
                    }
                    else if (view.comboBoxSetup_SelectedIndex == 5)
                    {
                        view.propertiesControlView1_Rows.Add(rowNTRIPAddress);
                        view.propertiesControlView1_Rows.Add(rowNTRIPPort);
                        view.propertiesControlView1_Rows.Add(rowNTRIPMountPoint);
                        view.propertiesControlView1_Rows.Add(rowNTRIPUsername);
                        view.propertiesControlView1_Rows.Add(rowNTRIPPassword);
                    }
                }                
            }
            // UHF section only when radio power reads ON: version and mode rows always, frequency
            // and bandwidth only for a 400 MHz radio, channel only for a 900 MHz radio.
            if (db.DataS320Config.S320PowerstateUHFRadio == "ON")
            {
                view.propertiesControlView1_Rows.Add(row25);
                view.propertiesControlView1_Rows.Add(rowGetRadioVersion);
                if (db.DataS320Config.Is400MHzRadio == true)
                {
                    view.propertiesControlView1_Rows.Add(rowRadioFrequency);
                    view.propertiesControlView1_Rows.Add(rowRadioBandwidth);
                }
                if (db.DataS320Config.Is900MHzRadio == true)
                {
                    view.propertiesControlView1_Rows.Add(rowRadioChannel);
                }
                view.propertiesControlView1_Rows.Add(rowRadioModulation);
                // Power level and base output rows appear only when db.BaseStation is true.
                if (db.BaseStation == true)
                {
                    view.propertiesControlView1_Rows.Add(rowRadioPowerLevel);
                    view.propertiesControlView1_Rows.Add(rowRadioBaseOutput);
                }
            }
        }
        /// <summary>
        /// Calls only UpdateRows, never AddRowsToPropertyControl, so which rows appear changes only
        /// on load and after a re-query.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // update grid with new tilt
            if (TimerEnabled == true)
            {
                // Skipped once TimerEnabled has been cleared in ControlDisposed.
                view.propertiesControlView1_UpdateRows();
            }
        }


    }

}
