/*
 * Builds a fixed-size 240 by 250 terminal panel with no behaviour of its own: no event handlers
 * are attached here, so the protected controls are left for a derived class to wire up. A Cornsilk
 * title strip holds the caption and a close button. Below it, a two-page tab control holds the
 * terminal view and the hotkey editor. The terminal page has an output box, a command combo box
 * with send and pause buttons, two option checkboxes, and a four-level strip of six hotkey buttons
 * each. The hotkey editor page has four pages of six name and value text boxes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PM3
{
	/// <summary>
	/// Terminal Control - UserControl with a command terminal and editable hotkey buttons.
	/// </summary>
	public class TerminalControl : System.Windows.Forms.UserControl
	{
		#region Ui Members

		/// <summary>
		/// user interface members - private
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Title strip across the top 20 pixels; the main tab control starts at y 20, directly
		/// below it.
		/// </summary>
		protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        /// <summary>
        /// Tab containers and pages are private, so derived classes reach only the protected leaf
        /// controls.
        /// </summary>
        private TabControl tabControlTerminal;
        private TabPage tabPageHotKeys;
        private TabControl tabControlEditableHotKeys;
        private TabPage tabPageEditableHotKeys1;
        private TabPage tabPageEditableHotKeys2;
        private TabPage tabPageEditableHotKeys3;
        private TabPage tabPageEditableHotKeys4;
        private TabPage tabPageTerminal;
        private TabControl tabControlHotkeyLevels;
        private TabPage tabPageHKLevel1;
        private TabPage tabPageHKLevel2;
        private TabPage tabPageHKLevel3;
        private TabPage tabPageHKLevel4;
        /// <summary>
        /// Multiline output area with a vertical scroll bar, filling the top 95 pixels of the
        /// terminal page.
        /// </summary>
        protected TextBox textBoxTerminal;
        protected Button buttonTerminalPause;
        protected Button buttonCommandSend;
        protected ComboBox comboBoxTerminalCommands;
        /// <summary>
        /// Six buttons per level, in two rows of three. Button n sits in column (n-1)%3 at x 10, 86
        /// or 161, and in row (n-1)/3 at y 2 or 25; for example, button 5 is at (86, 25). Every
        /// button starts with the text "Empty".
        /// </summary>
        protected Button button6Lvl1;
        protected Button button5Lvl1;
        protected Button button4Lvl1;
        protected Button button3Lvl1;
        protected Button button2Lvl1;
        protected Button button1Lvl1;
        protected Button button6Lvl2;
        protected Button button5Lvl2;
        protected Button button4Lvl2;
        protected Button button3Lvl2;
        protected Button button2Lvl2;
        protected Button button1Lvl2;
        protected Button button6Lvl3;
        protected Button button5Lvl3;
        protected Button button4Lvl3;
        protected Button button3Lvl3;
        protected Button button2Lvl3;
        protected Button button1Lvl3;
        protected Button button6Lvl4;
        protected Button button5Lvl4;
        protected Button button4Lvl4;
        protected Button button3Lvl4;
        protected Button button2Lvl4;
        protected Button button1Lvl4;
        /// <summary>
        /// Name and value boxes with the same digit share a row at y = 22 + 22*(n-1); for example,
        /// row 6 is at y 132. Name boxes are 72 wide and value boxes 155 wide.
        /// </summary>
        protected TextBox textBoxValue6Lvl1;
        protected TextBox textBoxName6Lvl1;
        protected TextBox textBoxValue5Lvl1;
        protected TextBox textBoxName5Lvl1;
        protected TextBox textBoxValue4Lvl1;
        protected TextBox textBoxName4Lvl1;
        protected TextBox textBoxValue3Lvl1;
        protected TextBox textBoxName3Lvl1;
        protected TextBox textBoxValue2Lvl1;
        protected TextBox textBoxName2Lvl1;
        protected TextBox textBoxValue1Lvl1;
        protected TextBox textBoxName1Lvl1;
        protected TextBox textBoxValue6Lvl2;
        protected TextBox textBoxName6Lvl2;
        protected TextBox textBoxValue5Lvl2;
        protected TextBox textBoxName5Lvl2;
        protected TextBox textBoxValue4Lvl2;
        protected TextBox textBoxName4Lvl2;
        protected TextBox textBoxValue3Lvl2;
        protected TextBox textBoxName3Lvl2;
        protected TextBox textBoxValue2Lvl2;
        protected TextBox textBoxName2Lvl2;
        protected TextBox textBoxValue1Lvl2;
        protected TextBox textBoxName1Lvl2;
        protected TextBox textBoxValue6Lvl3;
        protected TextBox textBoxName6Lvl3;
        protected TextBox textBoxValue5Lvl3;
        protected TextBox textBoxName5Lvl3;
        protected TextBox textBoxValue4Lvl3;
        protected TextBox textBoxName4Lvl3;
        protected TextBox textBoxValue3Lvl3;
        protected TextBox textBoxName3Lvl3;
        protected TextBox textBoxValue2Lvl3;
        protected TextBox textBoxName2Lvl3;
        protected TextBox textBoxValue1Lvl3;
        protected TextBox textBoxName1Lvl3;
        protected TextBox textBoxValue6Lvl4;
        protected TextBox textBoxName6Lvl4;
        protected TextBox textBoxValue5Lvl4;
        protected TextBox textBoxName5Lvl4;
        protected TextBox textBoxValue4Lvl4;
        protected TextBox textBoxName4Lvl4;
        protected TextBox textBoxValue3Lvl4;
        protected TextBox textBoxName3Lvl4;
        protected TextBox textBoxValue2Lvl4;
        protected TextBox textBoxName2Lvl4;
        protected TextBox textBoxValue1Lvl4;
        protected TextBox textBoxName1Lvl4;
        protected CheckBox checkBoxJShowUpdateEnabled;
        protected CheckBox checkBoxVerboseTerminalEnabled;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public TerminalControl()
		{
			// Builds every child control, so all fields are non-null once construction returns.
			InitializeComponent();
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the container only on an explicit dispose, and only when it is non-null.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			// Always runs, so the base control also disposes the child controls added in
			// InitializeComponent.
			base.Dispose(disposing);
		}

		#endregion

		#region UI Specific methods

		/// <summary>
		/// Layout is suspended on every container before any property is set and resumed at the end
		/// with false, so no layout pass runs for each individual change. Children are added to
		/// their parents before the control itself adds the tab control and the title panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.tabControlTerminal = new System.Windows.Forms.TabControl();
			this.tabPageTerminal = new System.Windows.Forms.TabPage();
			this.checkBoxVerboseTerminalEnabled = new System.Windows.Forms.CheckBox();
			this.checkBoxJShowUpdateEnabled = new System.Windows.Forms.CheckBox();
			this.textBoxTerminal = new System.Windows.Forms.TextBox();
			this.tabControlHotkeyLevels = new System.Windows.Forms.TabControl();
			this.tabPageHKLevel1 = new System.Windows.Forms.TabPage();
			this.button6Lvl1 = new System.Windows.Forms.Button();
			this.button5Lvl1 = new System.Windows.Forms.Button();
			this.button4Lvl1 = new System.Windows.Forms.Button();
			this.button3Lvl1 = new System.Windows.Forms.Button();
			this.button2Lvl1 = new System.Windows.Forms.Button();
			this.button1Lvl1 = new System.Windows.Forms.Button();
			this.tabPageHKLevel2 = new System.Windows.Forms.TabPage();
			this.button6Lvl2 = new System.Windows.Forms.Button();
			this.button5Lvl2 = new System.Windows.Forms.Button();
			this.button4Lvl2 = new System.Windows.Forms.Button();
			this.button3Lvl2 = new System.Windows.Forms.Button();
			this.button2Lvl2 = new System.Windows.Forms.Button();
			this.button1Lvl2 = new System.Windows.Forms.Button();
			this.tabPageHKLevel3 = new System.Windows.Forms.TabPage();
			this.button6Lvl3 = new System.Windows.Forms.Button();
			this.button5Lvl3 = new System.Windows.Forms.Button();
			this.button4Lvl3 = new System.Windows.Forms.Button();
			this.button3Lvl3 = new System.Windows.Forms.Button();
			this.button2Lvl3 = new System.Windows.Forms.Button();
			this.button1Lvl3 = new System.Windows.Forms.Button();
			this.tabPageHKLevel4 = new System.Windows.Forms.TabPage();
			this.button6Lvl4 = new System.Windows.Forms.Button();
			this.button5Lvl4 = new System.Windows.Forms.Button();
			this.button4Lvl4 = new System.Windows.Forms.Button();
			this.button3Lvl4 = new System.Windows.Forms.Button();
			this.button2Lvl4 = new System.Windows.Forms.Button();
			this.button1Lvl4 = new System.Windows.Forms.Button();
			this.buttonTerminalPause = new System.Windows.Forms.Button();
			this.buttonCommandSend = new System.Windows.Forms.Button();
			this.comboBoxTerminalCommands = new System.Windows.Forms.ComboBox();
			this.tabPageHotKeys = new System.Windows.Forms.TabPage();
			this.tabControlEditableHotKeys = new System.Windows.Forms.TabControl();
			this.tabPageEditableHotKeys1 = new System.Windows.Forms.TabPage();
			this.textBoxValue6Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxName6Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxValue5Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxName5Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxValue4Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxName4Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxValue3Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxName3Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxValue2Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxName2Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxValue1Lvl1 = new System.Windows.Forms.TextBox();
			this.textBoxName1Lvl1 = new System.Windows.Forms.TextBox();
			this.tabPageEditableHotKeys2 = new System.Windows.Forms.TabPage();
			this.textBoxValue6Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxName6Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxValue5Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxName5Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxValue4Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxName4Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxValue3Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxName3Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxValue2Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxName2Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxValue1Lvl2 = new System.Windows.Forms.TextBox();
			this.textBoxName1Lvl2 = new System.Windows.Forms.TextBox();
			this.tabPageEditableHotKeys3 = new System.Windows.Forms.TabPage();
			this.textBoxValue6Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxName6Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxValue5Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxName5Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxValue4Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxName4Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxValue3Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxName3Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxValue2Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxName2Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxValue1Lvl3 = new System.Windows.Forms.TextBox();
			this.textBoxName1Lvl3 = new System.Windows.Forms.TextBox();
			this.tabPageEditableHotKeys4 = new System.Windows.Forms.TabPage();
			this.textBoxValue6Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxName6Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxValue5Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxName5Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxValue4Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxName4Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxValue3Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxName3Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxValue2Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxName2Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxValue1Lvl4 = new System.Windows.Forms.TextBox();
			this.textBoxName1Lvl4 = new System.Windows.Forms.TextBox();
			this.panel1.SuspendLayout();
			this.tabControlTerminal.SuspendLayout();
			this.tabPageTerminal.SuspendLayout();
			this.tabControlHotkeyLevels.SuspendLayout();
			this.tabPageHKLevel1.SuspendLayout();
			this.tabPageHKLevel2.SuspendLayout();
			this.tabPageHKLevel3.SuspendLayout();
			this.tabPageHKLevel4.SuspendLayout();
			this.tabPageHotKeys.SuspendLayout();
			this.tabControlEditableHotKeys.SuspendLayout();
			this.tabPageEditableHotKeys1.SuspendLayout();
			this.tabPageEditableHotKeys2.SuspendLayout();
			this.tabPageEditableHotKeys3.SuspendLayout();
			this.tabPageEditableHotKeys4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 20);
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(4, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(208, 14);
			this.labelTitle.Text = "Terminal";
			// 
			// buttonClose
			// 
			this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.buttonClose.Location = new System.Drawing.Point(220, 2);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(18, 16);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "X";
			// 
			// tabControlTerminal
			// 
			this.tabControlTerminal.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tabControlTerminal.Controls.Add(this.tabPageTerminal);
			this.tabControlTerminal.Controls.Add(this.tabPageHotKeys);
			this.tabControlTerminal.Dock = System.Windows.Forms.DockStyle.None;
			this.tabControlTerminal.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.tabControlTerminal.Location = new System.Drawing.Point(0, 20);
			this.tabControlTerminal.Name = "tabControlTerminal";
			this.tabControlTerminal.SelectedIndex = 0;
			this.tabControlTerminal.Size = new System.Drawing.Size(240, 230);
			this.tabControlTerminal.TabIndex = 1;
			// 
			// tabPageTerminal
			// 
			this.tabPageTerminal.Controls.Add(this.checkBoxVerboseTerminalEnabled);
			this.tabPageTerminal.Controls.Add(this.checkBoxJShowUpdateEnabled);
			this.tabPageTerminal.Controls.Add(this.textBoxTerminal);
            this.tabPageTerminal.Controls.Add(this.tabControlHotkeyLevels);
			this.tabPageTerminal.Controls.Add(this.buttonTerminalPause);
			this.tabPageTerminal.Controls.Add(this.buttonCommandSend);
			this.tabPageTerminal.Controls.Add(this.comboBoxTerminalCommands);
			this.tabPageTerminal.Location = new System.Drawing.Point(0, 0);
			this.tabPageTerminal.Name = "tabPageTerminal";
			this.tabPageTerminal.Size = new System.Drawing.Size(240, 207);
			this.tabPageTerminal.Text = "Terminal";
			// 
			// checkBoxVerboseTerminalEnabled
			// 
			this.checkBoxVerboseTerminalEnabled.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.checkBoxVerboseTerminalEnabled.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.checkBoxVerboseTerminalEnabled.Location = new System.Drawing.Point(158, 191);
			this.checkBoxVerboseTerminalEnabled.Name = "checkBoxVerboseTerminalEnabled";
			this.checkBoxVerboseTerminalEnabled.Size = new System.Drawing.Size(75, 15);
			this.checkBoxVerboseTerminalEnabled.TabIndex = 7;
			this.checkBoxVerboseTerminalEnabled.Text = "Verbose";
			// 
			// checkBoxJShowUpdateEnabled
			// 
			this.checkBoxJShowUpdateEnabled.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.checkBoxJShowUpdateEnabled.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.checkBoxJShowUpdateEnabled.Location = new System.Drawing.Point(3, 191);
			this.checkBoxJShowUpdateEnabled.Name = "checkBoxJShowUpdateEnabled";
			this.checkBoxJShowUpdateEnabled.Size = new System.Drawing.Size(138, 15);
			this.checkBoxJShowUpdateEnabled.TabIndex = 6;
			this.checkBoxJShowUpdateEnabled.Text = "$JSHOW updates controls";
			// 
			// textBoxTerminal
			// 
			this.textBoxTerminal.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxTerminal.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxTerminal.Location = new System.Drawing.Point(3, 0);
			this.textBoxTerminal.Multiline = true;
			this.textBoxTerminal.Name = "textBoxTerminal";
			this.textBoxTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxTerminal.Size = new System.Drawing.Size(234, 95);
			this.textBoxTerminal.TabIndex = 5;
			// 
			// tabControlHotkeyLevels
			// 
			this.tabControlHotkeyLevels.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tabControlHotkeyLevels.Controls.Add(this.tabPageHKLevel1);
			this.tabControlHotkeyLevels.Controls.Add(this.tabPageHKLevel2);
			this.tabControlHotkeyLevels.Controls.Add(this.tabPageHKLevel3);
			this.tabControlHotkeyLevels.Controls.Add(this.tabPageHKLevel4);
			this.tabControlHotkeyLevels.Dock = System.Windows.Forms.DockStyle.None;
			this.tabControlHotkeyLevels.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.tabControlHotkeyLevels.Location = new System.Drawing.Point(0, 119);
			this.tabControlHotkeyLevels.Name = "tabControlHotkeyLevels";
			this.tabControlHotkeyLevels.SelectedIndex = 0;
			this.tabControlHotkeyLevels.Size = new System.Drawing.Size(240, 70);
			this.tabControlHotkeyLevels.TabIndex = 4;
			// 
			// tabPageHKLevel1
			// 
			this.tabPageHKLevel1.Controls.Add(this.button6Lvl1);
			this.tabPageHKLevel1.Controls.Add(this.button5Lvl1);
			this.tabPageHKLevel1.Controls.Add(this.button4Lvl1);
			this.tabPageHKLevel1.Controls.Add(this.button3Lvl1);
			this.tabPageHKLevel1.Controls.Add(this.button2Lvl1);
			this.tabPageHKLevel1.Controls.Add(this.button1Lvl1);
			this.tabPageHKLevel1.Location = new System.Drawing.Point(0, 0);
			this.tabPageHKLevel1.Name = "tabPageHKLevel1";
			this.tabPageHKLevel1.Size = new System.Drawing.Size(240, 47);
			this.tabPageHKLevel1.Text = "1";
			// 
			// button6Lvl1
			// 
			this.button6Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button6Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button6Lvl1.Location = new System.Drawing.Point(161, 25);
			this.button6Lvl1.Name = "button6Lvl1";
			this.button6Lvl1.Size = new System.Drawing.Size(72, 20);
			this.button6Lvl1.TabIndex = 6;
			this.button6Lvl1.Text = "Empty";
			// 
			// button5Lvl1
			// 
			this.button5Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button5Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button5Lvl1.Location = new System.Drawing.Point(86, 25);
			this.button5Lvl1.Name = "button5Lvl1";
			this.button5Lvl1.Size = new System.Drawing.Size(72, 20);
			this.button5Lvl1.TabIndex = 5;
			this.button5Lvl1.Text = "Empty";
			// 
			// button4Lvl1
			// 
			this.button4Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button4Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button4Lvl1.Location = new System.Drawing.Point(10, 25);
			this.button4Lvl1.Name = "button4Lvl1";
			this.button4Lvl1.Size = new System.Drawing.Size(72, 20);
			this.button4Lvl1.TabIndex = 3;
			this.button4Lvl1.Text = "Empty";
			// 
			// button3Lvl1
			// 
			this.button3Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button3Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button3Lvl1.Location = new System.Drawing.Point(161, 2);
			this.button3Lvl1.Name = "button3Lvl1";
			this.button3Lvl1.Size = new System.Drawing.Size(72, 20);
			this.button3Lvl1.TabIndex = 2;
			this.button3Lvl1.Text = "Empty";
			// 
			// button2Lvl1
			// 
			this.button2Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button2Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button2Lvl1.Location = new System.Drawing.Point(86, 2);
			this.button2Lvl1.Name = "button2Lvl1";
			this.button2Lvl1.Size = new System.Drawing.Size(72, 20);
			this.button2Lvl1.TabIndex = 1;
			this.button2Lvl1.Text = "Empty";
			// 
			// button1Lvl1
			// 
			this.button1Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.button1Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button1Lvl1.Location = new System.Drawing.Point(10, 2);
			this.button1Lvl1.Name = "button1Lvl1";
			this.button1Lvl1.Size = new System.Drawing.Size(72, 20);
			this.button1Lvl1.TabIndex = 0;
			this.button1Lvl1.Text = "Empty";
			// 
			// tabPageHKLevel2
			// 
			this.tabPageHKLevel2.Controls.Add(this.button6Lvl2);
			this.tabPageHKLevel2.Controls.Add(this.button5Lvl2);
			this.tabPageHKLevel2.Controls.Add(this.button4Lvl2);
			this.tabPageHKLevel2.Controls.Add(this.button3Lvl2);
			this.tabPageHKLevel2.Controls.Add(this.button2Lvl2);
			this.tabPageHKLevel2.Controls.Add(this.button1Lvl2);
			this.tabPageHKLevel2.Location = new System.Drawing.Point(0, 0);
			this.tabPageHKLevel2.Name = "tabPageHKLevel2";
			this.tabPageHKLevel2.Size = new System.Drawing.Size(232, 44);
			this.tabPageHKLevel2.Text = "2";
			// 
			// button6Lvl2
			// 
			this.button6Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button6Lvl2.Location = new System.Drawing.Point(161, 25);
			this.button6Lvl2.Name = "button6Lvl2";
			this.button6Lvl2.Size = new System.Drawing.Size(72, 20);
			this.button6Lvl2.TabIndex = 15;
			this.button6Lvl2.Text = "Empty";
			// 
			// button5Lvl2
			// 
			this.button5Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button5Lvl2.Location = new System.Drawing.Point(86, 25);
			this.button5Lvl2.Name = "button5Lvl2";
			this.button5Lvl2.Size = new System.Drawing.Size(72, 20);
			this.button5Lvl2.TabIndex = 14;
			this.button5Lvl2.Text = "Empty";
			// 
			// button4Lvl2
			// 
			this.button4Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button4Lvl2.Location = new System.Drawing.Point(10, 25);
			this.button4Lvl2.Name = "button4Lvl2";
			this.button4Lvl2.Size = new System.Drawing.Size(72, 20);
			this.button4Lvl2.TabIndex = 12;
			this.button4Lvl2.Text = "Empty";
			// 
			// button3Lvl2
			// 
			this.button3Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button3Lvl2.Location = new System.Drawing.Point(161, 2);
			this.button3Lvl2.Name = "button3Lvl2";
			this.button3Lvl2.Size = new System.Drawing.Size(72, 20);
			this.button3Lvl2.TabIndex = 11;
			this.button3Lvl2.Text = "Empty";
			// 
			// button2Lvl2
			// 
			this.button2Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button2Lvl2.Location = new System.Drawing.Point(86, 2);
			this.button2Lvl2.Name = "button2Lvl2";
			this.button2Lvl2.Size = new System.Drawing.Size(72, 20);
			this.button2Lvl2.TabIndex = 10;
			this.button2Lvl2.Text = "Empty";
			// 
			// button1Lvl2
			// 
			this.button1Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button1Lvl2.Location = new System.Drawing.Point(10, 2);
			this.button1Lvl2.Name = "button1Lvl2";
			this.button1Lvl2.Size = new System.Drawing.Size(72, 20);
			this.button1Lvl2.TabIndex = 9;
			this.button1Lvl2.Text = "Empty";
			// 
			// tabPageHKLevel3
			// 
			this.tabPageHKLevel3.Controls.Add(this.button6Lvl3);
			this.tabPageHKLevel3.Controls.Add(this.button5Lvl3);
			this.tabPageHKLevel3.Controls.Add(this.button4Lvl3);
			this.tabPageHKLevel3.Controls.Add(this.button3Lvl3);
			this.tabPageHKLevel3.Controls.Add(this.button2Lvl3);
			this.tabPageHKLevel3.Controls.Add(this.button1Lvl3);
			this.tabPageHKLevel3.Location = new System.Drawing.Point(0, 0);
			this.tabPageHKLevel3.Name = "tabPageHKLevel3";
			this.tabPageHKLevel3.Size = new System.Drawing.Size(232, 44);
			this.tabPageHKLevel3.Text = "3";
			// 
			// button6Lvl3
			// 
			this.button6Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button6Lvl3.Location = new System.Drawing.Point(161, 25);
			this.button6Lvl3.Name = "button6Lvl3";
			this.button6Lvl3.Size = new System.Drawing.Size(72, 20);
			this.button6Lvl3.TabIndex = 15;
			this.button6Lvl3.Text = "Empty";
			// 
			// button5Lvl3
			// 
			this.button5Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button5Lvl3.Location = new System.Drawing.Point(86, 25);
			this.button5Lvl3.Name = "button5Lvl3";
			this.button5Lvl3.Size = new System.Drawing.Size(72, 20);
			this.button5Lvl3.TabIndex = 14;
			this.button5Lvl3.Text = "Empty";
			// 
			// button4Lvl3
			// 
			this.button4Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button4Lvl3.Location = new System.Drawing.Point(10, 25);
			this.button4Lvl3.Name = "button4Lvl3";
			this.button4Lvl3.Size = new System.Drawing.Size(72, 20);
			this.button4Lvl3.TabIndex = 12;
			this.button4Lvl3.Text = "Empty";
			// 
			// button3Lvl3
			// 
			this.button3Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button3Lvl3.Location = new System.Drawing.Point(161, 2);
			this.button3Lvl3.Name = "button3Lvl3";
			this.button3Lvl3.Size = new System.Drawing.Size(72, 20);
			this.button3Lvl3.TabIndex = 11;
			this.button3Lvl3.Text = "Empty";
			// 
			// button2Lvl3
			// 
			this.button2Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button2Lvl3.Location = new System.Drawing.Point(86, 2);
			this.button2Lvl3.Name = "button2Lvl3";
			this.button2Lvl3.Size = new System.Drawing.Size(72, 20);
			this.button2Lvl3.TabIndex = 10;
			this.button2Lvl3.Text = "Empty";
			// 
			// button1Lvl3
			// 
			this.button1Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button1Lvl3.Location = new System.Drawing.Point(10, 2);
			this.button1Lvl3.Name = "button1Lvl3";
			this.button1Lvl3.Size = new System.Drawing.Size(72, 20);
			this.button1Lvl3.TabIndex = 9;
			this.button1Lvl3.Text = "Empty";
			// 
			// tabPageHKLevel4
			// 
			this.tabPageHKLevel4.Controls.Add(this.button6Lvl4);
			this.tabPageHKLevel4.Controls.Add(this.button5Lvl4);
			this.tabPageHKLevel4.Controls.Add(this.button4Lvl4);
			this.tabPageHKLevel4.Controls.Add(this.button3Lvl4);
			this.tabPageHKLevel4.Controls.Add(this.button2Lvl4);
			this.tabPageHKLevel4.Controls.Add(this.button1Lvl4);
			this.tabPageHKLevel4.Location = new System.Drawing.Point(0, 0);
			this.tabPageHKLevel4.Name = "tabPageHKLevel4";
			this.tabPageHKLevel4.Size = new System.Drawing.Size(232, 44);
			this.tabPageHKLevel4.Text = "4";
			// 
			// button6Lvl4
			// 
			this.button6Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button6Lvl4.Location = new System.Drawing.Point(161, 25);
			this.button6Lvl4.Name = "button6Lvl4";
			this.button6Lvl4.Size = new System.Drawing.Size(72, 20);
			this.button6Lvl4.TabIndex = 15;
			this.button6Lvl4.Text = "Empty";
			// 
			// button5Lvl4
			// 
			this.button5Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button5Lvl4.Location = new System.Drawing.Point(86, 25);
			this.button5Lvl4.Name = "button5Lvl4";
			this.button5Lvl4.Size = new System.Drawing.Size(72, 20);
			this.button5Lvl4.TabIndex = 14;
			this.button5Lvl4.Text = "Empty";
			// 
			// button4Lvl4
			// 
			this.button4Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button4Lvl4.Location = new System.Drawing.Point(10, 25);
			this.button4Lvl4.Name = "button4Lvl4";
			this.button4Lvl4.Size = new System.Drawing.Size(72, 20);
			this.button4Lvl4.TabIndex = 12;
			this.button4Lvl4.Text = "Empty";
			// 
			// button3Lvl4
			// 
			this.button3Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button3Lvl4.Location = new System.Drawing.Point(161, 2);
			this.button3Lvl4.Name = "button3Lvl4";
			this.button3Lvl4.Size = new System.Drawing.Size(72, 20);
			this.button3Lvl4.TabIndex = 11;
			this.button3Lvl4.Text = "Empty";
			// 
			// button2Lvl4
			// 
			this.button2Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button2Lvl4.Location = new System.Drawing.Point(86, 2);
			this.button2Lvl4.Name = "button2Lvl4";
			this.button2Lvl4.Size = new System.Drawing.Size(72, 20);
			this.button2Lvl4.TabIndex = 10;
			this.button2Lvl4.Text = "Empty";
			// 
			// button1Lvl4
			// 
			this.button1Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.button1Lvl4.Location = new System.Drawing.Point(10, 2);
			this.button1Lvl4.Name = "button1Lvl4";
			this.button1Lvl4.Size = new System.Drawing.Size(72, 20);
			this.button1Lvl4.TabIndex = 9;
			this.button1Lvl4.Text = "Empty";
			// 
			// buttonTerminalPause
			// 
			this.buttonTerminalPause.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonTerminalPause.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonTerminalPause.Location = new System.Drawing.Point(185, 97);
			this.buttonTerminalPause.Name = "buttonTerminalPause";
			this.buttonTerminalPause.Size = new System.Drawing.Size(53, 20);
			this.buttonTerminalPause.TabIndex = 3;
			this.buttonTerminalPause.Text = "pause";
			// 
			// buttonCommandSend
			// 
			this.buttonCommandSend.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonCommandSend.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonCommandSend.Location = new System.Drawing.Point(144, 97);
			this.buttonCommandSend.Name = "buttonCommandSend";
			this.buttonCommandSend.Size = new System.Drawing.Size(42, 20);
			this.buttonCommandSend.TabIndex = 2;
			this.buttonCommandSend.Text = "send";
			// 
			// comboBoxTerminalCommands
			// 
			this.comboBoxTerminalCommands.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxTerminalCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboBoxTerminalCommands.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxTerminalCommands.Location = new System.Drawing.Point(3, 97);
			this.comboBoxTerminalCommands.Name = "comboBoxTerminalCommands";
			this.comboBoxTerminalCommands.Size = new System.Drawing.Size(141, 20);
			this.comboBoxTerminalCommands.TabIndex = 0;
			// 
			// tabPageHotKeys
			// 
			this.tabPageHotKeys.Controls.Add(this.tabControlEditableHotKeys);
			this.tabPageHotKeys.Location = new System.Drawing.Point(0, 0);
			this.tabPageHotKeys.Name = "tabPageHotKeys";
			this.tabPageHotKeys.Size = new System.Drawing.Size(232, 204);
			this.tabPageHotKeys.Text = "HotKeys";
			// 
			// tabControlEditableHotKeys
			// 
			this.tabControlEditableHotKeys.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tabControlEditableHotKeys.Controls.Add(this.tabPageEditableHotKeys1);
			this.tabControlEditableHotKeys.Controls.Add(this.tabPageEditableHotKeys2);
			this.tabControlEditableHotKeys.Controls.Add(this.tabPageEditableHotKeys3);
			this.tabControlEditableHotKeys.Controls.Add(this.tabPageEditableHotKeys4);
			this.tabControlEditableHotKeys.Dock = System.Windows.Forms.DockStyle.None;
			this.tabControlEditableHotKeys.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.tabControlEditableHotKeys.Location = new System.Drawing.Point(-4, -16);
			this.tabControlEditableHotKeys.Name = "tabControlEditableHotKeys";
			this.tabControlEditableHotKeys.SelectedIndex = 0;
			this.tabControlEditableHotKeys.Size = new System.Drawing.Size(237, 222);
			this.tabControlEditableHotKeys.TabIndex = 0;
			// 
			// tabPageEditableHotKeys1
			// 
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxValue6Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxName6Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxValue5Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxName5Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxValue4Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxName4Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxValue3Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxName3Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxValue2Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxName2Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxValue1Lvl1);
			this.tabPageEditableHotKeys1.Controls.Add(this.textBoxName1Lvl1);
			this.tabPageEditableHotKeys1.Location = new System.Drawing.Point(0, 0);
			this.tabPageEditableHotKeys1.Name = "tabPageEditableHotKeys1";
			this.tabPageEditableHotKeys1.Size = new System.Drawing.Size(237, 199);
			this.tabPageEditableHotKeys1.Text = "1";
			// 
			// textBoxValue6Lvl1
			// 
			this.textBoxValue6Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue6Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue6Lvl1.Location = new System.Drawing.Point(78, 132);
			this.textBoxValue6Lvl1.Name = "textBoxValue6Lvl1";
			this.textBoxValue6Lvl1.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue6Lvl1.TabIndex = 11;
			// 
			// textBoxName6Lvl1
			// 
			this.textBoxName6Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName6Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName6Lvl1.Location = new System.Drawing.Point(7, 132);
			this.textBoxName6Lvl1.Name = "textBoxName6Lvl1";
			this.textBoxName6Lvl1.Size = new System.Drawing.Size(72, 19);
			this.textBoxName6Lvl1.TabIndex = 10;
			// 
			// textBoxValue5Lvl1
			// 
			this.textBoxValue5Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue5Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue5Lvl1.Location = new System.Drawing.Point(78, 110);
			this.textBoxValue5Lvl1.Name = "textBoxValue5Lvl1";
			this.textBoxValue5Lvl1.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue5Lvl1.TabIndex = 9;
			// 
			// textBoxName5Lvl1
			// 
			this.textBoxName5Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName5Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName5Lvl1.Location = new System.Drawing.Point(7, 110);
			this.textBoxName5Lvl1.Name = "textBoxName5Lvl1";
			this.textBoxName5Lvl1.Size = new System.Drawing.Size(72, 19);
			this.textBoxName5Lvl1.TabIndex = 8;
			// 
			// textBoxValue4Lvl1
			// 
			this.textBoxValue4Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue4Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue4Lvl1.Location = new System.Drawing.Point(78, 88);
			this.textBoxValue4Lvl1.Name = "textBoxValue4Lvl1";
			this.textBoxValue4Lvl1.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue4Lvl1.TabIndex = 7;
			// 
			// textBoxName4Lvl1
			// 
			this.textBoxName4Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName4Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName4Lvl1.Location = new System.Drawing.Point(7, 88);
			this.textBoxName4Lvl1.Name = "textBoxName4Lvl1";
			this.textBoxName4Lvl1.Size = new System.Drawing.Size(72, 19);
			this.textBoxName4Lvl1.TabIndex = 6;
			// 
			// textBoxValue3Lvl1
			// 
			this.textBoxValue3Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue3Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue3Lvl1.Location = new System.Drawing.Point(78, 66);
			this.textBoxValue3Lvl1.Name = "textBoxValue3Lvl1";
			this.textBoxValue3Lvl1.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue3Lvl1.TabIndex = 5;
			// 
			// textBoxName3Lvl1
			// 
			this.textBoxName3Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName3Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName3Lvl1.Location = new System.Drawing.Point(7, 66);
			this.textBoxName3Lvl1.Name = "textBoxName3Lvl1";
			this.textBoxName3Lvl1.Size = new System.Drawing.Size(72, 19);
			this.textBoxName3Lvl1.TabIndex = 4;
			// 
			// textBoxValue2Lvl1
			// 
			this.textBoxValue2Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue2Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue2Lvl1.Location = new System.Drawing.Point(78, 44);
			this.textBoxValue2Lvl1.Name = "textBoxValue2Lvl1";
			this.textBoxValue2Lvl1.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue2Lvl1.TabIndex = 3;
			// 
			// textBoxName2Lvl1
			// 
			this.textBoxName2Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName2Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName2Lvl1.Location = new System.Drawing.Point(7, 44);
			this.textBoxName2Lvl1.Name = "textBoxName2Lvl1";
			this.textBoxName2Lvl1.Size = new System.Drawing.Size(72, 19);
			this.textBoxName2Lvl1.TabIndex = 2;
			// 
			// textBoxValue1Lvl1
			// 
			this.textBoxValue1Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue1Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue1Lvl1.Location = new System.Drawing.Point(78, 22);
			this.textBoxValue1Lvl1.Name = "textBoxValue1Lvl1";
			this.textBoxValue1Lvl1.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue1Lvl1.TabIndex = 1;
			// 
			// textBoxName1Lvl1
			// 
			this.textBoxName1Lvl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName1Lvl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName1Lvl1.Location = new System.Drawing.Point(7, 22);
			this.textBoxName1Lvl1.Name = "textBoxName1Lvl1";
			this.textBoxName1Lvl1.Size = new System.Drawing.Size(72, 19);
			this.textBoxName1Lvl1.TabIndex = 0;
			// 
			// tabPageEditableHotKeys2
			// 
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxValue6Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxName6Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxValue5Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxName5Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxValue4Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxName4Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxValue3Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxName3Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxValue2Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxName2Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxValue1Lvl2);
			this.tabPageEditableHotKeys2.Controls.Add(this.textBoxName1Lvl2);
			this.tabPageEditableHotKeys2.Location = new System.Drawing.Point(0, 0);
			this.tabPageEditableHotKeys2.Name = "tabPageEditableHotKeys2";
			this.tabPageEditableHotKeys2.Size = new System.Drawing.Size(229, 196);
			this.tabPageEditableHotKeys2.Text = "2";
			// 
			// textBoxValue6Lvl2
			// 
			this.textBoxValue6Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue6Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue6Lvl2.Location = new System.Drawing.Point(74, 132);
			this.textBoxValue6Lvl2.Name = "textBoxValue6Lvl2";
			this.textBoxValue6Lvl2.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue6Lvl2.TabIndex = 29;
			// 
			// textBoxName6Lvl2
			// 
			this.textBoxName6Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName6Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName6Lvl2.Location = new System.Drawing.Point(3, 132);
			this.textBoxName6Lvl2.Name = "textBoxName6Lvl2";
			this.textBoxName6Lvl2.Size = new System.Drawing.Size(72, 19);
			this.textBoxName6Lvl2.TabIndex = 28;
			// 
			// textBoxValue5Lvl2
			// 
			this.textBoxValue5Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue5Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue5Lvl2.Location = new System.Drawing.Point(74, 110);
			this.textBoxValue5Lvl2.Name = "textBoxValue5Lvl2";
			this.textBoxValue5Lvl2.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue5Lvl2.TabIndex = 27;
			// 
			// textBoxName5Lvl2
			// 
			this.textBoxName5Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName5Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName5Lvl2.Location = new System.Drawing.Point(3, 110);
			this.textBoxName5Lvl2.Name = "textBoxName5Lvl2";
			this.textBoxName5Lvl2.Size = new System.Drawing.Size(72, 19);
			this.textBoxName5Lvl2.TabIndex = 26;
			// 
			// textBoxValue4Lvl2
			// 
			this.textBoxValue4Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue4Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue4Lvl2.Location = new System.Drawing.Point(74, 88);
			this.textBoxValue4Lvl2.Name = "textBoxValue4Lvl2";
			this.textBoxValue4Lvl2.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue4Lvl2.TabIndex = 25;
			// 
			// textBoxName4Lvl2
			// 
			this.textBoxName4Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName4Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName4Lvl2.Location = new System.Drawing.Point(3, 88);
			this.textBoxName4Lvl2.Name = "textBoxName4Lvl2";
			this.textBoxName4Lvl2.Size = new System.Drawing.Size(72, 19);
			this.textBoxName4Lvl2.TabIndex = 24;
			// 
			// textBoxValue3Lvl2
			// 
			this.textBoxValue3Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue3Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue3Lvl2.Location = new System.Drawing.Point(74, 66);
			this.textBoxValue3Lvl2.Name = "textBoxValue3Lvl2";
			this.textBoxValue3Lvl2.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue3Lvl2.TabIndex = 23;
			// 
			// textBoxName3Lvl2
			// 
			this.textBoxName3Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName3Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName3Lvl2.Location = new System.Drawing.Point(3, 66);
			this.textBoxName3Lvl2.Name = "textBoxName3Lvl2";
			this.textBoxName3Lvl2.Size = new System.Drawing.Size(72, 19);
			this.textBoxName3Lvl2.TabIndex = 22;
			// 
			// textBoxValue2Lvl2
			// 
			this.textBoxValue2Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue2Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue2Lvl2.Location = new System.Drawing.Point(74, 44);
			this.textBoxValue2Lvl2.Name = "textBoxValue2Lvl2";
			this.textBoxValue2Lvl2.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue2Lvl2.TabIndex = 21;
			// 
			// textBoxName2Lvl2
			// 
			this.textBoxName2Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName2Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName2Lvl2.Location = new System.Drawing.Point(3, 44);
			this.textBoxName2Lvl2.Name = "textBoxName2Lvl2";
			this.textBoxName2Lvl2.Size = new System.Drawing.Size(72, 19);
			this.textBoxName2Lvl2.TabIndex = 20;
			// 
			// textBoxValue1Lvl2
			// 
			this.textBoxValue1Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue1Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue1Lvl2.Location = new System.Drawing.Point(74, 22);
			this.textBoxValue1Lvl2.Name = "textBoxValue1Lvl2";
			this.textBoxValue1Lvl2.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue1Lvl2.TabIndex = 19;
			// 
			// textBoxName1Lvl2
			// 
			this.textBoxName1Lvl2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName1Lvl2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName1Lvl2.Location = new System.Drawing.Point(3, 22);
			this.textBoxName1Lvl2.Name = "textBoxName1Lvl2";
			this.textBoxName1Lvl2.Size = new System.Drawing.Size(72, 19);
			this.textBoxName1Lvl2.TabIndex = 18;
			// 
			// tabPageEditableHotKeys3
			// 
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxValue6Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxName6Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxValue5Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxName5Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxValue4Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxName4Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxValue3Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxName3Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxValue2Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxName2Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxValue1Lvl3);
			this.tabPageEditableHotKeys3.Controls.Add(this.textBoxName1Lvl3);
			this.tabPageEditableHotKeys3.Location = new System.Drawing.Point(0, 0);
			this.tabPageEditableHotKeys3.Name = "tabPageEditableHotKeys3";
			this.tabPageEditableHotKeys3.Size = new System.Drawing.Size(229, 196);
			this.tabPageEditableHotKeys3.Text = "3";
			// 
			// textBoxValue6Lvl3
			// 
			this.textBoxValue6Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue6Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue6Lvl3.Location = new System.Drawing.Point(74, 132);
			this.textBoxValue6Lvl3.Name = "textBoxValue6Lvl3";
			this.textBoxValue6Lvl3.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue6Lvl3.TabIndex = 29;
			// 
			// textBoxName6Lvl3
			// 
			this.textBoxName6Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName6Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName6Lvl3.Location = new System.Drawing.Point(3, 132);
			this.textBoxName6Lvl3.Name = "textBoxName6Lvl3";
			this.textBoxName6Lvl3.Size = new System.Drawing.Size(72, 19);
			this.textBoxName6Lvl3.TabIndex = 28;
			// 
			// textBoxValue5Lvl3
			// 
			this.textBoxValue5Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue5Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue5Lvl3.Location = new System.Drawing.Point(74, 110);
			this.textBoxValue5Lvl3.Name = "textBoxValue5Lvl3";
			this.textBoxValue5Lvl3.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue5Lvl3.TabIndex = 27;
			// 
			// textBoxName5Lvl3
			// 
			this.textBoxName5Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName5Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName5Lvl3.Location = new System.Drawing.Point(3, 110);
			this.textBoxName5Lvl3.Name = "textBoxName5Lvl3";
			this.textBoxName5Lvl3.Size = new System.Drawing.Size(72, 19);
			this.textBoxName5Lvl3.TabIndex = 26;
			// 
			// textBoxValue4Lvl3
			// 
			this.textBoxValue4Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue4Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue4Lvl3.Location = new System.Drawing.Point(74, 88);
			this.textBoxValue4Lvl3.Name = "textBoxValue4Lvl3";
			this.textBoxValue4Lvl3.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue4Lvl3.TabIndex = 25;
			// 
			// textBoxName4Lvl3
			// 
			this.textBoxName4Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName4Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName4Lvl3.Location = new System.Drawing.Point(3, 88);
			this.textBoxName4Lvl3.Name = "textBoxName4Lvl3";
			this.textBoxName4Lvl3.Size = new System.Drawing.Size(72, 19);
			this.textBoxName4Lvl3.TabIndex = 24;
			// 
			// textBoxValue3Lvl3
			// 
			this.textBoxValue3Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue3Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue3Lvl3.Location = new System.Drawing.Point(74, 66);
			this.textBoxValue3Lvl3.Name = "textBoxValue3Lvl3";
			this.textBoxValue3Lvl3.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue3Lvl3.TabIndex = 23;
			// 
			// textBoxName3Lvl3
			// 
			this.textBoxName3Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName3Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName3Lvl3.Location = new System.Drawing.Point(3, 66);
			this.textBoxName3Lvl3.Name = "textBoxName3Lvl3";
			this.textBoxName3Lvl3.Size = new System.Drawing.Size(72, 19);
			this.textBoxName3Lvl3.TabIndex = 22;
			// 
			// textBoxValue2Lvl3
			// 
			this.textBoxValue2Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue2Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue2Lvl3.Location = new System.Drawing.Point(74, 44);
			this.textBoxValue2Lvl3.Name = "textBoxValue2Lvl3";
			this.textBoxValue2Lvl3.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue2Lvl3.TabIndex = 21;
			// 
			// textBoxName2Lvl3
			// 
			this.textBoxName2Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName2Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName2Lvl3.Location = new System.Drawing.Point(3, 44);
			this.textBoxName2Lvl3.Name = "textBoxName2Lvl3";
			this.textBoxName2Lvl3.Size = new System.Drawing.Size(72, 19);
			this.textBoxName2Lvl3.TabIndex = 20;
			// 
			// textBoxValue1Lvl3
			// 
			this.textBoxValue1Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue1Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue1Lvl3.Location = new System.Drawing.Point(74, 22);
			this.textBoxValue1Lvl3.Name = "textBoxValue1Lvl3";
			this.textBoxValue1Lvl3.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue1Lvl3.TabIndex = 19;
			// 
			// textBoxName1Lvl3
			// 
			this.textBoxName1Lvl3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName1Lvl3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName1Lvl3.Location = new System.Drawing.Point(3, 22);
			this.textBoxName1Lvl3.Name = "textBoxName1Lvl3";
			this.textBoxName1Lvl3.Size = new System.Drawing.Size(72, 19);
			this.textBoxName1Lvl3.TabIndex = 18;
			// 
			// tabPageEditableHotKeys4
			// 
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxValue6Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxName6Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxValue5Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxName5Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxValue4Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxName4Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxValue3Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxName3Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxValue2Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxName2Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxValue1Lvl4);
			this.tabPageEditableHotKeys4.Controls.Add(this.textBoxName1Lvl4);
			this.tabPageEditableHotKeys4.Location = new System.Drawing.Point(0, 0);
			this.tabPageEditableHotKeys4.Name = "tabPageEditableHotKeys4";
			this.tabPageEditableHotKeys4.Size = new System.Drawing.Size(229, 196);
			this.tabPageEditableHotKeys4.Text = "4";
			// 
			// textBoxValue6Lvl4
			// 
			this.textBoxValue6Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue6Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue6Lvl4.Location = new System.Drawing.Point(74, 132);
			this.textBoxValue6Lvl4.Name = "textBoxValue6Lvl4";
			this.textBoxValue6Lvl4.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue6Lvl4.TabIndex = 29;
			// 
			// textBoxName6Lvl4
			// 
			this.textBoxName6Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName6Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName6Lvl4.Location = new System.Drawing.Point(3, 132);
			this.textBoxName6Lvl4.Name = "textBoxName6Lvl4";
			this.textBoxName6Lvl4.Size = new System.Drawing.Size(72, 19);
			this.textBoxName6Lvl4.TabIndex = 28;
			// 
			// textBoxValue5Lvl4
			// 
			this.textBoxValue5Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue5Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue5Lvl4.Location = new System.Drawing.Point(74, 110);
			this.textBoxValue5Lvl4.Name = "textBoxValue5Lvl4";
			this.textBoxValue5Lvl4.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue5Lvl4.TabIndex = 27;
			// 
			// textBoxName5Lvl4
			// 
			this.textBoxName5Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName5Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName5Lvl4.Location = new System.Drawing.Point(3, 110);
			this.textBoxName5Lvl4.Name = "textBoxName5Lvl4";
			this.textBoxName5Lvl4.Size = new System.Drawing.Size(72, 19);
			this.textBoxName5Lvl4.TabIndex = 26;
			// 
			// textBoxValue4Lvl4
			// 
			this.textBoxValue4Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue4Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue4Lvl4.Location = new System.Drawing.Point(74, 88);
			this.textBoxValue4Lvl4.Name = "textBoxValue4Lvl4";
			this.textBoxValue4Lvl4.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue4Lvl4.TabIndex = 25;
			// 
			// textBoxName4Lvl4
			// 
			this.textBoxName4Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName4Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName4Lvl4.Location = new System.Drawing.Point(3, 88);
			this.textBoxName4Lvl4.Name = "textBoxName4Lvl4";
			this.textBoxName4Lvl4.Size = new System.Drawing.Size(72, 19);
			this.textBoxName4Lvl4.TabIndex = 24;
			// 
			// textBoxValue3Lvl4
			// 
			this.textBoxValue3Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue3Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue3Lvl4.Location = new System.Drawing.Point(74, 66);
			this.textBoxValue3Lvl4.Name = "textBoxValue3Lvl4";
			this.textBoxValue3Lvl4.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue3Lvl4.TabIndex = 23;
			// 
			// textBoxName3Lvl4
			// 
			this.textBoxName3Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName3Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName3Lvl4.Location = new System.Drawing.Point(3, 66);
			this.textBoxName3Lvl4.Name = "textBoxName3Lvl4";
			this.textBoxName3Lvl4.Size = new System.Drawing.Size(72, 19);
			this.textBoxName3Lvl4.TabIndex = 22;
			// 
			// textBoxValue2Lvl4
			// 
			this.textBoxValue2Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue2Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue2Lvl4.Location = new System.Drawing.Point(74, 44);
			this.textBoxValue2Lvl4.Name = "textBoxValue2Lvl4";
			this.textBoxValue2Lvl4.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue2Lvl4.TabIndex = 21;
			// 
			// textBoxName2Lvl4
			// 
			this.textBoxName2Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName2Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName2Lvl4.Location = new System.Drawing.Point(3, 44);
			this.textBoxName2Lvl4.Name = "textBoxName2Lvl4";
			this.textBoxName2Lvl4.Size = new System.Drawing.Size(72, 19);
			this.textBoxName2Lvl4.TabIndex = 20;
			// 
			// textBoxValue1Lvl4
			// 
			this.textBoxValue1Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxValue1Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxValue1Lvl4.Location = new System.Drawing.Point(74, 22);
			this.textBoxValue1Lvl4.Name = "textBoxValue1Lvl4";
			this.textBoxValue1Lvl4.Size = new System.Drawing.Size(155, 19);
			this.textBoxValue1Lvl4.TabIndex = 19;
			// 
			// textBoxName1Lvl4
			// 
			this.textBoxName1Lvl4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxName1Lvl4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxName1Lvl4.Location = new System.Drawing.Point(3, 22);
			this.textBoxName1Lvl4.Name = "textBoxName1Lvl4";
			this.textBoxName1Lvl4.Size = new System.Drawing.Size(72, 19);
			this.textBoxName1Lvl4.TabIndex = 18;
			// 
			// TerminalControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.tabControlTerminal);
			this.Controls.Add(this.panel1);
			this.Name = "TerminalControl";
			this.Size = new System.Drawing.Size(240, 250);
			this.panel1.ResumeLayout(false);
			this.tabControlTerminal.ResumeLayout(false);
			this.tabPageTerminal.ResumeLayout(false);
			this.tabControlHotkeyLevels.ResumeLayout(false);
			this.tabPageHKLevel1.ResumeLayout(false);
			this.tabPageHKLevel2.ResumeLayout(false);
			this.tabPageHKLevel3.ResumeLayout(false);
			this.tabPageHKLevel4.ResumeLayout(false);
			this.tabPageHotKeys.ResumeLayout(false);
			this.tabControlEditableHotKeys.ResumeLayout(false);
			this.tabPageEditableHotKeys1.ResumeLayout(false);
			this.tabPageEditableHotKeys2.ResumeLayout(false);
			this.tabPageEditableHotKeys3.ResumeLayout(false);
			this.tabPageEditableHotKeys4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
