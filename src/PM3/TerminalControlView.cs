/*
 * Connects a terminal screen's WinForms controls to a presenter, in a view–presenter arrangement.
 * The screen has a terminal text area, a command combo box, pause, send and close buttons, two
 * check boxes, and a grid of four levels with six buttons each, and a name text box and a value
 * text box beside each button. The constructor stores the serial connection and creates a
 * TerminalControlPresenter that sees the view only through ITerminalControlView. It then
 * subscribes to every control event. Each control event goes to a small forwarder, which raises a
 * matching public event of the view. Going the other way, the presenter writes string and bool
 * properties that update the controls, and the two check-box setters move the write onto the UI
 * thread when needed.
 */
using System;
using System.Windows.Forms;
using CommonCode;   //used for SerialConnection

namespace PM3
{
    /// <summary>
    /// The controls used below come from the TerminalControl base class. ITerminalControlView is
    /// the surface the presenter works through. Every event here starts out null and only has
    /// handlers once something subscribes, so each forwarder checks for null first. Raising an
    /// event that nobody listens to does nothing.
    /// </summary>
    public class TerminalControlView : TerminalControl, ITerminalControlView
    {
        /// <summary>
        /// This field initializer runs before the constructor body. The reference is therefore
        /// taken from HotKeyRegistryHandler.Instance at the moment the view is created, before any
        /// control event is wired.
        /// </summary>
        HotKeyRegistryHandler hotKeys = HotKeyRegistryHandler.Instance;

        /// <summary>
        /// Set only in the constructor and never reassigned here, so the view keeps the connection
        /// it was built with for its whole lifetime. A null argument is stored as given, without
        /// any check.
        /// </summary>
        private SerialConnection _myConnection;
        /// <summary>
        /// A read-only accessor, so a presenter holding the view can reach the same connection
        /// object the view was constructed with.
        /// </summary>
        public SerialConnection SerialConnection { get { return _myConnection; } }

        #region Events and their handlers
        /// <summary>
        /// The view's events carry only the sender and EventArgs of the control event that caused
        /// them. Handlers read the values they need, such as text or check state, back through the
        /// properties further down.
        /// </summary>
        public event System.EventHandler buttonTerminalPauseClick;

        /// <summary>
        /// Raised from two places. A click on the Send button passes the button as sender. Pressing
        /// Enter in the command combo box passes the view itself as sender, with a new empty
        /// EventArgs. Handlers should not depend on which of the two the sender is.
        /// </summary>
        public event System.EventHandler buttonCommandSendClick;

        /// <summary>
        /// Raised only when the Close button is clicked. The view does not close or dispose itself;
        /// any closing is left to the subscribers.
        /// </summary>
        public event System.EventHandler buttonCloseClick;

        /// <summary>
        /// Raised from the control's own Disposed event, so subscribers can release anything they
        /// attached to this view.
        /// </summary>
        public event System.EventHandler ControlDisposed;

        /// <summary>
        /// Raised once, at the very end of the constructor. A handler added after the constructor
        /// returns never sees it. Only handlers the presenter attaches while it is being
        /// constructed, inside this constructor, can receive it.
        /// </summary>
        public event System.EventHandler ControlLoaded;

        #region Lvl 1 Button Events
        /// <summary>
        /// The first of 24 button events: six buttons for each of four levels. Each one is raised
        /// only by the *_Click method with the same button and level in its name, and that method
        /// passes on the button's own sender and EventArgs.
        /// </summary>
        public event System.EventHandler button1Lvl1Click;

        public event System.EventHandler button2Lvl1Click;

        public event System.EventHandler button3Lvl1Click;

        public event System.EventHandler button4Lvl1Click;

        public event System.EventHandler button5Lvl1Click;

        public event System.EventHandler button6Lvl1Click;
        #endregion

        #region Lvl 2 Button Events
        /// <summary>
        /// The level 2 buttons. They follow the same one-to-one pattern as level 1, each raised
        /// only by its own click forwarder.
        /// </summary>
        public event System.EventHandler button1Lvl2Click;

        public event System.EventHandler button2Lvl2Click;

        public event System.EventHandler button3Lvl2Click;

        public event System.EventHandler button4Lvl2Click;

        public event System.EventHandler button5Lvl2Click;

        public event System.EventHandler button6Lvl2Click;
        #endregion

        #region Lvl 3 Button Events
        /// <summary>
        /// The level 3 buttons, forwarded the same way as level 1.
        /// </summary>
        public event System.EventHandler button1Lvl3Click;

        public event System.EventHandler button2Lvl3Click;

        public event System.EventHandler button3Lvl3Click;

        public event System.EventHandler button4Lvl3Click;

        public event System.EventHandler button5Lvl3Click;

        public event System.EventHandler button6Lvl3Click;
        #endregion

        #region Lvl 4 Button Events
        /// <summary>
        /// The level 4 buttons, forwarded the same way as level 1.
        /// </summary>
        public event System.EventHandler button1Lvl4Click;

        public event System.EventHandler button2Lvl4Click;

        public event System.EventHandler button3Lvl4Click;

        public event System.EventHandler button4Lvl4Click;

        public event System.EventHandler button5Lvl4Click;

        public event System.EventHandler button6Lvl4Click;
        #endregion

        #region Lvl 1 Textbox Events
        /// <summary>
        /// The name text box events, six for each level. TextChanged fires both when the user types
        /// and when code changes the text. So these events are also raised after one of the *_Text
        /// setters below writes a value that differs from the current one.
        /// </summary>
        public event System.EventHandler textBoxName1Lvl1TextChanged;

        public event System.EventHandler textBoxName2Lvl1TextChanged;

        public event System.EventHandler textBoxName3Lvl1TextChanged;

        public event System.EventHandler textBoxName4Lvl1TextChanged;

        public event System.EventHandler textBoxName5Lvl1TextChanged;

        public event System.EventHandler textBoxName6Lvl1TextChanged;
        #endregion

        #region Lvl 2 Textbox Events
        /// <summary>
        /// The level 2 name boxes. As with level 1, a programmatic change raises them as well.
        /// </summary>
        public event System.EventHandler textBoxName1Lvl2TextChanged;

        public event System.EventHandler textBoxName2Lvl2TextChanged;

        public event System.EventHandler textBoxName3Lvl2TextChanged;

        public event System.EventHandler textBoxName4Lvl2TextChanged;

        public event System.EventHandler textBoxName5Lvl2TextChanged;

        public event System.EventHandler textBoxName6Lvl2TextChanged;
        #endregion

        #region Lvl 3 Textbox Events
        /// <summary>
        /// The level 3 name boxes, forwarded the same way as level 1.
        /// </summary>
        public event System.EventHandler textBoxName1Lvl3TextChanged;

        public event System.EventHandler textBoxName2Lvl3TextChanged;

        public event System.EventHandler textBoxName3Lvl3TextChanged;

        public event System.EventHandler textBoxName4Lvl3TextChanged;

        public event System.EventHandler textBoxName5Lvl3TextChanged;

        public event System.EventHandler textBoxName6Lvl3TextChanged;
        #endregion

        #region Lvl 4 Textbox Events
        /// <summary>
        /// The level 4 name boxes, forwarded the same way as level 1.
        /// </summary>
        public event System.EventHandler textBoxName1Lvl4TextChanged;

        public event System.EventHandler textBoxName2Lvl4TextChanged;

        public event System.EventHandler textBoxName3Lvl4TextChanged;

        public event System.EventHandler textBoxName4Lvl4TextChanged;

        public event System.EventHandler textBoxName5Lvl4TextChanged;

        public event System.EventHandler textBoxName6Lvl4TextChanged;
        #endregion

        //Value Boxes
        #region Lvl 1 value textbox events
        public event System.EventHandler textBoxValue1Lvl1TextChanged;
        public event System.EventHandler textBoxValue2Lvl1TextChanged;
        public event System.EventHandler textBoxValue3Lvl1TextChanged;
        public event System.EventHandler textBoxValue4Lvl1TextChanged;
        public event System.EventHandler textBoxValue5Lvl1TextChanged;
        public event System.EventHandler textBoxValue6Lvl1TextChanged;
        #endregion

        #region Lvl 2 text textbox events
        /// <summary>
        /// The level 2 value boxes. These behave like the name boxes: any change to the text, typed
        /// or set through a property, raises the matching event.
        /// </summary>
        public event System.EventHandler textBoxValue1Lvl2TextChanged;
        public event System.EventHandler textBoxValue2Lvl2TextChanged;
        public event System.EventHandler textBoxValue3Lvl2TextChanged;
        public event System.EventHandler textBoxValue4Lvl2TextChanged;
        public event System.EventHandler textBoxValue5Lvl2TextChanged;
        public event System.EventHandler textBoxValue6Lvl2TextChanged;
        #endregion

        #region Lvl 3 text textbox events
        /// <summary>
        /// The level 3 value boxes, forwarded the same way as the other levels.
        /// </summary>
        public event System.EventHandler textBoxValue1Lvl3TextChanged;
        public event System.EventHandler textBoxValue2Lvl3TextChanged;
        public event System.EventHandler textBoxValue3Lvl3TextChanged;
        public event System.EventHandler textBoxValue4Lvl3TextChanged;
        public event System.EventHandler textBoxValue5Lvl3TextChanged;
        public event System.EventHandler textBoxValue6Lvl3TextChanged;
        #endregion

        #region Lvl 4 text textbox events
        /// <summary>
        /// The level 4 value boxes, forwarded the same way as the other levels.
        /// </summary>
        public event System.EventHandler textBoxValue1Lvl4TextChanged;
        public event System.EventHandler textBoxValue2Lvl4TextChanged;
        public event System.EventHandler textBoxValue3Lvl4TextChanged;
        public event System.EventHandler textBoxValue4Lvl4TextChanged;
        public event System.EventHandler textBoxValue5Lvl4TextChanged;
        public event System.EventHandler textBoxValue6Lvl4TextChanged;
        #endregion

        /// <summary>
        /// Raised from the check box's Click event. WinForms raises Click for user clicks, but
        /// changing Checked in code raises CheckedChanged, not Click. Writes through
        /// checkBoxJShowUpdateEnabled_Checked therefore do not raise this event.
        /// </summary>
        public event System.EventHandler checkBoxJShowUpdateEnabledClick;

        /// <summary>
        /// Raised only when the user clicks. As with the other check box, setting
        /// checkBoxVerboseTerminalEnabled_Checked in code does not raise it.
        /// </summary>
        public event System.EventHandler checkBoxVerboseTerminalEnabledClick;
        #endregion
        #region Windows Form and Control events
        /// <summary>
        /// Creates the presenter for this view and wires the form's control events to the view's events.
        /// </summary>
        /// <param name="inConnection"></param>
        public TerminalControlView(SerialConnection inConnection)
        {
            // The connection is stored before the presenter is created. A presenter that reads
            // SerialConnection from the view inside its own constructor therefore already gets
            // this connection rather than null.
            _myConnection = inConnection;
            // Passing the view as the interface type limits the presenter to the members
            // ITerminalControlView declares.
            ITerminalControlView thisInstance = this;
            // The presenter is kept only in this local variable, and no field of this class refers
            // to it afterwards. Any link between the two from this point on comes from what the
            // presenter itself does with the view it was given.
            TerminalControlPresenter controlPresenter = new TerminalControlPresenter(thisInstance);
            // Connects the component's Disposed event to TerminalControlView_Disposed, which
            // passes the notice on as ControlDisposed.
            this.Disposed += new EventHandler(TerminalControlView_Disposed);

            // The control subscriptions below are made after the presenter exists, and the control
            // events only fire later, from the message loop. Their order here has no effect on
            // which handlers see them.
            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonTerminalPause.Click += new EventHandler(buttonTerminalPause_Click);
            buttonCommandSend.Click += new EventHandler(buttonCommandSend_Click);

            // KeyPress is used instead of a button so that Enter in the command box triggers the
            // same send event as the Send button.
            comboBoxTerminalCommands.KeyPress += new KeyPressEventHandler(comboBoxTerminalCommands_KeyPress);

            // Both check boxes use Click rather than CheckedChanged, so only user clicks are
            // forwarded and programmatic changes are not.
            checkBoxJShowUpdateEnabled.Click += new EventHandler(checkBoxJShowUpdateEnabled_Click);
            checkBoxVerboseTerminalEnabled.Click += new EventHandler(checkBoxVerboseTerminalEnabled_Click);

            // Each grid button is tied to the forwarder with the same name. Moving a button or
            // renaming one means changing its subscription here, its forwarder, and its event
            // together.
            button1Lvl1.Click += new EventHandler(button1Lvl1_Click);
            button2Lvl1.Click += new EventHandler(button2Lvl1_Click);
            button3Lvl1.Click += new EventHandler(button3Lvl1_Click);
            button4Lvl1.Click += new EventHandler(button4Lvl1_Click);
            button5Lvl1.Click += new EventHandler(button5Lvl1_Click);
            button6Lvl1.Click += new EventHandler(button6Lvl1_Click);

            button1Lvl2.Click += new EventHandler(button1Lvl2_Click);
            button2Lvl2.Click += new EventHandler(button2Lvl2_Click);
            button3Lvl2.Click += new EventHandler(button3Lvl2_Click);
            button4Lvl2.Click += new EventHandler(button4Lvl2_Click);
            button5Lvl2.Click += new EventHandler(button5Lvl2_Click);
            button6Lvl2.Click += new EventHandler(button6Lvl2_Click);

            button1Lvl3.Click += new EventHandler(button1Lvl3_Click);
            button2Lvl3.Click += new EventHandler(button2Lvl3_Click);
            button3Lvl3.Click += new EventHandler(button3Lvl3_Click);
            button4Lvl3.Click += new EventHandler(button4Lvl3_Click);
            button5Lvl3.Click += new EventHandler(button5Lvl3_Click);
            button6Lvl3.Click += new EventHandler(button6Lvl3_Click);

            button1Lvl4.Click += new EventHandler(button1Lvl4_Click);
            button2Lvl4.Click += new EventHandler(button2Lvl4_Click);
            button3Lvl4.Click += new EventHandler(button3Lvl4_Click);
            button4Lvl4.Click += new EventHandler(button4Lvl4_Click);
            button5Lvl4.Click += new EventHandler(button5Lvl4_Click);
            button6Lvl4.Click += new EventHandler(button6Lvl4_Click);

            // TextChanged is wired for all 24 name boxes. Because setters also trigger it, a
            // presenter that writes a name box from inside that box's own handler will be called
            // again only if the new text differs from the old.
            textBoxName1Lvl1.TextChanged += new EventHandler(textBoxName1Lvl1_TextChanged);
            textBoxName2Lvl1.TextChanged += new EventHandler(textBoxName2Lvl1_TextChanged);
            textBoxName3Lvl1.TextChanged += new EventHandler(textBoxName3Lvl1_TextChanged);
            textBoxName4Lvl1.TextChanged += new EventHandler(textBoxName4Lvl1_TextChanged);
            textBoxName5Lvl1.TextChanged += new EventHandler(textBoxName5Lvl1_TextChanged);
            textBoxName6Lvl1.TextChanged += new EventHandler(textBoxName6Lvl1_TextChanged);

            textBoxName1Lvl2.TextChanged += new EventHandler(textBoxName1Lvl2_TextChanged);
            textBoxName2Lvl2.TextChanged += new EventHandler(textBoxName2Lvl2_TextChanged);
            textBoxName3Lvl2.TextChanged += new EventHandler(textBoxName3Lvl2_TextChanged);
            textBoxName4Lvl2.TextChanged += new EventHandler(textBoxName4Lvl2_TextChanged);
            textBoxName5Lvl2.TextChanged += new EventHandler(textBoxName5Lvl2_TextChanged);
            textBoxName6Lvl2.TextChanged += new EventHandler(textBoxName6Lvl2_TextChanged);

            textBoxName1Lvl3.TextChanged += new EventHandler(textBoxName1Lvl3_TextChanged);
            textBoxName2Lvl3.TextChanged += new EventHandler(textBoxName2Lvl3_TextChanged);
            textBoxName3Lvl3.TextChanged += new EventHandler(textBoxName3Lvl3_TextChanged);
            textBoxName4Lvl3.TextChanged += new EventHandler(textBoxName4Lvl3_TextChanged);
            textBoxName5Lvl3.TextChanged += new EventHandler(textBoxName5Lvl3_TextChanged);
            textBoxName6Lvl3.TextChanged += new EventHandler(textBoxName6Lvl3_TextChanged);

            textBoxName1Lvl4.TextChanged += new EventHandler(textBoxName1Lvl4_TextChanged);
            textBoxName2Lvl4.TextChanged += new EventHandler(textBoxName2Lvl4_TextChanged);
            textBoxName3Lvl4.TextChanged += new EventHandler(textBoxName3Lvl4_TextChanged);
            textBoxName4Lvl4.TextChanged += new EventHandler(textBoxName4Lvl4_TextChanged);
            textBoxName5Lvl4.TextChanged += new EventHandler(textBoxName5Lvl4_TextChanged);
            textBoxName6Lvl4.TextChanged += new EventHandler(textBoxName6Lvl4_TextChanged);

            //Lvl1 value textboxes
            textBoxValue1Lvl1.TextChanged += new EventHandler(textBoxValue1Lvl1_TextChanged);
            textBoxValue2Lvl1.TextChanged += new EventHandler(textBoxValue2Lvl1_TextChanged);
            textBoxValue3Lvl1.TextChanged += new EventHandler(textBoxValue3Lvl1_TextChanged);
            textBoxValue4Lvl1.TextChanged += new EventHandler(textBoxValue4Lvl1_TextChanged);
            textBoxValue5Lvl1.TextChanged += new EventHandler(textBoxValue5Lvl1_TextChanged);
            textBoxValue6Lvl1.TextChanged += new EventHandler(textBoxValue6Lvl1_TextChanged);

            //Lvl2 value textboxes
            textBoxValue1Lvl2.TextChanged += new EventHandler(textBoxValue1Lvl2_TextChanged);
            textBoxValue2Lvl2.TextChanged += new EventHandler(textBoxValue2Lvl2_TextChanged);
            textBoxValue3Lvl2.TextChanged += new EventHandler(textBoxValue3Lvl2_TextChanged);
            textBoxValue4Lvl2.TextChanged += new EventHandler(textBoxValue4Lvl2_TextChanged);
            textBoxValue5Lvl2.TextChanged += new EventHandler(textBoxValue5Lvl2_TextChanged);
            textBoxValue6Lvl2.TextChanged += new EventHandler(textBoxValue6Lvl2_TextChanged);

            //Lvl3 value textboxes
            textBoxValue1Lvl3.TextChanged += new EventHandler(textBoxValue1Lvl3_TextChanged);
            textBoxValue2Lvl3.TextChanged += new EventHandler(textBoxValue2Lvl3_TextChanged);
            textBoxValue3Lvl3.TextChanged += new EventHandler(textBoxValue3Lvl3_TextChanged);
            textBoxValue4Lvl3.TextChanged += new EventHandler(textBoxValue4Lvl3_TextChanged);
            textBoxValue5Lvl3.TextChanged += new EventHandler(textBoxValue5Lvl3_TextChanged);
            textBoxValue6Lvl3.TextChanged += new EventHandler(textBoxValue6Lvl3_TextChanged);

            //Lvl4 value textboxes
            textBoxValue1Lvl4.TextChanged += new EventHandler(textBoxValue1Lvl4_TextChanged);
            textBoxValue2Lvl4.TextChanged += new EventHandler(textBoxValue2Lvl4_TextChanged);
            textBoxValue3Lvl4.TextChanged += new EventHandler(textBoxValue3Lvl4_TextChanged);
            textBoxValue4Lvl4.TextChanged += new EventHandler(textBoxValue4Lvl4_TextChanged);
            textBoxValue5Lvl4.TextChanged += new EventHandler(textBoxValue5Lvl4_TextChanged);
            textBoxValue6Lvl4.TextChanged += new EventHandler(textBoxValue6Lvl4_TextChanged);

            //notify host that winForm is loaded
            if (ControlLoaded != null)
                ControlLoaded(this, new System.EventArgs());

        }//End TerminalControl() constructor

        /// <summary>
        /// Turns Enter in the command combo box into a send request. Any other key passes through
        /// to the combo box unchanged.
        /// </summary>
        private void comboBoxTerminalCommands_KeyPress(object sender, KeyPressEventArgs e)
        {
            // WinForms reports the Enter key in KeyPress as the carriage return character '\r'.
            if(e.KeyChar == '\r')
            {
                // Setting Handled stops the combo box from doing its own processing of the Enter
                // character.
                e.Handled = true;
                // Here the sender is the view and the EventArgs is new, unlike the Send button
                // path, which forwards the button and its original arguments.
                if (buttonCommandSendClick != null)
                    this.buttonCommandSendClick(this, new EventArgs());
            }
        }
        /// <summary>
        /// Passes the Close button's sender and EventArgs straight through to buttonCloseClick
        /// subscribers.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                this.buttonCloseClick(sender, e);
        }
        /// <summary>
        /// Forwards a user click on the JShow check box. By the time Click fires, WinForms has
        /// already toggled Checked, so a handler reading checkBoxJShowUpdateEnabled_Checked sees
        /// the new state.
        /// </summary>
        private void checkBoxJShowUpdateEnabled_Click(object sender, EventArgs e)
        {
            if (checkBoxJShowUpdateEnabledClick != null)
                this.checkBoxJShowUpdateEnabledClick(sender, e);

        }//End checkBoxJShowUpdateEnabled_Click()

        /// <summary>
        /// Forwards a user click on the verbose terminal check box. As with the JShow box, Checked
        /// already holds the toggled value when this runs.
        /// </summary>
        private void checkBoxVerboseTerminalEnabled_Click(object sender, EventArgs e)
        {
            if (checkBoxVerboseTerminalEnabledClick != null)
                this.checkBoxVerboseTerminalEnabledClick(sender, e);

        }//End checkBoxVerboseTerminalEnabled_Click()

        /// <summary>
        /// Calls the ControlDisposed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TerminalControlView_Disposed(object sender, EventArgs e)
        {
            // The sender here is the component that raised Disposed, which is this view.
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }//End TerminalcontrolDisposed()

        /// <summary>
        /// Passes the pause button's click through. The button's caption is changed only by setting
        /// buttonTerminalPause_Text.
        /// </summary>
        private void buttonTerminalPause_Click(object sender, EventArgs e)
        {
            if (buttonTerminalPauseClick != null)
                this.buttonTerminalPauseClick(sender, e);
        }

        /// <summary>
        /// The button path of the send request. The Enter-key path in
        /// comboBoxTerminalCommands_KeyPress raises the same event.
        /// </summary>
        private void buttonCommandSend_Click(object sender, EventArgs e)
        {
            if (buttonCommandSendClick != null)
                this.buttonCommandSendClick(sender, e);
        }
        #endregion

        #region Presenter Calls
        #region Getters and Setters
        /// <summary>
        /// Replaces the whole terminal text rather than appending. A caller that wants to add
        /// output reads this property, concatenates the new text, and assigns the result.
        /// </summary>
        public string textBoxTerminal_Text
        {
            get
            {
                return textBoxTerminal.Text;
            }
            set
            {
                // Skipping an assignment of the same text leaves the caret and scroll position
                // alone, so repeated writes of unchanged text do not move the view.
                if (textBoxTerminal.Text != value)
                {
                    textBoxTerminal.Text = value;
                    // Putting the caret at the end of the text makes ScrollToCaret show the last
                    // line. For example, after 1,004 characters are set, SelectionStart becomes
                    // 1,004, just past the last character.
                    textBoxTerminal.SelectionStart = textBoxTerminal.Text.Length;
                    // This scrolls the text box so the caret, and with it the newest output, is
                    // visible.
                    textBoxTerminal.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// The editable text of the command combo box, which is what the user types or what a
        /// selected item fills in.
        /// </summary>
        public string comboBoxTerminalCommands_Text
        {
            get { return comboBoxTerminalCommands.Text; }
            set
            {
                // Writing the text only when it differs avoids a redundant text change on the
                // combo box.
                if(comboBoxTerminalCommands.Text != value)
                    comboBoxTerminalCommands.Text = value;
            }
        }

        /// <summary>
        /// Returns the combo box's own live item collection, not a copy. Adding or removing through
        /// it changes the drop-down list directly.
        /// </summary>
        public ComboBox.ObjectCollection comboBoxTerminalCommands_Items
        {
            get
            {
                return comboBoxTerminalCommands.Items;
            }
        }

        /// <summary>
        /// The pause button's caption. The presenter sets it, for example to show the opposite
        /// action after a toggle.
        /// </summary>
        public string buttonTerminalPause_Text
        {
            get
            {
                return buttonTerminalPause.Text;
            }
            set
            {
                if (buttonTerminalPause.Text != value)
                {
                    buttonTerminalPause.Text = value;
                }
            }
        }

        /// <summary>
        /// No equality guard here. Setting it always assigns SelectedIndex, which also replaces the
        /// combo box text with the chosen item. A value of -1 clears the selection, and a value
        /// outside the item range makes ComboBox throw ArgumentOutOfRangeException.
        /// </summary>
        public int comboBoxTerminalCommands_SelectedIndex
        { 
            get { return comboBoxTerminalCommands.SelectedIndex; }
            // Because changing the selection rewrites the combo box text, setting
            // comboBoxTerminalCommands_Text after this is what decides the final text shown.
            set { comboBoxTerminalCommands.SelectedIndex = value; }
        }


        #region Button Methods
        
        #region Button Calls
        /// <summary>
        /// The click forwarders are grouped by button number and then by level. All 24 follow this
        /// shape. Because they are public, calling one directly raises the view event just as a
        /// real click would, with whatever sender and EventArgs are passed in.
        /// </summary>
        public void button1Lvl1_Click(object sender, EventArgs e)
        {
            if (button1Lvl1Click != null)
            {
                this.button1Lvl1Click(sender, e);
            }
        }

        /// <summary>
        /// Button 1 at level 2. It forwards to button1Lvl2Click with the original sender.
        /// </summary>
        public void button1Lvl2_Click(object sender, EventArgs e)
        {
            if (button1Lvl2Click != null)
            {
                this.button1Lvl2Click(sender, e);
            }
        }

        public void button1Lvl3_Click(object sender, EventArgs e)
        {
            if (button1Lvl3Click != null)
            {
                this.button1Lvl3Click(sender, e);
            }
        }

        public void button1Lvl4_Click(object sender, EventArgs e)
        {
            if (button1Lvl4Click != null)
            {
                this.button1Lvl4Click(sender, e);
            }
        }

        /// <summary>
        /// Button 2, levels 1 to 4, follows the same forwarding pattern as button 1.
        /// </summary>
        public void button2Lvl1_Click(object sender, EventArgs e)
        {
            if (button2Lvl1Click != null)
            {
                this.button2Lvl1Click(sender, e);
            }
        }

        public void button2Lvl2_Click(object sender, EventArgs e)
        {
            if (button2Lvl2Click != null)
            {
                this.button2Lvl2Click(sender, e);
            }
        }

        public void button2Lvl3_Click(object sender, EventArgs e)
        {
            if (button2Lvl3Click != null)
            {
                this.button2Lvl3Click(sender, e);
            }
        }

        public void button2Lvl4_Click(object sender, EventArgs e)
        {
            if (button2Lvl4Click != null)
            {
                this.button2Lvl4Click(sender, e);
            }
        }

        /// <summary>
        /// Button 3, levels 1 to 4, follows the same forwarding pattern.
        /// </summary>
        public void button3Lvl1_Click(object sender, EventArgs e)
        {
            if (button3Lvl1Click != null)
            {
                this.button3Lvl1Click(sender, e);
            }
        }

        public void button3Lvl2_Click(object sender, EventArgs e)
        {
            if (button3Lvl2Click != null)
            {
                this.button3Lvl2Click(sender, e);
            }
        }

        public void button3Lvl3_Click(object sender, EventArgs e)
        {
            if (button3Lvl3Click != null)
            {
                this.button3Lvl3Click(sender, e);
            }
        }

        public void button3Lvl4_Click(object sender, EventArgs e)
        {
            if (button3Lvl4Click != null)
            {
                this.button3Lvl4Click(sender, e);
            }
        }

        /// <summary>
        /// Button 4, levels 1 to 4, follows the same forwarding pattern.
        /// </summary>
        public void button4Lvl1_Click(object sender, EventArgs e)
        {
            if (button4Lvl1Click != null)
            {
                this.button4Lvl1Click(sender, e);
            }
        }

        public void button4Lvl2_Click(object sender, EventArgs e)
        {
            if (button4Lvl2Click != null)
            {
                this.button4Lvl2Click(sender, e);
            }
        }

        public void button4Lvl3_Click(object sender, EventArgs e)
        {
            if (button4Lvl3Click != null)
            {
                this.button4Lvl3Click(sender, e);
            }
        }

        public void button4Lvl4_Click(object sender, EventArgs e)
        {
            if (button4Lvl4Click != null)
            {
                this.button4Lvl4Click(sender, e);
            }
        }

        /// <summary>
        /// Button 5, levels 1 to 4, follows the same forwarding pattern.
        /// </summary>
        public void button5Lvl1_Click(object sender, EventArgs e)
        {
            if (button5Lvl1Click != null)
            {
                this.button5Lvl1Click(sender, e);
            }
        }

        public void button5Lvl2_Click(object sender, EventArgs e)
        {
            if (button5Lvl2Click != null)
            {
                this.button5Lvl2Click(sender, e);
            }
        }

        public void button5Lvl3_Click(object sender, EventArgs e)
        {
            if (button5Lvl3Click != null)
            {
                this.button5Lvl3Click(sender, e);
            }
        }

        public void button5Lvl4_Click(object sender, EventArgs e)
        {
            if (button5Lvl4Click != null)
            {
                this.button5Lvl4Click(sender, e);
            }
        }

        /// <summary>
        /// Button 6, levels 1 to 4, follows the same forwarding pattern.
        /// </summary>
        public void button6Lvl1_Click(object sender, EventArgs e)
        {
            if (button6Lvl1Click != null)
            {
                this.button6Lvl1Click(sender, e);
            }
        }

        public void button6Lvl2_Click(object sender, EventArgs e)
        {
            if (button6Lvl2Click != null)
            {
                this.button6Lvl2Click(sender, e);
            }
        }

        public void button6Lvl3_Click(object sender, EventArgs e)
        {
            if (button6Lvl3Click != null)
            {
                this.button6Lvl3Click(sender, e);
            }
        }

        public void button6Lvl4_Click(object sender, EventArgs e)
        {
            if (button6Lvl4Click != null)
            {
                this.button6Lvl4Click(sender, e);
            }
        }
        #endregion

        #region Button Getters and Setters
        /// <summary>
        /// The button captions, one property per grid button. Each getter returns the button's
        /// current Text. Each setter writes only when the value differs; string != compares
        /// contents, so an equal but separate string instance is also skipped. Button TextChanged
        /// is not wired in this class, so the check only saves a redundant assignment.
        /// </summary>
        public string button1Lvl1_Text { get { return button1Lvl1.Text; } set { if (button1Lvl1.Text != value) { button1Lvl1.Text = value; } } }
        public string button1Lvl2_Text { get { return button1Lvl2.Text; } set { if (button1Lvl2.Text != value) { button1Lvl2.Text = value; } } }
        public string button1Lvl3_Text { get { return button1Lvl3.Text; } set { if (button1Lvl3.Text != value) { button1Lvl3.Text = value; } } }
        public string button1Lvl4_Text { get { return button1Lvl4.Text; } set { if (button1Lvl4.Text != value) { button1Lvl4.Text = value; } } }

        /// <summary>
        /// The button 2 captions across the four levels, with the same equality guard as button 1.
        /// </summary>
        public string button2Lvl1_Text { get { return button2Lvl1.Text; } set { if (button2Lvl1.Text != value) { button2Lvl1.Text = value; } } }
        public string button2Lvl2_Text { get { return button2Lvl2.Text; } set { if (button2Lvl2.Text != value) { button2Lvl2.Text = value; } } }
        public string button2Lvl3_Text { get { return button2Lvl3.Text; } set { if (button2Lvl3.Text != value) { button2Lvl3.Text = value; } } }
        public string button2Lvl4_Text { get { return button2Lvl4.Text; } set { if (button2Lvl4.Text != value) { button2Lvl4.Text = value; } } }

        /// <summary>
        /// The button 3 captions, guarded the same way.
        /// </summary>
        public string button3Lvl1_Text { get { return button3Lvl1.Text; } set { if (button3Lvl1.Text != value) { button3Lvl1.Text = value; } } }
        public string button3Lvl2_Text { get { return button3Lvl2.Text; } set { if (button3Lvl2.Text != value) { button3Lvl2.Text = value; } } }
        public string button3Lvl3_Text { get { return button3Lvl3.Text; } set { if (button3Lvl3.Text != value) { button3Lvl3.Text = value; } } }
        public string button3Lvl4_Text { get { return button3Lvl4.Text; } set { if (button3Lvl4.Text != value) { button3Lvl4.Text = value; } } }

        /// <summary>
        /// The button 4 captions, guarded the same way.
        /// </summary>
        public string button4Lvl1_Text { get { return button4Lvl1.Text; } set { if (button4Lvl1.Text != value) { button4Lvl1.Text = value; } } }
        public string button4Lvl2_Text { get { return button4Lvl2.Text; } set { if (button4Lvl2.Text != value) { button4Lvl2.Text = value; } } }
        public string button4Lvl3_Text { get { return button4Lvl3.Text; } set { if (button4Lvl3.Text != value) { button4Lvl3.Text = value; } } }
        public string button4Lvl4_Text { get { return button4Lvl4.Text; } set { if (button4Lvl4.Text != value) { button4Lvl4.Text = value; } } }

        /// <summary>
        /// The button 5 captions, guarded the same way.
        /// </summary>
        public string button5Lvl1_Text { get { return button5Lvl1.Text; } set { if (button5Lvl1.Text != value) { button5Lvl1.Text = value; } } }
        public string button5Lvl2_Text { get { return button5Lvl2.Text; } set { if (button5Lvl2.Text != value) { button5Lvl2.Text = value; } } }
        public string button5Lvl3_Text { get { return button5Lvl3.Text; } set { if (button5Lvl3.Text != value) { button5Lvl3.Text = value; } } }
        public string button5Lvl4_Text { get { return button5Lvl4.Text; } set { if (button5Lvl4.Text != value) { button5Lvl4.Text = value; } } }

        /// <summary>
        /// The button 6 captions, guarded the same way.
        /// </summary>
        public string button6Lvl1_Text { get { return button6Lvl1.Text; } set { if (button6Lvl1.Text != value) { button6Lvl1.Text = value; } } }
        public string button6Lvl2_Text { get { return button6Lvl2.Text; } set { if (button6Lvl2.Text != value) { button6Lvl2.Text = value; } } }
        public string button6Lvl3_Text { get { return button6Lvl3.Text; } set { if (button6Lvl3.Text != value) { button6Lvl3.Text = value; } } }
        public string button6Lvl4_Text { get { return button6Lvl4.Text; } set { if (button6Lvl4.Text != value) { button6Lvl4.Text = value; } } }
        #endregion

        #endregion

        #region Textbox Methods
        #region Textbox Calls
        /// <summary>
        /// The text box forwarders mirror the button forwarders, in the same order. These run on
        /// every TextChanged, so they fire once for each edit the user makes and once for each
        /// differing value a setter writes.
        /// </summary>
        public void textBoxName1Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl1TextChanged != null)
                this.textBoxName1Lvl1TextChanged(sender, e);
        }

        public void textBoxName1Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl2TextChanged != null)
                this.textBoxName1Lvl2TextChanged(sender, e);
        }

        public void textBoxName1Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl3TextChanged != null)
                this.textBoxName1Lvl3TextChanged(sender, e);
        }

        public void textBoxName1Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName1Lvl4TextChanged != null)
                this.textBoxName1Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The name box 2 forwarders for each level.
        /// </summary>
        public void textBoxName2Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl1TextChanged != null)
                this.textBoxName2Lvl1TextChanged(sender, e);
        }

        public void textBoxName2Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl2TextChanged != null)
                this.textBoxName2Lvl2TextChanged(sender, e);
        }

        public void textBoxName2Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl3TextChanged != null)
                this.textBoxName2Lvl3TextChanged(sender, e);
        }

        public void textBoxName2Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName2Lvl4TextChanged != null)
                this.textBoxName2Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The name box 3 forwarders for each level.
        /// </summary>
        public void textBoxName3Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl1TextChanged != null)
                this.textBoxName3Lvl1TextChanged(sender, e);
        }

        public void textBoxName3Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl2TextChanged != null)
                this.textBoxName3Lvl2TextChanged(sender, e);
        }

        public void textBoxName3Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl3TextChanged != null)
                this.textBoxName3Lvl3TextChanged(sender, e);
        }

        public void textBoxName3Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName3Lvl4TextChanged != null)
                this.textBoxName3Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The name box 4 forwarders for each level.
        /// </summary>
        public void textBoxName4Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl1TextChanged != null)
                this.textBoxName4Lvl1TextChanged(sender, e);
        }

        public void textBoxName4Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl2TextChanged != null)
                this.textBoxName4Lvl2TextChanged(sender, e);
        }

        public void textBoxName4Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl3TextChanged != null)
                this.textBoxName4Lvl3TextChanged(sender, e);
        }

        public void textBoxName4Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName4Lvl4TextChanged != null)
                this.textBoxName4Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The name box 5 forwarders for each level.
        /// </summary>
        public void textBoxName5Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl1TextChanged != null)
                this.textBoxName5Lvl1TextChanged(sender, e);
        }

        public void textBoxName5Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl2TextChanged != null)
                this.textBoxName5Lvl2TextChanged(sender, e);
        }

        public void textBoxName5Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl3TextChanged != null)
                this.textBoxName5Lvl3TextChanged(sender, e);
        }

        public void textBoxName5Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName5Lvl4TextChanged != null)
                this.textBoxName5Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The name box 6 forwarders for each level.
        /// </summary>
        public void textBoxName6Lvl1_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl1TextChanged != null)
                this.textBoxName6Lvl1TextChanged(sender, e);
        }

        public void textBoxName6Lvl2_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl2TextChanged != null)
                this.textBoxName6Lvl2TextChanged(sender, e);
        }

        public void textBoxName6Lvl3_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl3TextChanged != null)
                this.textBoxName6Lvl3TextChanged(sender, e);
        }

        public void textBoxName6Lvl4_TextChanged(object sender, EventArgs e)
        {
            if (textBoxName6Lvl4TextChanged != null)
                this.textBoxName6Lvl4TextChanged(sender, e);
        }

        //Lvl1 values
        public void textBoxValue1Lvl1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue1Lvl1TextChanged != null)
                this.textBoxValue1Lvl1TextChanged(sender, e);
        }

        /// <summary>
        /// The value box forwarders follow the same pattern as the name boxes, passing the text box
        /// as sender.
        /// </summary>
        public void textBoxValue1Lvl2_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue1Lvl2TextChanged != null)
                this.textBoxValue1Lvl2TextChanged(sender, e);
        }

        public void textBoxValue1Lvl3_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue1Lvl3TextChanged != null)
                this.textBoxValue1Lvl3TextChanged(sender, e);
        }

        public void textBoxValue1Lvl4_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue1Lvl4TextChanged != null)
                this.textBoxValue1Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The value box 2 forwarders for each level.
        /// </summary>
        public void textBoxValue2Lvl1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue2Lvl1TextChanged != null)
                this.textBoxValue2Lvl1TextChanged(sender, e);
        }

        public void textBoxValue2Lvl2_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue2Lvl2TextChanged != null)
                this.textBoxValue2Lvl2TextChanged(sender, e);
        }

        public void textBoxValue2Lvl3_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue2Lvl3TextChanged != null)
                this.textBoxValue2Lvl3TextChanged(sender, e);
        }

        public void textBoxValue2Lvl4_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue2Lvl4TextChanged != null)
                this.textBoxValue2Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The value box 3 forwarders for each level.
        /// </summary>
        public void textBoxValue3Lvl1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue3Lvl1TextChanged != null)
                this.textBoxValue3Lvl1TextChanged(sender, e);
        }

        public void textBoxValue3Lvl2_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue3Lvl2TextChanged != null)
                this.textBoxValue3Lvl2TextChanged(sender, e);
        }

        public void textBoxValue3Lvl3_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue3Lvl3TextChanged != null)
                this.textBoxValue3Lvl3TextChanged(sender, e);
        }

        public void textBoxValue3Lvl4_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue3Lvl4TextChanged != null)
                this.textBoxValue3Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The value box 4 forwarders for each level.
        /// </summary>
        public void textBoxValue4Lvl1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue4Lvl1TextChanged != null)
                this.textBoxValue4Lvl1TextChanged(sender, e);
        }

        public void textBoxValue4Lvl2_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue4Lvl2TextChanged != null)
                this.textBoxValue4Lvl2TextChanged(sender, e);
        }

        public void textBoxValue4Lvl3_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue4Lvl3TextChanged != null)
                this.textBoxValue4Lvl3TextChanged(sender, e);
        }

        public void textBoxValue4Lvl4_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue4Lvl4TextChanged != null)
                this.textBoxValue4Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The value box 5 forwarders for each level.
        /// </summary>
        public void textBoxValue5Lvl1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue5Lvl1TextChanged != null)
                this.textBoxValue5Lvl1TextChanged(sender, e);
        }

        public void textBoxValue5Lvl2_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue5Lvl2TextChanged != null)
                this.textBoxValue5Lvl2TextChanged(sender, e);
        }

        public void textBoxValue5Lvl3_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue5Lvl3TextChanged != null)
                this.textBoxValue5Lvl3TextChanged(sender, e);
        }

        public void textBoxValue5Lvl4_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue5Lvl4TextChanged != null)
                this.textBoxValue5Lvl4TextChanged(sender, e);
        }

        /// <summary>
        /// The value box 6 forwarders for each level.
        /// </summary>
        public void textBoxValue6Lvl1_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue6Lvl1TextChanged != null)
                this.textBoxValue6Lvl1TextChanged(sender, e);
        }

        public void textBoxValue6Lvl2_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue6Lvl2TextChanged != null)
                this.textBoxValue6Lvl2TextChanged(sender, e);
        }

        public void textBoxValue6Lvl3_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue6Lvl3TextChanged != null)
                this.textBoxValue6Lvl3TextChanged(sender, e);
        }

        public void textBoxValue6Lvl4_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxValue6Lvl4TextChanged != null)
                this.textBoxValue6Lvl4TextChanged(sender, e);
        }


        #endregion

        #region Textbox Getters and Setters
        /// <summary>
        /// The name box text, one property per grid slot. Getters return the live Text. Setters
        /// write only when the text changes.
        /// </summary>
        public string textBoxName1Lvl1_Text
        {
            get { return textBoxName1Lvl1.Text; }
            // This check matters because TextChanged is wired. For example, if the box holds
            // "Pump" and "Pump" is set, nothing happens and no event is raised. Setting "Fan"
            // updates the box and raises textBoxName1Lvl1TextChanged.
            set { if (textBoxName1Lvl1.Text != value) { textBoxName1Lvl1.Text = value; } }
        }
        public string textBoxName1Lvl2_Text
        {
            get { return textBoxName1Lvl2.Text; }
            set { if (textBoxName1Lvl2.Text != value) { textBoxName1Lvl2.Text = value; } }
        }
        public string textBoxName1Lvl3_Text
        {
            get { return textBoxName1Lvl3.Text; }
            set { if (textBoxName1Lvl3.Text != value) { textBoxName1Lvl3.Text = value; } }
        }
        public string textBoxName1Lvl4_Text
        {
            get { return textBoxName1Lvl4.Text; }
            set { if (textBoxName1Lvl4.Text != value) { textBoxName1Lvl4.Text = value; } }
        }

        /// <summary>
        /// The name box 2 text for each level, with the same change-only write.
        /// </summary>
        public string textBoxName2Lvl1_Text
        {
            get { return textBoxName2Lvl1.Text; }
            set { if (textBoxName2Lvl1.Text != value) { textBoxName2Lvl1.Text = value; } }
        }
        public string textBoxName2Lvl2_Text
        {
            get { return textBoxName2Lvl2.Text; }
            set { if (textBoxName2Lvl2.Text != value) { textBoxName2Lvl2.Text = value; } }
        }
        public string textBoxName2Lvl3_Text
        {
            get { return textBoxName2Lvl3.Text; }
            set { if (textBoxName2Lvl3.Text != value) { textBoxName2Lvl3.Text = value; } }
        }
        public string textBoxName2Lvl4_Text
        {
            get { return textBoxName2Lvl4.Text; }
            set { if (textBoxName2Lvl4.Text != value) { textBoxName2Lvl4.Text = value; } }
        }

        /// <summary>
        /// The name box 3 text for each level, with the same change-only write.
        /// </summary>
        public string textBoxName3Lvl1_Text
        {
            get { return textBoxName3Lvl1.Text; }
            set { if (textBoxName3Lvl1.Text != value) { textBoxName3Lvl1.Text = value; } }
        }
        public string textBoxName3Lvl2_Text
        {
            get { return textBoxName3Lvl2.Text; }
            set { if (textBoxName3Lvl2.Text != value) { textBoxName3Lvl2.Text = value; } }
        }
        public string textBoxName3Lvl3_Text
        {
            get { return textBoxName3Lvl3.Text; }
            set { if (textBoxName3Lvl3.Text != value) { textBoxName3Lvl3.Text = value; } }
        }
        public string textBoxName3Lvl4_Text
        {
            get { return textBoxName3Lvl4.Text; }
            set { if (textBoxName3Lvl4.Text != value) { textBoxName3Lvl4.Text = value; } }
        }
        /// <summary>
        /// The name box 4 text, with the same guard that keeps equal writes from raising
        /// TextChanged.
        /// </summary>
        public string textBoxName4Lvl1_Text
        {
            get { return textBoxName4Lvl1.Text; }
            set { if (textBoxName4Lvl1.Text != value) { textBoxName4Lvl1.Text = value; } }
        }
        public string textBoxName4Lvl2_Text
        {
            get { return textBoxName4Lvl2.Text; }
            set { if (textBoxName4Lvl2.Text != value) { textBoxName4Lvl2.Text = value; } }
        }
        public string textBoxName4Lvl3_Text
        {
            get { return textBoxName4Lvl3.Text; }
            set { if (textBoxName4Lvl3.Text != value) { textBoxName4Lvl3.Text = value; } }
        }
        public string textBoxName4Lvl4_Text
        {
            get { return textBoxName4Lvl4.Text; }
            set { if (textBoxName4Lvl4.Text != value) { textBoxName4Lvl4.Text = value; } }
        }

        /// <summary>
        /// The name box 5 text, guarded the same way.
        /// </summary>
        public string textBoxName5Lvl1_Text
        {
            get { return textBoxName5Lvl1.Text; }
            set { if (textBoxName5Lvl1.Text != value) { textBoxName5Lvl1.Text = value; } }
        }
        public string textBoxName5Lvl2_Text
        {
            get { return textBoxName5Lvl2.Text; }
            set { if (textBoxName5Lvl2.Text != value) { textBoxName5Lvl2.Text = value; } }
        }
        public string textBoxName5Lvl3_Text
        {
            get { return textBoxName5Lvl3.Text; }
            set { if (textBoxName5Lvl3.Text != value) { textBoxName5Lvl3.Text = value; } }
        }
        public string textBoxName5Lvl4_Text
        {
            get { return textBoxName5Lvl4.Text; }
            set { if (textBoxName5Lvl4.Text != value) { textBoxName5Lvl4.Text = value; } }
        }

        /// <summary>
        /// The name box 6 text, guarded the same way.
        /// </summary>
        public string textBoxName6Lvl1_Text
        {
            get { return textBoxName6Lvl1.Text; }
            set { if (textBoxName6Lvl1.Text != value) { textBoxName6Lvl1.Text = value; } }
        }
        public string textBoxName6Lvl2_Text
        {
            get { return textBoxName6Lvl2.Text; }
            set { if (textBoxName6Lvl2.Text != value) { textBoxName6Lvl2.Text = value; } }
        }
        public string textBoxName6Lvl3_Text
        {
            get { return textBoxName6Lvl3.Text; }
            set { if (textBoxName6Lvl3.Text != value) { textBoxName6Lvl3.Text = value; } }
        }
        public string textBoxName6Lvl4_Text
        {
            get { return textBoxName6Lvl4.Text; }
            set { if (textBoxName6Lvl4.Text != value) { textBoxName6Lvl4.Text = value; } }
        }

        //Value boxes
        #region Lvl 1
        public string textBoxValue1Lvl1_Text { get { return textBoxValue1Lvl1.Text; } set { if (textBoxValue1Lvl1.Text != value) { textBoxValue1Lvl1.Text = value; } } }
        public string textBoxValue2Lvl1_Text { get { return textBoxValue2Lvl1.Text; } set { if (textBoxValue2Lvl1.Text != value) { textBoxValue2Lvl1.Text = value; } } }
        public string textBoxValue3Lvl1_Text { get { return textBoxValue3Lvl1.Text; } set { if (textBoxValue3Lvl1.Text != value) { textBoxValue3Lvl1.Text = value; } } }
        public string textBoxValue4Lvl1_Text { get { return textBoxValue4Lvl1.Text; } set { if (textBoxValue4Lvl1.Text != value) { textBoxValue4Lvl1.Text = value; } } }
        public string textBoxValue5Lvl1_Text { get { return textBoxValue5Lvl1.Text; } set { if (textBoxValue5Lvl1.Text != value) { textBoxValue5Lvl1.Text = value; } } }
        public string textBoxValue6Lvl1_Text { get { return textBoxValue6Lvl1.Text; } set { if (textBoxValue6Lvl1.Text != value) { textBoxValue6Lvl1.Text = value; } } }
        #endregion

        #region Lvl 2
        /// <summary>
        /// The value box text properties behave like the name box ones. A write that changes the
        /// text also raises the matching textBoxValue event through the wiring in the constructor.
        /// </summary>
        public string textBoxValue1Lvl2_Text { get { return textBoxValue1Lvl2.Text; } set { if (textBoxValue1Lvl2.Text != value) { textBoxValue1Lvl2.Text = value; } } }
        public string textBoxValue2Lvl2_Text { get { return textBoxValue2Lvl2.Text; } set { if (textBoxValue2Lvl2.Text != value) { textBoxValue2Lvl2.Text = value; } } }
        public string textBoxValue3Lvl2_Text { get { return textBoxValue3Lvl2.Text; } set { if (textBoxValue3Lvl2.Text != value) { textBoxValue3Lvl2.Text = value; } } }
        public string textBoxValue4Lvl2_Text { get { return textBoxValue4Lvl2.Text; } set { if (textBoxValue4Lvl2.Text != value) { textBoxValue4Lvl2.Text = value; } } }
        public string textBoxValue5Lvl2_Text { get { return textBoxValue5Lvl2.Text; } set { if (textBoxValue5Lvl2.Text != value) { textBoxValue5Lvl2.Text = value; } } }
        public string textBoxValue6Lvl2_Text { get { return textBoxValue6Lvl2.Text; } set { if (textBoxValue6Lvl2.Text != value) { textBoxValue6Lvl2.Text = value; } } }
        #endregion

        #region Lvl 3
        /// <summary>
        /// The level 3 value box text, with the change-only write.
        /// </summary>
        public string textBoxValue1Lvl3_Text { get { return textBoxValue1Lvl3.Text; } set { if (textBoxValue1Lvl3.Text != value) { textBoxValue1Lvl3.Text = value; } } }
        public string textBoxValue2Lvl3_Text { get { return textBoxValue2Lvl3.Text; } set { if (textBoxValue2Lvl3.Text != value) { textBoxValue2Lvl3.Text = value; } } }
        public string textBoxValue3Lvl3_Text { get { return textBoxValue3Lvl3.Text; } set { if (textBoxValue3Lvl3.Text != value) { textBoxValue3Lvl3.Text = value; } } }
        public string textBoxValue4Lvl3_Text { get { return textBoxValue4Lvl3.Text; } set { if (textBoxValue4Lvl3.Text != value) { textBoxValue4Lvl3.Text = value; } } }
        public string textBoxValue5Lvl3_Text { get { return textBoxValue5Lvl3.Text; } set { if (textBoxValue5Lvl3.Text != value) { textBoxValue5Lvl3.Text = value; } } }
        public string textBoxValue6Lvl3_Text { get { return textBoxValue6Lvl3.Text; } set { if (textBoxValue6Lvl3.Text != value) { textBoxValue6Lvl3.Text = value; } } }
        #endregion

        #region Lvl 4
        /// <summary>
        /// The level 4 value box text, with the change-only write.
        /// </summary>
        public string textBoxValue1Lvl4_Text { get { return textBoxValue1Lvl4.Text; } set { if (textBoxValue1Lvl4.Text != value) { textBoxValue1Lvl4.Text = value; } } }
        public string textBoxValue2Lvl4_Text { get { return textBoxValue2Lvl4.Text; } set { if (textBoxValue2Lvl4.Text != value) { textBoxValue2Lvl4.Text = value; } } }
        public string textBoxValue3Lvl4_Text { get { return textBoxValue3Lvl4.Text; } set { if (textBoxValue3Lvl4.Text != value) { textBoxValue3Lvl4.Text = value; } } }
        public string textBoxValue4Lvl4_Text { get { return textBoxValue4Lvl4.Text; } set { if (textBoxValue4Lvl4.Text != value) { textBoxValue4Lvl4.Text = value; } } }
        public string textBoxValue5Lvl4_Text { get { return textBoxValue5Lvl4.Text; } set { if (textBoxValue5Lvl4.Text != value) { textBoxValue5Lvl4.Text = value; } } }
        public string textBoxValue6Lvl4_Text { get { return textBoxValue6Lvl4.Text; } set { if (textBoxValue6Lvl4.Text != value) { textBoxValue6Lvl4.Text = value; } } }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// The JShow check box state. Unlike the other properties, its setter may be called from a
        /// thread other than the UI thread, and it moves the write onto the UI thread when that is
        /// required.
        /// </summary>
        public bool checkBoxJShowUpdateEnabled_Checked
        {
            get
            {
                return checkBoxJShowUpdateEnabled.Checked;
            }
            set
            {
                // InvokeRequired is true when the caller is not on the thread that created the
                // control's handle. It is false on the UI thread, and also before the handle
                // exists, in which case the else branch writes directly.
                if(this.InvokeRequired)
                {
                    // The delegate type matches UpdateJShowCheckBox, which takes a single bool.
                    MyBoolDelegate d = this.UpdateJShowCheckBox;
                    // Invoke takes the arguments as an object array, so the bool is boxed as the
                    // only element and passed to UpdateJShowCheckBox.
                    var param = new object[]
                    {
                        value
                    };
                    // Control.Invoke runs the delegate on the UI thread and waits for it to
                    // finish. The caller therefore returns only after Checked has been set.
                    this.Invoke(d, param);
                }
                else
                {
                    // This is the direct path, used on the UI thread or when no handle exists yet.
                    checkBoxJShowUpdateEnabled.Checked = value;
                }
            }
        }

        /// <summary>
        /// The verbose terminal check box state, with the same cross-thread handling as the JShow
        /// property.
        /// </summary>
        public bool checkBoxVerboseTerminalEnabled_Checked
        {
            get
            {
                return checkBoxVerboseTerminalEnabled.Checked;
            }
            set
            {
                // This uses the same thread test as the JShow setter, with the same fall-through
                // when no handle exists yet.
                if (this.InvokeRequired)
                {
                    // This targets UpdateTerminalCheckBox, so the marshalled write reaches the
                    // verbose check box and not the JShow one.
                    MyBoolDelegate d = this.UpdateTerminalCheckBox;
                    var param = new object[]
                    {
                        value
                    };
                    // This call blocks until the UI thread has applied the value.
                    this.Invoke(d, param);
                }
                else
                {
                    checkBoxVerboseTerminalEnabled.Checked = value;
                }
            }
        }

        /// <summary>
        /// A private delegate type shared by both marshalled setters. Its bool parameter is named
        /// str.
        /// </summary>
        private delegate void MyBoolDelegate(bool str);

        /// <summary>
        /// Runs on the UI thread when called through Invoke and sets the JShow check box. Changing
        /// Checked here raises CheckedChanged, not Click.
        /// </summary>
        private void UpdateJShowCheckBox(bool str)
        {
            checkBoxJShowUpdateEnabled.Checked = str;
        }

        /// <summary>
        /// The UI-thread target for the verbose terminal setter. As with the JShow box, it does not
        /// raise checkBoxVerboseTerminalEnabledClick.
        /// </summary>
        private void UpdateTerminalCheckBox(bool str)
        {
            checkBoxVerboseTerminalEnabled.Checked = str;
        }

        #endregion
        #endregion
    }
}
