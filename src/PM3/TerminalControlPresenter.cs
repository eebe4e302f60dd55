/*
 * Binds a terminal view to the shared GPS database and the hot-key store. The constructor wires
 * every view event, the load handler fills the view from stored values and starts a one-second
 * refresh, and the dispose handler unhooks from the database. Typed commands and the twenty-four
 * hot-key buttons (six per level, four levels) reach the receiver through the send handler or
 * SendHotKey, and both then call OnWriteLine. Text-box edits write hot-key names and values
 * straight into the store, so a button sends whatever its value box last held. Terminal text flows
 * the other way: it is copied from the database on each timer tick unless the shared pause flag is
 * set.
 */
using System;
using System.Windows.Forms;
using CommonCode;

namespace PM3
{
    /// <summary>
    /// Presenter of the terminal tab: sends typed commands and hot keys to the receiver, shows the
    /// received terminal text unless paused, and keeps the hot keys in the registry.
    /// </summary>
    public class TerminalControlPresenter
    {
        /// <summary>
        /// Supplies every control value and event; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private ITerminalControlView view;
        /// <summary>
        /// Shared singleton holding the terminal text and the pause, verbose and message-update
        /// flags, reached by the rest of the program through Instance.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;
        /// <summary>
        /// Singleton store for the name and value of each hot key; the handlers here read or write
        /// each property individually.
        /// </summary>
        private HotKeyRegistryHandler hotKeys = HotKeyRegistryHandler.Instance;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so timer1_Tick may set view text
        /// directly.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Gate checked on each tick and cleared on dispose; the timer keeps running after that,
        /// and this flag alone turns its ticks into no-ops.
        /// </summary>
        private bool TimerEnabled;

        /// <summary>
        /// Only subscribes to view events and touches no view values. Control contents are filled
        /// later in view_ControlLoaded, so every handler already exists when the loaded text raises
        /// TextChanged.
        /// </summary>
        public TerminalControlPresenter(ITerminalControlView View)
        {
            view = View;
            view.ControlLoaded += new EventHandler(view_ControlLoaded);
            view.ControlDisposed += new EventHandler(view_ControlDisposed);
            view.buttonCommandSendClick += new EventHandler(view_buttonCommandSendClick);
            view.buttonTerminalPauseClick += new EventHandler(view_buttonTerminalPauseClick);
            view.checkBoxVerboseTerminalEnabledClick += new EventHandler(view_checkBoxVerboseTerminalEnabledClick);
            view.checkBoxJShowUpdateEnabledClick += new EventHandler(view_checkBoxJShowUpdateEnabledClick);

            // hot keys: a button sends its stored command; editing a name or value stores it
            // level 1
            view.button1Lvl1Click += delegate { SendHotKey(hotKeys.HotKeyValue1Lvl1); };
            // The chain runs right to left: the new text box text is stored as the hot-key name,
            // and that same string becomes the button caption, so caption and stored name stay
            // equal. For example, typing "Reset" stores HotKeyName1Lvl1 = "Reset" and labels the
            // button "Reset".
            view.textBoxName1Lvl1TextChanged += delegate { view.button1Lvl1_Text = hotKeys.HotKeyName1Lvl1 = view.textBoxName1Lvl1_Text; };
            // Value edits only reach the store. The button reads HotKeyValue1Lvl1 again on each
            // click, so a change applies to the next click without reloading.
            view.textBoxValue1Lvl1TextChanged += delegate { hotKeys.HotKeyValue1Lvl1 = view.textBoxValue1Lvl1_Text; };
            view.button2Lvl1Click += delegate { SendHotKey(hotKeys.HotKeyValue2Lvl1); };
            view.textBoxName2Lvl1TextChanged += delegate { view.button2Lvl1_Text = hotKeys.HotKeyName2Lvl1 = view.textBoxName2Lvl1_Text; };
            view.textBoxValue2Lvl1TextChanged += delegate { hotKeys.HotKeyValue2Lvl1 = view.textBoxValue2Lvl1_Text; };
            view.button3Lvl1Click += delegate { SendHotKey(hotKeys.HotKeyValue3Lvl1); };
            view.textBoxName3Lvl1TextChanged += delegate { view.button3Lvl1_Text = hotKeys.HotKeyName3Lvl1 = view.textBoxName3Lvl1_Text; };
            view.textBoxValue3Lvl1TextChanged += delegate { hotKeys.HotKeyValue3Lvl1 = view.textBoxValue3Lvl1_Text; };
            view.button4Lvl1Click += delegate { SendHotKey(hotKeys.HotKeyValue4Lvl1); };
            view.textBoxName4Lvl1TextChanged += delegate { view.button4Lvl1_Text = hotKeys.HotKeyName4Lvl1 = view.textBoxName4Lvl1_Text; };
            view.textBoxValue4Lvl1TextChanged += delegate { hotKeys.HotKeyValue4Lvl1 = view.textBoxValue4Lvl1_Text; };
            view.button5Lvl1Click += delegate { SendHotKey(hotKeys.HotKeyValue5Lvl1); };
            view.textBoxName5Lvl1TextChanged += delegate { view.button5Lvl1_Text = hotKeys.HotKeyName5Lvl1 = view.textBoxName5Lvl1_Text; };
            view.textBoxValue5Lvl1TextChanged += delegate { hotKeys.HotKeyValue5Lvl1 = view.textBoxValue5Lvl1_Text; };
            view.button6Lvl1Click += delegate { SendHotKey(hotKeys.HotKeyValue6Lvl1); };
            view.textBoxName6Lvl1TextChanged += delegate { view.button6Lvl1_Text = hotKeys.HotKeyName6Lvl1 = view.textBoxName6Lvl1_Text; };
            view.textBoxValue6Lvl1TextChanged += delegate { hotKeys.HotKeyValue6Lvl1 = view.textBoxValue6Lvl1_Text; };
            // level 2
            view.button1Lvl2Click += delegate { SendHotKey(hotKeys.HotKeyValue1Lvl2); };
            view.textBoxName1Lvl2TextChanged += delegate { view.button1Lvl2_Text = hotKeys.HotKeyName1Lvl2 = view.textBoxName1Lvl2_Text; };
            view.textBoxValue1Lvl2TextChanged += delegate { hotKeys.HotKeyValue1Lvl2 = view.textBoxValue1Lvl2_Text; };
            view.button2Lvl2Click += delegate { SendHotKey(hotKeys.HotKeyValue2Lvl2); };
            view.textBoxName2Lvl2TextChanged += delegate { view.button2Lvl2_Text = hotKeys.HotKeyName2Lvl2 = view.textBoxName2Lvl2_Text; };
            view.textBoxValue2Lvl2TextChanged += delegate { hotKeys.HotKeyValue2Lvl2 = view.textBoxValue2Lvl2_Text; };
            view.button3Lvl2Click += delegate { SendHotKey(hotKeys.HotKeyValue3Lvl2); };
            view.textBoxName3Lvl2TextChanged += delegate { view.button3Lvl2_Text = hotKeys.HotKeyName3Lvl2 = view.textBoxName3Lvl2_Text; };
            view.textBoxValue3Lvl2TextChanged += delegate { hotKeys.HotKeyValue3Lvl2 = view.textBoxValue3Lvl2_Text; };
            view.button4Lvl2Click += delegate { SendHotKey(hotKeys.HotKeyValue4Lvl2); };
            view.textBoxName4Lvl2TextChanged += delegate { view.button4Lvl2_Text = hotKeys.HotKeyName4Lvl2 = view.textBoxName4Lvl2_Text; };
            view.textBoxValue4Lvl2TextChanged += delegate { hotKeys.HotKeyValue4Lvl2 = view.textBoxValue4Lvl2_Text; };
            view.button5Lvl2Click += delegate { SendHotKey(hotKeys.HotKeyValue5Lvl2); };
            view.textBoxName5Lvl2TextChanged += delegate { view.button5Lvl2_Text = hotKeys.HotKeyName5Lvl2 = view.textBoxName5Lvl2_Text; };
            view.textBoxValue5Lvl2TextChanged += delegate { hotKeys.HotKeyValue5Lvl2 = view.textBoxValue5Lvl2_Text; };
            view.button6Lvl2Click += delegate { SendHotKey(hotKeys.HotKeyValue6Lvl2); };
            view.textBoxName6Lvl2TextChanged += delegate { view.button6Lvl2_Text = hotKeys.HotKeyName6Lvl2 = view.textBoxName6Lvl2_Text; };
            view.textBoxValue6Lvl2TextChanged += delegate { hotKeys.HotKeyValue6Lvl2 = view.textBoxValue6Lvl2_Text; };
            // level 3
            view.button1Lvl3Click += delegate { SendHotKey(hotKeys.HotKeyValue1Lvl3); };
            view.textBoxName1Lvl3TextChanged += delegate { view.button1Lvl3_Text = hotKeys.HotKeyName1Lvl3 = view.textBoxName1Lvl3_Text; };
            view.textBoxValue1Lvl3TextChanged += delegate { hotKeys.HotKeyValue1Lvl3 = view.textBoxValue1Lvl3_Text; };
            view.button2Lvl3Click += delegate { SendHotKey(hotKeys.HotKeyValue2Lvl3); };
            view.textBoxName2Lvl3TextChanged += delegate { view.button2Lvl3_Text = hotKeys.HotKeyName2Lvl3 = view.textBoxName2Lvl3_Text; };
            view.textBoxValue2Lvl3TextChanged += delegate { hotKeys.HotKeyValue2Lvl3 = view.textBoxValue2Lvl3_Text; };
            view.button3Lvl3Click += delegate { SendHotKey(hotKeys.HotKeyValue3Lvl3); };
            view.textBoxName3Lvl3TextChanged += delegate { view.button3Lvl3_Text = hotKeys.HotKeyName3Lvl3 = view.textBoxName3Lvl3_Text; };
            view.textBoxValue3Lvl3TextChanged += delegate { hotKeys.HotKeyValue3Lvl3 = view.textBoxValue3Lvl3_Text; };
            view.button4Lvl3Click += delegate { SendHotKey(hotKeys.HotKeyValue4Lvl3); };
            view.textBoxName4Lvl3TextChanged += delegate { view.button4Lvl3_Text = hotKeys.HotKeyName4Lvl3 = view.textBoxName4Lvl3_Text; };
            view.textBoxValue4Lvl3TextChanged += delegate { hotKeys.HotKeyValue4Lvl3 = view.textBoxValue4Lvl3_Text; };
            view.button5Lvl3Click += delegate { SendHotKey(hotKeys.HotKeyValue5Lvl3); };
            view.textBoxName5Lvl3TextChanged += delegate { view.button5Lvl3_Text = hotKeys.HotKeyName5Lvl3 = view.textBoxName5Lvl3_Text; };
            view.textBoxValue5Lvl3TextChanged += delegate { hotKeys.HotKeyValue5Lvl3 = view.textBoxValue5Lvl3_Text; };
            view.button6Lvl3Click += delegate { SendHotKey(hotKeys.HotKeyValue6Lvl3); };
            view.textBoxName6Lvl3TextChanged += delegate { view.button6Lvl3_Text = hotKeys.HotKeyName6Lvl3 = view.textBoxName6Lvl3_Text; };
            view.textBoxValue6Lvl3TextChanged += delegate { hotKeys.HotKeyValue6Lvl3 = view.textBoxValue6Lvl3_Text; };
            // level 4
            view.button1Lvl4Click += delegate { SendHotKey(hotKeys.HotKeyValue1Lvl4); };
            view.textBoxName1Lvl4TextChanged += delegate { view.button1Lvl4_Text = hotKeys.HotKeyName1Lvl4 = view.textBoxName1Lvl4_Text; };
            view.textBoxValue1Lvl4TextChanged += delegate { hotKeys.HotKeyValue1Lvl4 = view.textBoxValue1Lvl4_Text; };
            view.button2Lvl4Click += delegate { SendHotKey(hotKeys.HotKeyValue2Lvl4); };
            view.textBoxName2Lvl4TextChanged += delegate { view.button2Lvl4_Text = hotKeys.HotKeyName2Lvl4 = view.textBoxName2Lvl4_Text; };
            view.textBoxValue2Lvl4TextChanged += delegate { hotKeys.HotKeyValue2Lvl4 = view.textBoxValue2Lvl4_Text; };
            view.button3Lvl4Click += delegate { SendHotKey(hotKeys.HotKeyValue3Lvl4); };
            view.textBoxName3Lvl4TextChanged += delegate { view.button3Lvl4_Text = hotKeys.HotKeyName3Lvl4 = view.textBoxName3Lvl4_Text; };
            view.textBoxValue3Lvl4TextChanged += delegate { hotKeys.HotKeyValue3Lvl4 = view.textBoxValue3Lvl4_Text; };
            view.button4Lvl4Click += delegate { SendHotKey(hotKeys.HotKeyValue4Lvl4); };
            view.textBoxName4Lvl4TextChanged += delegate { view.button4Lvl4_Text = hotKeys.HotKeyName4Lvl4 = view.textBoxName4Lvl4_Text; };
            view.textBoxValue4Lvl4TextChanged += delegate { hotKeys.HotKeyValue4Lvl4 = view.textBoxValue4Lvl4_Text; };
            view.button5Lvl4Click += delegate { SendHotKey(hotKeys.HotKeyValue5Lvl4); };
            view.textBoxName5Lvl4TextChanged += delegate { view.button5Lvl4_Text = hotKeys.HotKeyName5Lvl4 = view.textBoxName5Lvl4_Text; };
            view.textBoxValue5Lvl4TextChanged += delegate { hotKeys.HotKeyValue5Lvl4 = view.textBoxValue5Lvl4_Text; };
            view.button6Lvl4Click += delegate { SendHotKey(hotKeys.HotKeyValue6Lvl4); };
            view.textBoxName6Lvl4TextChanged += delegate { view.button6Lvl4_Text = hotKeys.HotKeyName6Lvl4 = view.textBoxName6Lvl4_Text; };
            view.textBoxValue6Lvl4TextChanged += delegate { hotKeys.HotKeyValue6Lvl4 = view.textBoxValue6Lvl4_Text; };
        }

        /// <summary>
        /// Fills every hot-key caption, name box and value box from the store, then mirrors the
        /// database flags into the check boxes and pause caption, and only after that subscribes to
        /// flag changes and starts the refresh timer.
        /// </summary>
        void view_ControlLoaded(object sender, EventArgs e)
        {
            // show the stored hot keys (the edit events store the same values back)
            view.button1Lvl1_Text = view.textBoxName1Lvl1_Text = hotKeys.HotKeyName1Lvl1;
            view.textBoxValue1Lvl1_Text = hotKeys.HotKeyValue1Lvl1;
            view.button2Lvl1_Text = view.textBoxName2Lvl1_Text = hotKeys.HotKeyName2Lvl1;
            view.textBoxValue2Lvl1_Text = hotKeys.HotKeyValue2Lvl1;
            view.button3Lvl1_Text = view.textBoxName3Lvl1_Text = hotKeys.HotKeyName3Lvl1;
            view.textBoxValue3Lvl1_Text = hotKeys.HotKeyValue3Lvl1;
            view.button4Lvl1_Text = view.textBoxName4Lvl1_Text = hotKeys.HotKeyName4Lvl1;
            view.textBoxValue4Lvl1_Text = hotKeys.HotKeyValue4Lvl1;
            view.button5Lvl1_Text = view.textBoxName5Lvl1_Text = hotKeys.HotKeyName5Lvl1;
            view.textBoxValue5Lvl1_Text = hotKeys.HotKeyValue5Lvl1;
            view.button6Lvl1_Text = view.textBoxName6Lvl1_Text = hotKeys.HotKeyName6Lvl1;
            view.textBoxValue6Lvl1_Text = hotKeys.HotKeyValue6Lvl1;
            view.button1Lvl2_Text = view.textBoxName1Lvl2_Text = hotKeys.HotKeyName1Lvl2;
            view.textBoxValue1Lvl2_Text = hotKeys.HotKeyValue1Lvl2;
            view.button2Lvl2_Text = view.textBoxName2Lvl2_Text = hotKeys.HotKeyName2Lvl2;
            view.textBoxValue2Lvl2_Text = hotKeys.HotKeyValue2Lvl2;
            view.button3Lvl2_Text = view.textBoxName3Lvl2_Text = hotKeys.HotKeyName3Lvl2;
            view.textBoxValue3Lvl2_Text = hotKeys.HotKeyValue3Lvl2;
            view.button4Lvl2_Text = view.textBoxName4Lvl2_Text = hotKeys.HotKeyName4Lvl2;
            view.textBoxValue4Lvl2_Text = hotKeys.HotKeyValue4Lvl2;
            view.button5Lvl2_Text = view.textBoxName5Lvl2_Text = hotKeys.HotKeyName5Lvl2;
            view.textBoxValue5Lvl2_Text = hotKeys.HotKeyValue5Lvl2;
            view.button6Lvl2_Text = view.textBoxName6Lvl2_Text = hotKeys.HotKeyName6Lvl2;
            view.textBoxValue6Lvl2_Text = hotKeys.HotKeyValue6Lvl2;
            view.button1Lvl3_Text = view.textBoxName1Lvl3_Text = hotKeys.HotKeyName1Lvl3;
            view.textBoxValue1Lvl3_Text = hotKeys.HotKeyValue1Lvl3;
            view.button2Lvl3_Text = view.textBoxName2Lvl3_Text = hotKeys.HotKeyName2Lvl3;
            view.textBoxValue2Lvl3_Text = hotKeys.HotKeyValue2Lvl3;
            view.button3Lvl3_Text = view.textBoxName3Lvl3_Text = hotKeys.HotKeyName3Lvl3;
            view.textBoxValue3Lvl3_Text = hotKeys.HotKeyValue3Lvl3;
            view.button4Lvl3_Text = view.textBoxName4Lvl3_Text = hotKeys.HotKeyName4Lvl3;
            view.textBoxValue4Lvl3_Text = hotKeys.HotKeyValue4Lvl3;
            view.button5Lvl3_Text = view.textBoxName5Lvl3_Text = hotKeys.HotKeyName5Lvl3;
            view.textBoxValue5Lvl3_Text = hotKeys.HotKeyValue5Lvl3;
            view.button6Lvl3_Text = view.textBoxName6Lvl3_Text = hotKeys.HotKeyName6Lvl3;
            view.textBoxValue6Lvl3_Text = hotKeys.HotKeyValue6Lvl3;
            view.button1Lvl4_Text = view.textBoxName1Lvl4_Text = hotKeys.HotKeyName1Lvl4;
            view.textBoxValue1Lvl4_Text = hotKeys.HotKeyValue1Lvl4;
            view.button2Lvl4_Text = view.textBoxName2Lvl4_Text = hotKeys.HotKeyName2Lvl4;
            view.textBoxValue2Lvl4_Text = hotKeys.HotKeyValue2Lvl4;
            view.button3Lvl4_Text = view.textBoxName3Lvl4_Text = hotKeys.HotKeyName3Lvl4;
            view.textBoxValue3Lvl4_Text = hotKeys.HotKeyValue3Lvl4;
            view.button4Lvl4_Text = view.textBoxName4Lvl4_Text = hotKeys.HotKeyName4Lvl4;
            view.textBoxValue4Lvl4_Text = hotKeys.HotKeyValue4Lvl4;
            view.button5Lvl4_Text = view.textBoxName5Lvl4_Text = hotKeys.HotKeyName5Lvl4;
            view.textBoxValue5Lvl4_Text = hotKeys.HotKeyValue5Lvl4;
            view.button6Lvl4_Text = view.textBoxName6Lvl4_Text = hotKeys.HotKeyName6Lvl4;
            view.textBoxValue6Lvl4_Text = hotKeys.HotKeyValue6Lvl4;

            // The check boxes are set from the database before the change events are hooked below,
            // so their first state does not depend on a change being raised.
            view.checkBoxVerboseTerminalEnabled_Checked = db.VerboseTerminalEnabled;
            view.checkBoxJShowUpdateEnabled_Checked = db.JshowMessagesUpdateEnabled;
            // The caption names the action the next click performs: "resume" while paused, "pause"
            // while running.
            view.buttonTerminalPause_Text = db.PauseTerminal ? "resume" : "pause";

            // both flags are also changed by the connection code, off the UI thread
            db.VerboseTerminalEnabledChanged += new EventHandler(db_VerboseTerminalEnabledChanged);
            db.JshowMessagesUpdateEnabledChanged += new EventHandler(db_JshowMessagesUpdateEnabledChanged);

            // At 1000 ms the terminal box is refreshed about once per second, so the shown text
            // can lag the database by up to a second.
            timer1.Interval = 1000;
            timer1.Enabled = true;
            TimerEnabled = true;
            // Hooking Tick after enabling is harmless: a Forms timer delivers Tick through the UI
            // message loop, so no tick can arrive before this handler returns.
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        /// <summary>
        /// Clears the tick gate and unhooks from the database singleton, which outlives the view.
        /// Without the unsubscription, later flag changes would still call into this presenter and
        /// its disposed view.
        /// </summary>
        void view_ControlDisposed(object sender, EventArgs e)
        {
            TimerEnabled = false;
            // A fresh delegate removes the earlier one because delegates compare equal when their
            // target and method match.
            db.VerboseTerminalEnabledChanged -= new EventHandler(db_VerboseTerminalEnabledChanged);
            db.JshowMessagesUpdateEnabledChanged -= new EventHandler(db_JshowMessagesUpdateEnabledChanged);
        }

        void timer1_Tick(object sender, EventArgs e)
        {
            // While paused, the box keeps the last text shown; the first tick after resuming
            // replaces it with whatever TerminalData holds at that moment.
            if (TimerEnabled && !db.PauseTerminal)
            {
                // The whole text is replaced on each tick, not appended.
                view.textBoxTerminal_Text = db.TerminalData;
            }
        }

        /// <summary>
        /// Every outgoing command, whether typed or sent by a hot key, passes through here and is
        /// written to the view's serial connection stream.
        /// </summary>
        private void OnWriteLine(string str)
        {
            view.SerialConnection.Stream.WriteLine(str);
        }

        private void SendHotKey(string command)
        {
            // An empty stored value sends nothing, so a hot key with a blank value box does
            // nothing.
            if (command.Length > 0)
            {
                OnWriteLine(command);
            }
        }

        /// <summary>
        /// Sends the typed text as entered, then keeps an upper-cased copy in the drop-down
        /// history. For example, "gps on" is sent as "gps on" and "GPS ON" is added once; typing
        /// "Gps On" later finds that entry and adds nothing.
        /// </summary>
        void view_buttonCommandSendClick(object sender, EventArgs e)
        {
            string command = view.comboBoxTerminalCommands_Text;
            // Empty text returns before sending, so nothing is written and the history is left
            // unchanged.
            if (command.Length == 0)
            {
                return;
            }
            OnWriteLine(command);
            if (!view.comboBoxTerminalCommands_Items.Contains(command.ToUpper()))
                view.comboBoxTerminalCommands_Items.Add(command.ToUpper());
            // Clearing the box readies it for the next command; the history entry stays in Items.
            view.comboBoxTerminalCommands_Text = "";
        }

        void view_buttonTerminalPauseClick(object sender, EventArgs e)
        {
            // Toggles the shared flag that timer1_Tick reads; the change takes effect on the next
            // tick.
            db.PauseTerminal = !db.PauseTerminal;
            view.buttonTerminalPause_Text = db.PauseTerminal ? "resume" : "pause";
        }

        void view_checkBoxVerboseTerminalEnabledClick(object sender, EventArgs e)
        {
            // Copies the check box state into the database; the view itself is not updated here.
            db.VerboseTerminalEnabled = view.checkBoxVerboseTerminalEnabled_Checked;
        }

        void view_checkBoxJShowUpdateEnabledClick(object sender, EventArgs e)
        {
            db.JshowMessagesUpdateEnabled = view.checkBoxJShowUpdateEnabled_Checked;
        }

        /// <summary>
        /// Keeps the check box in line when VerboseTerminalEnabled is changed outside this view; it
        /// is hooked in view_ControlLoaded and unhooked on dispose.
        /// </summary>
        void db_VerboseTerminalEnabledChanged(object sender, EventArgs e)
        {
            view.checkBoxVerboseTerminalEnabled_Checked = db.VerboseTerminalEnabled;
        }

        /// <summary>
        /// Does the same mirroring for JshowMessagesUpdateEnabled.
        /// </summary>
        void db_JshowMessagesUpdateEnabledChanged(object sender, EventArgs e)
        {
            view.checkBoxJShowUpdateEnabled_Checked = db.JshowMessagesUpdateEnabled;
        }
    }
}
