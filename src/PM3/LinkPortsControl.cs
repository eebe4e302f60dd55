/*
 * Builds a serial-link screen with controls only: port and baud selectors, two link checkboxes and
 * Connect on top, a command box with send and pause, then two stacked terminal boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;

namespace PM3
{
	public class LinkPortsControl : UserControl
	{

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose; 
        protected System.Windows.Forms.TextBox textBoxSerialTerminal; 
        protected System.Windows.Forms.TextBox textBoxLinkTerminal; 
        protected System.Windows.Forms.Button buttonLinkTerminalPause; 
        protected System.Windows.Forms.Button buttonLinkSend; 
        /// <summary>
        /// DropDown style lets the user type any command besides the five presets.
        /// </summary>
        protected System.Windows.Forms.ComboBox comboBoxLinkCommands; 
        protected System.Windows.Forms.Button buttonLinkConnect; 
        protected System.Windows.Forms.CheckBox checkBoxLinkAllOutputToPort; 
        protected System.Windows.Forms.CheckBox checkBoxLinkAllInputToReceiver; 
        /// <summary>
        /// Baud rates are stored as text from 4800 to 230400, so reading the selection yields a
        /// string, not a number.
        /// </summary>
        protected System.Windows.Forms.ComboBox comboBoxLinkBaudRate; 
        protected System.Windows.Forms.Label labeLinkBaud; 
        protected System.Windows.Forms.ComboBox comboBoxLinkPort; 
        protected System.Windows.Forms.Label labelLinkPort; 
        /// <summary>
        /// Created inside the components container, so the Dispose override disposes this port
        /// along with it.
        /// </summary>
        protected System.IO.Ports.SerialPort serialPortLink;

		public LinkPortsControl()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxSerialTerminal = new System.Windows.Forms.TextBox();
            this.textBoxLinkTerminal = new System.Windows.Forms.TextBox();
            this.buttonLinkTerminalPause = new System.Windows.Forms.Button();
            this.buttonLinkSend = new System.Windows.Forms.Button();
            this.comboBoxLinkCommands = new System.Windows.Forms.ComboBox();
            this.buttonLinkConnect = new System.Windows.Forms.Button();
            this.checkBoxLinkAllOutputToPort = new System.Windows.Forms.CheckBox();
            this.checkBoxLinkAllInputToReceiver = new System.Windows.Forms.CheckBox();
            this.comboBoxLinkBaudRate = new System.Windows.Forms.ComboBox();
            this.labeLinkBaud = new System.Windows.Forms.Label();
            this.comboBoxLinkPort = new System.Windows.Forms.ComboBox();
            this.labelLinkPort = new System.Windows.Forms.Label();
            this.serialPortLink = new System.IO.Ports.SerialPort(this.components);
            this.panel1.SuspendLayout();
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
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", (System.Single)(8), System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.Text = "Link Ports";
            //
            // buttonClose
            //
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", (System.Single)(8), System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(220, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(18, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            //
            // textBoxSerialTerminal
            //
            this.textBoxSerialTerminal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSerialTerminal.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.textBoxSerialTerminal.Location = new System.Drawing.Point(4, 114);
            this.textBoxSerialTerminal.Multiline = true;
            this.textBoxSerialTerminal.Name = "textBoxSerialTerminal";
            this.textBoxSerialTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSerialTerminal.Size = new System.Drawing.Size(233, 67);
            this.textBoxSerialTerminal.TabIndex = 69;
            //
            // textBoxLinkTerminal
            //
            this.textBoxLinkTerminal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLinkTerminal.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.textBoxLinkTerminal.Location = new System.Drawing.Point(4, 182);
            this.textBoxLinkTerminal.Multiline = true;
            this.textBoxLinkTerminal.Name = "textBoxLinkTerminal";
            this.textBoxLinkTerminal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLinkTerminal.Size = new System.Drawing.Size(233, 67);
            this.textBoxLinkTerminal.TabIndex = 68;
            //
            // buttonLinkTerminalPause
            //
            this.buttonLinkTerminalPause.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonLinkTerminalPause.Location = new System.Drawing.Point(178, 91);
            this.buttonLinkTerminalPause.Name = "buttonLinkTerminalPause";
            this.buttonLinkTerminalPause.Size = new System.Drawing.Size(60, 20);
            this.buttonLinkTerminalPause.TabIndex = 67;
            this.buttonLinkTerminalPause.Text = "pause";
            //
            // buttonLinkSend
            //
            this.buttonLinkSend.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonLinkSend.Location = new System.Drawing.Point(135, 91);
            this.buttonLinkSend.Name = "buttonLinkSend";
            this.buttonLinkSend.Size = new System.Drawing.Size(44, 20);
            this.buttonLinkSend.TabIndex = 66;
            this.buttonLinkSend.Text = "send";
            //
            // comboBoxLinkCommands
            //
            this.comboBoxLinkCommands.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxLinkCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxLinkCommands.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.comboBoxLinkCommands.Items.Add("$JSHOW");
            this.comboBoxLinkCommands.Items.Add("$JI");
            this.comboBoxLinkCommands.Items.Add("$JK");
            this.comboBoxLinkCommands.Items.Add("$JT");
            this.comboBoxLinkCommands.Items.Add("$JAPP");
            this.comboBoxLinkCommands.Location = new System.Drawing.Point(4, 91);
            this.comboBoxLinkCommands.Name = "comboBoxLinkCommands";
            this.comboBoxLinkCommands.Size = new System.Drawing.Size(128, 20);
            this.comboBoxLinkCommands.TabIndex = 65;
            //
            // buttonLinkConnect
            //
            this.buttonLinkConnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonLinkConnect.Location = new System.Drawing.Point(173, 47);
            this.buttonLinkConnect.Name = "buttonLinkConnect";
            this.buttonLinkConnect.Size = new System.Drawing.Size(65, 39);
            this.buttonLinkConnect.TabIndex = 64;
            this.buttonLinkConnect.Text = "Connect";
            //
            // checkBoxLinkAllOutputToPort
            //
            this.checkBoxLinkAllOutputToPort.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.checkBoxLinkAllOutputToPort.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.checkBoxLinkAllOutputToPort.Location = new System.Drawing.Point(3, 66);
            this.checkBoxLinkAllOutputToPort.Name = "checkBoxLinkAllOutputToPort";
            this.checkBoxLinkAllOutputToPort.Size = new System.Drawing.Size(169, 20);
            this.checkBoxLinkAllOutputToPort.TabIndex = 63;
            this.checkBoxLinkAllOutputToPort.Text = "Link all OUTPUT to port";
            //
            // checkBoxLinkAllInputToReceiver
            //
            this.checkBoxLinkAllInputToReceiver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.checkBoxLinkAllInputToReceiver.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.checkBoxLinkAllInputToReceiver.Location = new System.Drawing.Point(3, 46);
            this.checkBoxLinkAllInputToReceiver.Name = "checkBoxLinkAllInputToReceiver";
            this.checkBoxLinkAllInputToReceiver.Size = new System.Drawing.Size(169, 20);
            this.checkBoxLinkAllInputToReceiver.TabIndex = 62;
            this.checkBoxLinkAllInputToReceiver.Text = "Link all INPUT to receiver";
            //
            // comboBoxLinkBaudRate
            //
            this.comboBoxLinkBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxLinkBaudRate.BackColor = System.Drawing.Color.White;
            this.comboBoxLinkBaudRate.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.comboBoxLinkBaudRate.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(0)), ((System.Int32)(0)), ((System.Int32)(0)));
            this.comboBoxLinkBaudRate.Items.Add("4800");
            this.comboBoxLinkBaudRate.Items.Add("9600");
            this.comboBoxLinkBaudRate.Items.Add("14400");
            this.comboBoxLinkBaudRate.Items.Add("19200");
            this.comboBoxLinkBaudRate.Items.Add("38400");
            this.comboBoxLinkBaudRate.Items.Add("56000");
            this.comboBoxLinkBaudRate.Items.Add("57600");
            this.comboBoxLinkBaudRate.Items.Add("115200");
            this.comboBoxLinkBaudRate.Items.Add("230400");
            this.comboBoxLinkBaudRate.Location = new System.Drawing.Point(171, 22);
            this.comboBoxLinkBaudRate.Name = "comboBoxLinkBaudRate";
            this.comboBoxLinkBaudRate.Size = new System.Drawing.Size(66, 20);
            this.comboBoxLinkBaudRate.TabIndex = 61;
            //
            // labeLinkBaud
            //
            this.labeLinkBaud.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labeLinkBaud.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.labeLinkBaud.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(0)), ((System.Int32)(0)), ((System.Int32)(0)));
            this.labeLinkBaud.Location = new System.Drawing.Point(135, 24);
            this.labeLinkBaud.Name = "labeLinkBaud";
            this.labeLinkBaud.Size = new System.Drawing.Size(42, 20);
            this.labeLinkBaud.Text = "Baud:";
            //
            // comboBoxLinkPort
            //
            this.comboBoxLinkPort.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxLinkPort.BackColor = System.Drawing.Color.White;
            this.comboBoxLinkPort.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.comboBoxLinkPort.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(0)), ((System.Int32)(0)), ((System.Int32)(0)));
            this.comboBoxLinkPort.Location = new System.Drawing.Point(63, 22);
            this.comboBoxLinkPort.Name = "comboBoxLinkPort";
            this.comboBoxLinkPort.Size = new System.Drawing.Size(66, 20);
            this.comboBoxLinkPort.TabIndex = 60;
            //
            // labelLinkPort
            //
            this.labelLinkPort.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLinkPort.Font = new System.Drawing.Font("Verdana", (System.Single)(8), System.Drawing.FontStyle.Regular);
            this.labelLinkPort.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(0)), ((System.Int32)(0)), ((System.Int32)(0)));
            this.labelLinkPort.Location = new System.Drawing.Point(4, 24);
            this.labelLinkPort.Name = "labelLinkPort";
            this.labelLinkPort.Size = new System.Drawing.Size(66, 20);
            this.labelLinkPort.Text = "Link Port:";
            //
            // LinkPortsControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF((System.Single)(96), (System.Single)(96));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxSerialTerminal);
            this.Controls.Add(this.textBoxLinkTerminal);
            this.Controls.Add(this.buttonLinkTerminalPause);
            this.Controls.Add(this.buttonLinkSend);
            this.Controls.Add(this.comboBoxLinkCommands);
            this.Controls.Add(this.buttonLinkConnect);
            this.Controls.Add(this.checkBoxLinkAllOutputToPort);
            this.Controls.Add(this.checkBoxLinkAllInputToReceiver);
            this.Controls.Add(this.comboBoxLinkBaudRate);
            this.Controls.Add(this.labeLinkBaud);
            this.Controls.Add(this.comboBoxLinkPort);
            this.Controls.Add(this.labelLinkPort);
            this.Controls.Add(this.panel1);
            this.Name = "LinkPortsControl";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            
            this.ResumeLayout(false);
        }
	}
}
