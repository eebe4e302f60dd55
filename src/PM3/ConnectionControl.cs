/*
 * Builds a connection settings screen with a connection-type choice, two panels for serial and
 * TCP/IP settings drawn in nearly the same spot, Connect and Demo buttons, a status area, and a
 * hidden demo-file chooser over that area. The controls are protected so subclasses can reach
 * them, since no event handlers are attached here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PM3
{
	public class ConnectionControl : System.Windows.Forms.Form
	{
		#region Form Components

		protected System.Windows.Forms.Button buttonGoToPocketMAX;
		protected System.Windows.Forms.Button buttonQuickConfig;
		/// <summary>
		/// Starts disabled, offering rates from 1200 to 921600.
		/// </summary>
		protected System.Windows.Forms.ComboBox comboBoxBaudRate;
		protected System.Windows.Forms.Label labeiBaudRate;
		protected System.Windows.Forms.ComboBox comboBoxPorts;
		protected System.Windows.Forms.Label labelPortName;
		protected System.Windows.Forms.Label labelMode;
		protected System.Windows.Forms.ComboBox comboBoxMode;
		private System.Windows.Forms.MainMenu mainMenu1;
		protected System.Windows.Forms.MenuItem menuItemExit;
		protected System.Windows.Forms.Label labelConnectionType;
		protected System.Windows.Forms.ComboBox comboBoxConnectionType;
		protected System.Windows.Forms.Label labelSerialPortSelection;
		protected System.Windows.Forms.Panel panelSerialSettings;
		/// <summary>
		/// Sits at y 27 with the same 240x86 size as the serial panel at y 28, so the two overlap.
		/// </summary>
		protected System.Windows.Forms.Panel panelTCPIPSettings;
		protected System.Windows.Forms.Button buttonDemo;
		protected System.Windows.Forms.Button buttonSearch;
		protected System.Windows.Forms.Label labelTCPIPSettings;
		protected System.Windows.Forms.Label labelPort;
		protected System.Windows.Forms.Label labelIP;
		protected System.Windows.Forms.TextBox textBoxPort;
		protected System.Windows.Forms.Label labelStatusLine3;
		protected System.Windows.Forms.Label labelStatusLine1;
		protected System.Windows.Forms.Label labelStatusTitle;
		protected System.Windows.Forms.Panel panelStatus;
		protected System.Windows.Forms.Label labelStatusLine2;
		/// <summary>
		/// Hidden at first, and drawn over the status panel with the same size, one pixel higher.
		/// </summary>
		protected System.Windows.Forms.Panel panelDemoFile;
		protected System.Windows.Forms.Button buttonDemoFileCancel;
		protected System.Windows.Forms.Button buttonDemoFileOK;
		protected System.Windows.Forms.ComboBox comboBoxDemoFileOptions;
		protected System.Windows.Forms.Label labelSelectDemoFile;
		protected System.Windows.Forms.TextBox textBoxIP;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ConnectionControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the container's components.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Generated Windows Form Designer code
		
		/// <summary>
		/// Layout is suspended before the properties are set and resumed at the end, so layout does
		/// not rerun after each change.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonGoToPocketMAX = new System.Windows.Forms.Button();
			this.buttonQuickConfig = new System.Windows.Forms.Button();
			this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
			this.labeiBaudRate = new System.Windows.Forms.Label();
			this.comboBoxPorts = new System.Windows.Forms.ComboBox();
			this.labelPortName = new System.Windows.Forms.Label();
			this.comboBoxMode = new System.Windows.Forms.ComboBox();
			this.labelMode = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.labelConnectionType = new System.Windows.Forms.Label();
			this.comboBoxConnectionType = new System.Windows.Forms.ComboBox();
			this.panelSerialSettings = new System.Windows.Forms.Panel();
			this.labelSerialPortSelection = new System.Windows.Forms.Label();
			this.panelTCPIPSettings = new System.Windows.Forms.Panel();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.textBoxIP = new System.Windows.Forms.TextBox();
			this.labelTCPIPSettings = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.labelIP = new System.Windows.Forms.Label();
			this.buttonDemo = new System.Windows.Forms.Button();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.labelStatusLine3 = new System.Windows.Forms.Label();
			this.labelStatusLine1 = new System.Windows.Forms.Label();
			this.labelStatusTitle = new System.Windows.Forms.Label();
			this.panelStatus = new System.Windows.Forms.Panel();
			this.labelStatusLine2 = new System.Windows.Forms.Label();
			this.panelDemoFile = new System.Windows.Forms.Panel();
			this.buttonDemoFileCancel = new System.Windows.Forms.Button();
			this.buttonDemoFileOK = new System.Windows.Forms.Button();
			this.comboBoxDemoFileOptions = new System.Windows.Forms.ComboBox();
			this.labelSelectDemoFile = new System.Windows.Forms.Label();
			this.panelSerialSettings.SuspendLayout();
			this.panelTCPIPSettings.SuspendLayout();
			this.panelStatus.SuspendLayout();
			this.panelDemoFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonGoToPocketMAX
			// 
			this.buttonGoToPocketMAX.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.buttonGoToPocketMAX.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonGoToPocketMAX.Location = new System.Drawing.Point(123, 244);
			this.buttonGoToPocketMAX.Name = "buttonGoToPocketMAX";
			this.buttonGoToPocketMAX.Size = new System.Drawing.Size(99, 20);
			this.buttonGoToPocketMAX.TabIndex = 48;
			this.buttonGoToPocketMAX.Text = "PocketMax4";
			this.buttonGoToPocketMAX.Visible = false;
			// 
			// buttonQuickConfig
			// 
			this.buttonQuickConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.buttonQuickConfig.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonQuickConfig.Location = new System.Drawing.Point(19, 244);
			this.buttonQuickConfig.Name = "buttonQuickConfig";
			this.buttonQuickConfig.Size = new System.Drawing.Size(98, 20);
			this.buttonQuickConfig.TabIndex = 47;
			this.buttonQuickConfig.Text = "Quick Config";
			this.buttonQuickConfig.Visible = false;
			// 
			// comboBoxBaudRate
			// 
			this.comboBoxBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.comboBoxBaudRate.Enabled = false;
			this.comboBoxBaudRate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxBaudRate.Items.Add("1200");
			this.comboBoxBaudRate.Items.Add("2400");
			this.comboBoxBaudRate.Items.Add("4800");
			this.comboBoxBaudRate.Items.Add("9600");
			this.comboBoxBaudRate.Items.Add("19200");
			this.comboBoxBaudRate.Items.Add("38400");
			this.comboBoxBaudRate.Items.Add("57600");
			this.comboBoxBaudRate.Items.Add("115200");
			this.comboBoxBaudRate.Items.Add("230400");
			this.comboBoxBaudRate.Items.Add("460800");
			this.comboBoxBaudRate.Items.Add("921600");
			this.comboBoxBaudRate.Location = new System.Drawing.Point(101, 42);
			this.comboBoxBaudRate.Name = "comboBoxBaudRate";
			this.comboBoxBaudRate.Size = new System.Drawing.Size(102, 20);
			this.comboBoxBaudRate.TabIndex = 43;
			// 
			// labeiBaudRate
			// 
			this.labeiBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labeiBaudRate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labeiBaudRate.Location = new System.Drawing.Point(24, 44);
			this.labeiBaudRate.Name = "labeiBaudRate";
			this.labeiBaudRate.Size = new System.Drawing.Size(70, 16);
			this.labeiBaudRate.Text = "Baud Rate:";
			// 
			// comboBoxPorts
			// 
			this.comboBoxPorts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.comboBoxPorts.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxPorts.Location = new System.Drawing.Point(101, 22);
			this.comboBoxPorts.Name = "comboBoxPorts";
			this.comboBoxPorts.Size = new System.Drawing.Size(102, 20);
			this.comboBoxPorts.TabIndex = 42;
			// 
			// labelPortName
			// 
			this.labelPortName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelPortName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelPortName.Location = new System.Drawing.Point(24, 24);
			this.labelPortName.Name = "labelPortName";
			this.labelPortName.Size = new System.Drawing.Size(70, 16);
			this.labelPortName.Text = "Port:";
			// 
			// comboBoxMode
			// 
			this.comboBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.comboBoxMode.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxMode.Items.Add("Normal");
			this.comboBoxMode.Items.Add("Auto-Baud");
			this.comboBoxMode.Items.Add("Recovery");
			this.comboBoxMode.Location = new System.Drawing.Point(101, 62);
			this.comboBoxMode.Name = "comboBoxMode";
			this.comboBoxMode.Size = new System.Drawing.Size(102, 20);
			this.comboBoxMode.TabIndex = 52;
			// 
			// labelMode
			// 
			this.labelMode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelMode.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelMode.Location = new System.Drawing.Point(24, 64);
			this.labelMode.Name = "labelMode";
			this.labelMode.Size = new System.Drawing.Size(70, 16);
			this.labelMode.Text = "Mode:";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemExit);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Text = "Exit";
			// 
			// labelConnectionType
			// 
			this.labelConnectionType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelConnectionType.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.labelConnectionType.Location = new System.Drawing.Point(4, 5);
			this.labelConnectionType.Name = "labelConnectionType";
			this.labelConnectionType.Size = new System.Drawing.Size(120, 20);
			this.labelConnectionType.Text = "Connection Type:";
			// 
			// comboBoxConnectionType
			// 
			this.comboBoxConnectionType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.comboBoxConnectionType.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxConnectionType.Items.Add("Serial");
			this.comboBoxConnectionType.Items.Add("TCP/IP");
			this.comboBoxConnectionType.Location = new System.Drawing.Point(130, 4);
			this.comboBoxConnectionType.Name = "comboBoxConnectionType";
			this.comboBoxConnectionType.Size = new System.Drawing.Size(102, 20);
			this.comboBoxConnectionType.TabIndex = 62;
			// 
			// panelSerialSettings
			// 
			this.panelSerialSettings.Controls.Add(this.labelSerialPortSelection);
			this.panelSerialSettings.Controls.Add(this.labelMode);
			this.panelSerialSettings.Controls.Add(this.comboBoxMode);
			this.panelSerialSettings.Controls.Add(this.comboBoxBaudRate);
			this.panelSerialSettings.Controls.Add(this.labeiBaudRate);
			this.panelSerialSettings.Controls.Add(this.comboBoxPorts);
			this.panelSerialSettings.Controls.Add(this.labelPortName);
			this.panelSerialSettings.Location = new System.Drawing.Point(0, 28);
			this.panelSerialSettings.Name = "panelSerialSettings";
			this.panelSerialSettings.Size = new System.Drawing.Size(240, 86);
			// 
			// labelSerialPortSelection
			// 
			this.labelSerialPortSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelSerialPortSelection.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.labelSerialPortSelection.Location = new System.Drawing.Point(3, 4);
			this.labelSerialPortSelection.Name = "labelSerialPortSelection";
			this.labelSerialPortSelection.Size = new System.Drawing.Size(217, 16);
			this.labelSerialPortSelection.Text = "Serial Port Settings:";
			// 
			// panelTCPIPSettings
			// 
			this.panelTCPIPSettings.Controls.Add(this.textBoxPort);
			this.panelTCPIPSettings.Controls.Add(this.textBoxIP);
			this.panelTCPIPSettings.Controls.Add(this.labelTCPIPSettings);
			this.panelTCPIPSettings.Controls.Add(this.labelPort);
			this.panelTCPIPSettings.Controls.Add(this.labelIP);
			this.panelTCPIPSettings.Location = new System.Drawing.Point(0, 27);
			this.panelTCPIPSettings.Name = "panelTCPIPSettings";
			this.panelTCPIPSettings.Size = new System.Drawing.Size(240, 86);
			// 
			// textBoxPort
			// 
			this.textBoxPort.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxPort.Location = new System.Drawing.Point(89, 53);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(127, 19);
			this.textBoxPort.TabIndex = 63;
			// 
			// textBoxIP
			// 
			this.textBoxIP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxIP.Location = new System.Drawing.Point(89, 28);
			this.textBoxIP.Name = "textBoxIP";
			this.textBoxIP.Size = new System.Drawing.Size(127, 19);
			this.textBoxIP.TabIndex = 62;
			// 
			// labelTCPIPSettings
			// 
			this.labelTCPIPSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelTCPIPSettings.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.labelTCPIPSettings.Location = new System.Drawing.Point(12, 7);
			this.labelTCPIPSettings.Name = "labelTCPIPSettings";
			this.labelTCPIPSettings.Size = new System.Drawing.Size(217, 16);
			this.labelTCPIPSettings.Text = "TCP/IP Settings:";
			// 
			// labelPort
			// 
			this.labelPort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelPort.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelPort.Location = new System.Drawing.Point(24, 56);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(59, 16);
			this.labelPort.Text = "Port:";
			// 
			// labelIP
			// 
			this.labelIP.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelIP.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelIP.Location = new System.Drawing.Point(24, 31);
			this.labelIP.Name = "labelIP";
			this.labelIP.Size = new System.Drawing.Size(59, 16);
			this.labelIP.Text = "IP:";
			// 
			// buttonDemo
			// 
			this.buttonDemo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.buttonDemo.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonDemo.Location = new System.Drawing.Point(123, 119);
			this.buttonDemo.Name = "buttonDemo";
			this.buttonDemo.Size = new System.Drawing.Size(99, 20);
			this.buttonDemo.TabIndex = 67;
			this.buttonDemo.Text = "Demo Mode";
			// 
			// buttonSearch
			// 
			this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.buttonSearch.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonSearch.Location = new System.Drawing.Point(19, 119);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(98, 20);
			this.buttonSearch.TabIndex = 66;
			this.buttonSearch.Text = "Connect";
			// 
			// labelStatusLine3
			// 
			this.labelStatusLine3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelStatusLine3.Location = new System.Drawing.Point(23, 67);
			this.labelStatusLine3.Name = "labelStatusLine3";
			this.labelStatusLine3.Size = new System.Drawing.Size(203, 18);
			this.labelStatusLine3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelStatusLine1
			// 
			this.labelStatusLine1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelStatusLine1.Location = new System.Drawing.Point(23, 25);
			this.labelStatusLine1.Name = "labelStatusLine1";
			this.labelStatusLine1.Size = new System.Drawing.Size(203, 18);
			this.labelStatusLine1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelStatusTitle
			// 
			this.labelStatusTitle.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelStatusTitle.Location = new System.Drawing.Point(11, 4);
			this.labelStatusTitle.Name = "labelStatusTitle";
			this.labelStatusTitle.Size = new System.Drawing.Size(219, 18);
			this.labelStatusTitle.Text = "Status:";
			this.labelStatusTitle.Visible = false;
			// 
			// panelStatus
			// 
			this.panelStatus.Controls.Add(this.labelStatusTitle);
			this.panelStatus.Controls.Add(this.labelStatusLine3);
			this.panelStatus.Controls.Add(this.labelStatusLine1);
			this.panelStatus.Controls.Add(this.labelStatusLine2);
			this.panelStatus.Location = new System.Drawing.Point(0, 144);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(240, 94);
			// 
			// labelStatusLine2
			// 
			this.labelStatusLine2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelStatusLine2.Location = new System.Drawing.Point(23, 46);
			this.labelStatusLine2.Name = "labelStatusLine2";
			this.labelStatusLine2.Size = new System.Drawing.Size(203, 39);
			this.labelStatusLine2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelDemoFile
			// 
			this.panelDemoFile.Controls.Add(this.buttonDemoFileCancel);
			this.panelDemoFile.Controls.Add(this.buttonDemoFileOK);
			this.panelDemoFile.Controls.Add(this.comboBoxDemoFileOptions);
			this.panelDemoFile.Controls.Add(this.labelSelectDemoFile);
			this.panelDemoFile.Location = new System.Drawing.Point(0, 143);
			this.panelDemoFile.Name = "panelDemoFile";
			this.panelDemoFile.Size = new System.Drawing.Size(240, 94);
			this.panelDemoFile.Visible = false;
			// 
			// buttonDemoFileCancel
			// 
			this.buttonDemoFileCancel.Location = new System.Drawing.Point(130, 62);
			this.buttonDemoFileCancel.Name = "buttonDemoFileCancel";
			this.buttonDemoFileCancel.Size = new System.Drawing.Size(72, 20);
			this.buttonDemoFileCancel.TabIndex = 4;
			this.buttonDemoFileCancel.Text = "Cancel";
			// 
			// buttonDemoFileOK
			// 
			this.buttonDemoFileOK.Location = new System.Drawing.Point(23, 62);
			this.buttonDemoFileOK.Name = "buttonDemoFileOK";
			this.buttonDemoFileOK.Size = new System.Drawing.Size(72, 20);
			this.buttonDemoFileOK.TabIndex = 3;
			this.buttonDemoFileOK.Text = "OK";
			// 
			// comboBoxDemoFileOptions
			// 
			this.comboBoxDemoFileOptions.Items.Add("Built-In Demo File");
			this.comboBoxDemoFileOptions.Items.Add("<Browse...>");
			this.comboBoxDemoFileOptions.Location = new System.Drawing.Point(23, 30);
			this.comboBoxDemoFileOptions.Name = "comboBoxDemoFileOptions";
			this.comboBoxDemoFileOptions.Size = new System.Drawing.Size(179, 22);
			this.comboBoxDemoFileOptions.TabIndex = 2;
			// 
			// labelSelectDemoFile
			// 
			this.labelSelectDemoFile.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.labelSelectDemoFile.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.labelSelectDemoFile.Location = new System.Drawing.Point(15, 5);
			this.labelSelectDemoFile.Name = "labelSelectDemoFile";
			this.labelSelectDemoFile.Size = new System.Drawing.Size(142, 20);
			this.labelSelectDemoFile.Text = "Select Demo File:";
			// 
			// ConnectionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Menu = this.mainMenu1;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.buttonDemo);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.comboBoxConnectionType);
			this.Controls.Add(this.labelConnectionType);
			this.Controls.Add(this.panelDemoFile);
			this.Controls.Add(this.buttonGoToPocketMAX);
			this.Controls.Add(this.buttonQuickConfig);
			this.Controls.Add(this.panelTCPIPSettings);
			this.Controls.Add(this.panelStatus);
			this.Controls.Add(this.panelSerialSettings);
			this.Name = "ConnectionControl";
			this.Text = "PocketMax4";
			this.panelSerialSettings.ResumeLayout(false);
			this.panelTCPIPSettings.ResumeLayout(false);
			this.panelStatus.ResumeLayout(false);
			this.panelDemoFile.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
