/*
 * Builds a fixed WinForms panel for logging received messages. It has a title strip with a close
 * button above a panel holding a file name box, a start button, option check boxes, a settings
 * preset list, and RINEX header fields that start hidden. The constructor runs
 * InitializeComponent, which creates and places every child control. No event handlers are
 * attached here, and the fields are protected so derived classes can reach the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PM3
{
	public class LogMessagesControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.CheckBox checkBoxIncludeReceiverConfig;
		protected System.Windows.Forms.PictureBox pictureBoxLogging;
		protected System.Windows.Forms.Label labelLogFileInfo;
		protected System.Windows.Forms.Button buttonLogMessages;
		protected System.Windows.Forms.Button buttonBrowse;
		protected System.Windows.Forms.TextBox textBoxLogFilename;
		protected CustomControls.PropertiesControlView propertiesControlView1;
		protected System.Windows.Forms.Button buttonApply;
		protected System.Windows.Forms.Label labelSettings;
		protected System.Windows.Forms.ComboBox comboBoxSettings;
		protected System.Windows.Forms.CheckBox checkBoxTimestamps;
		protected System.Windows.Forms.ComboBox comboBoxFreq;
		protected System.Windows.Forms.Label labelFreq;
		protected System.Windows.Forms.LinkLabel linkLabelDownloadRinexTools;
		protected System.Windows.Forms.Label labelRinexSiteName;
		/// <summary>
		/// Sits at the same location (4, 74) as labelFreq, and both start hidden, so showing both
		/// at once would overlap them.
		/// </summary>
		protected System.Windows.Forms.CheckBox checkBoxAutoRinexConvert;
		protected System.Windows.Forms.Label labelRinexAntennaDelta;
		protected System.Windows.Forms.Label labelRinexAntennaInfo;
		protected System.Windows.Forms.Label labelRinexObserverAgency;
		protected System.Windows.Forms.Label labelRinexSiteNumber;
		protected System.Windows.Forms.TextBox textBoxRinexSiteName;
		protected System.Windows.Forms.TextBox textBoxRinexAntennaDelta;
		protected System.Windows.Forms.TextBox textBoxRinexAntennaNumberType;
		protected System.Windows.Forms.TextBox textBoxRinexObserverAgency;
		protected System.Windows.Forms.TextBox textBoxRinexSiteNumber;
		protected System.Windows.Forms.RadioButton radioButtonV3;
		protected System.Windows.Forms.RadioButton radioButtonV2;
		protected System.Windows.Forms.Label labelOBAGC_error;
		protected System.Windows.Forms.Label labelANTType_error;
		protected System.Windows.Forms.Label labelHEN_error;
		protected System.Windows.Forms.ProgressBar progressBarRinexConversion;
		protected System.Windows.Forms.ComboBox comboBoxAutomaticFiles;

		/// <summary>
		/// When disposing is true, the components container is released before the base class
		/// disposes the control and its children.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Layout is suspended on both panels and on the control while bounds are set, then resumed
		/// with false so no layout pass is forced. The pictureBoxLogging image is loaded from the
		/// resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogMessagesControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboBoxAutomaticFiles = new System.Windows.Forms.ComboBox();
			this.progressBarRinexConversion = new System.Windows.Forms.ProgressBar();
			this.labelHEN_error = new System.Windows.Forms.Label();
			this.labelANTType_error = new System.Windows.Forms.Label();
			this.labelOBAGC_error = new System.Windows.Forms.Label();
			this.radioButtonV3 = new System.Windows.Forms.RadioButton();
			this.radioButtonV2 = new System.Windows.Forms.RadioButton();
			this.labelRinexAntennaDelta = new System.Windows.Forms.Label();
			this.textBoxRinexAntennaDelta = new System.Windows.Forms.TextBox();
			this.labelRinexAntennaInfo = new System.Windows.Forms.Label();
			this.textBoxRinexAntennaNumberType = new System.Windows.Forms.TextBox();
			this.labelRinexObserverAgency = new System.Windows.Forms.Label();
			this.textBoxRinexObserverAgency = new System.Windows.Forms.TextBox();
			this.labelRinexSiteNumber = new System.Windows.Forms.Label();
			this.textBoxRinexSiteNumber = new System.Windows.Forms.TextBox();
			this.labelRinexSiteName = new System.Windows.Forms.Label();
			this.textBoxRinexSiteName = new System.Windows.Forms.TextBox();
			this.checkBoxAutoRinexConvert = new System.Windows.Forms.CheckBox();
			this.linkLabelDownloadRinexTools = new System.Windows.Forms.LinkLabel();
			this.comboBoxFreq = new System.Windows.Forms.ComboBox();
			this.labelFreq = new System.Windows.Forms.Label();
			this.checkBoxTimestamps = new System.Windows.Forms.CheckBox();
			this.buttonApply = new System.Windows.Forms.Button();
			this.comboBoxSettings = new System.Windows.Forms.ComboBox();
			this.labelSettings = new System.Windows.Forms.Label();
			this.checkBoxIncludeReceiverConfig = new System.Windows.Forms.CheckBox();
			this.pictureBoxLogging = new System.Windows.Forms.PictureBox();
			this.labelLogFileInfo = new System.Windows.Forms.Label();
			this.buttonLogMessages = new System.Windows.Forms.Button();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxLogFilename = new System.Windows.Forms.TextBox();
			this.propertiesControlView1 = new global::CustomControls.PropertiesControlView();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(227, 17);
			//
			// labelTitle
			//
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(4, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(197, 14);
			this.labelTitle.Text = "Log Messages";
			//
			// buttonClose
			//
			this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.buttonClose.Location = new System.Drawing.Point(207, 1);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(18, 16);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "X";
			//
			// panel2
			//
			this.panel2.Controls.Add(this.comboBoxAutomaticFiles);
			this.panel2.Controls.Add(this.progressBarRinexConversion);
			this.panel2.Controls.Add(this.labelHEN_error);
			this.panel2.Controls.Add(this.labelANTType_error);
			this.panel2.Controls.Add(this.labelOBAGC_error);
			this.panel2.Controls.Add(this.radioButtonV3);
			this.panel2.Controls.Add(this.radioButtonV2);
			this.panel2.Controls.Add(this.labelRinexAntennaDelta);
			this.panel2.Controls.Add(this.textBoxRinexAntennaDelta);
			this.panel2.Controls.Add(this.labelRinexAntennaInfo);
			this.panel2.Controls.Add(this.textBoxRinexAntennaNumberType);
			this.panel2.Controls.Add(this.labelRinexObserverAgency);
			this.panel2.Controls.Add(this.textBoxRinexObserverAgency);
			this.panel2.Controls.Add(this.labelRinexSiteNumber);
			this.panel2.Controls.Add(this.textBoxRinexSiteNumber);
			this.panel2.Controls.Add(this.labelRinexSiteName);
			this.panel2.Controls.Add(this.textBoxRinexSiteName);
			this.panel2.Controls.Add(this.linkLabelDownloadRinexTools);
			this.panel2.Controls.Add(this.comboBoxFreq);
			this.panel2.Controls.Add(this.labelFreq);
			this.panel2.Controls.Add(this.checkBoxTimestamps);
			this.panel2.Controls.Add(this.buttonApply);
			this.panel2.Controls.Add(this.comboBoxSettings);
			this.panel2.Controls.Add(this.labelSettings);
			this.panel2.Controls.Add(this.checkBoxIncludeReceiverConfig);
			this.panel2.Controls.Add(this.pictureBoxLogging);
			this.panel2.Controls.Add(this.labelLogFileInfo);
			this.panel2.Controls.Add(this.buttonLogMessages);
			this.panel2.Controls.Add(this.buttonBrowse);
			this.panel2.Controls.Add(this.textBoxLogFilename);
			this.panel2.Controls.Add(this.propertiesControlView1);
			this.panel2.Controls.Add(this.checkBoxAutoRinexConvert);
			this.panel2.Location = new System.Drawing.Point(0, 20);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(365, 386);
			//
			// comboBoxAutomaticFiles
			//
			this.comboBoxAutomaticFiles.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxAutomaticFiles.Items.Add("Off");
			this.comboBoxAutomaticFiles.Items.Add("1 day");
			this.comboBoxAutomaticFiles.Items.Add("12 hours");
			this.comboBoxAutomaticFiles.Items.Add("11 hours");
			this.comboBoxAutomaticFiles.Items.Add("10 hours");
			this.comboBoxAutomaticFiles.Items.Add("9 hours");
			this.comboBoxAutomaticFiles.Items.Add("8 hours");
			this.comboBoxAutomaticFiles.Items.Add("7 hours");
			this.comboBoxAutomaticFiles.Items.Add("6 hours");
			this.comboBoxAutomaticFiles.Items.Add("5 hours");
			this.comboBoxAutomaticFiles.Items.Add("4 hours");
			this.comboBoxAutomaticFiles.Items.Add("3 hours");
			this.comboBoxAutomaticFiles.Items.Add("2 hours");
			this.comboBoxAutomaticFiles.Items.Add("1 hour");
			this.comboBoxAutomaticFiles.Items.Add("30 min");
			this.comboBoxAutomaticFiles.Items.Add("15 min");
			this.comboBoxAutomaticFiles.Items.Add("10 min");
			this.comboBoxAutomaticFiles.Items.Add("5 min");
			this.comboBoxAutomaticFiles.Location = new System.Drawing.Point(228, 25);
			this.comboBoxAutomaticFiles.Name = "comboBoxAutomaticFiles";
			this.comboBoxAutomaticFiles.Size = new System.Drawing.Size(132, 20);
			this.comboBoxAutomaticFiles.TabIndex = 65;
			//
			// progressBarRinexConversion
			//
			this.progressBarRinexConversion.Location = new System.Drawing.Point(228, 3);
			this.progressBarRinexConversion.Name = "progressBarRinexConversion";
			this.progressBarRinexConversion.Size = new System.Drawing.Size(132, 20);
			this.progressBarRinexConversion.Visible = false;
			//
			// labelHEN_error
			//
			this.labelHEN_error.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelHEN_error.ForeColor = System.Drawing.Color.Red;
			this.labelHEN_error.Location = new System.Drawing.Point(224, 349);
			this.labelHEN_error.Name = "labelHEN_error";
			this.labelHEN_error.Size = new System.Drawing.Size(141, 14);
			this.labelHEN_error.Text = "Format:<H>/<E>/<N>";
			this.labelHEN_error.Visible = false;
			//
			// labelANTType_error
			//
			this.labelANTType_error.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelANTType_error.ForeColor = System.Drawing.Color.Red;
			this.labelANTType_error.Location = new System.Drawing.Point(223, 300);
			this.labelANTType_error.Name = "labelANTType_error";
			this.labelANTType_error.Size = new System.Drawing.Size(141, 14);
			this.labelANTType_error.Text = "Format:<ANT>/<Type>";
			this.labelANTType_error.Visible = false;
			//
			// labelOBAGC_error
			//
			this.labelOBAGC_error.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelOBAGC_error.ForeColor = System.Drawing.Color.Red;
			this.labelOBAGC_error.Location = new System.Drawing.Point(223, 252);
			this.labelOBAGC_error.Name = "labelOBAGC_error";
			this.labelOBAGC_error.Size = new System.Drawing.Size(141, 14);
			this.labelOBAGC_error.Text = "Format:<Observer>/<Agency>";
			this.labelOBAGC_error.Visible = false;
			//
			// radioButtonV3
			//
			this.radioButtonV3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.radioButtonV3.Location = new System.Drawing.Point(292, 73);
			this.radioButtonV3.Name = "radioButtonV3";
			this.radioButtonV3.Size = new System.Drawing.Size(49, 20);
			this.radioButtonV3.TabIndex = 57;
			this.radioButtonV3.Text = "V3";
			this.radioButtonV3.Visible = false;
			//
			// radioButtonV2
			//
			this.radioButtonV2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.radioButtonV2.Location = new System.Drawing.Point(247, 73);
			this.radioButtonV2.Name = "radioButtonV2";
			this.radioButtonV2.Size = new System.Drawing.Size(49, 20);
			this.radioButtonV2.TabIndex = 56;
			this.radioButtonV2.Text = "V2";
			this.radioButtonV2.Visible = false;
			//
			// labelRinexAntennaDelta
			//
			this.labelRinexAntennaDelta.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelRinexAntennaDelta.Location = new System.Drawing.Point(225, 317);
			this.labelRinexAntennaDelta.Name = "labelRinexAntennaDelta";
			this.labelRinexAntennaDelta.Size = new System.Drawing.Size(133, 11);
			this.labelRinexAntennaDelta.Text = "ANTENNA: DELTA H/E/N";
			this.labelRinexAntennaDelta.Visible = false;
			//
			// textBoxRinexAntennaDelta
			//
			this.textBoxRinexAntennaDelta.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRinexAntennaDelta.Location = new System.Drawing.Point(225, 329);
			this.textBoxRinexAntennaDelta.Name = "textBoxRinexAntennaDelta";
			this.textBoxRinexAntennaDelta.Size = new System.Drawing.Size(133, 19);
			this.textBoxRinexAntennaDelta.TabIndex = 54;
			this.textBoxRinexAntennaDelta.Visible = false;
			//
			// labelRinexAntennaInfo
			//
			this.labelRinexAntennaInfo.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelRinexAntennaInfo.Location = new System.Drawing.Point(225, 268);
			this.labelRinexAntennaInfo.Name = "labelRinexAntennaInfo";
			this.labelRinexAntennaInfo.Size = new System.Drawing.Size(116, 11);
			this.labelRinexAntennaInfo.Text = "ANT # / TYPE";
			this.labelRinexAntennaInfo.Visible = false;
			//
			// textBoxRinexAntennaNumberType
			//
			this.textBoxRinexAntennaNumberType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRinexAntennaNumberType.Location = new System.Drawing.Point(225, 280);
			this.textBoxRinexAntennaNumberType.Name = "textBoxRinexAntennaNumberType";
			this.textBoxRinexAntennaNumberType.Size = new System.Drawing.Size(133, 19);
			this.textBoxRinexAntennaNumberType.TabIndex = 51;
			this.textBoxRinexAntennaNumberType.Visible = false;
			//
			// labelRinexObserverAgency
			//
			this.labelRinexObserverAgency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelRinexObserverAgency.Location = new System.Drawing.Point(225, 220);
			this.labelRinexObserverAgency.Name = "labelRinexObserverAgency";
			this.labelRinexObserverAgency.Size = new System.Drawing.Size(133, 11);
			this.labelRinexObserverAgency.Text = "<OBSERVER >/ <AGENCY>";
			this.labelRinexObserverAgency.Visible = false;
			//
			// textBoxRinexObserverAgency
			//
			this.textBoxRinexObserverAgency.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRinexObserverAgency.Location = new System.Drawing.Point(225, 232);
			this.textBoxRinexObserverAgency.Name = "textBoxRinexObserverAgency";
			this.textBoxRinexObserverAgency.Size = new System.Drawing.Size(133, 19);
			this.textBoxRinexObserverAgency.TabIndex = 48;
			this.textBoxRinexObserverAgency.Visible = false;
			//
			// labelRinexSiteNumber
			//
			this.labelRinexSiteNumber.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelRinexSiteNumber.Location = new System.Drawing.Point(225, 170);
			this.labelRinexSiteNumber.Name = "labelRinexSiteNumber";
			this.labelRinexSiteNumber.Size = new System.Drawing.Size(115, 14);
			this.labelRinexSiteNumber.Text = "MARKER NUMBER";
			this.labelRinexSiteNumber.Visible = false;
			//
			// textBoxRinexSiteNumber
			//
			this.textBoxRinexSiteNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRinexSiteNumber.Location = new System.Drawing.Point(225, 184);
			this.textBoxRinexSiteNumber.Name = "textBoxRinexSiteNumber";
			this.textBoxRinexSiteNumber.Size = new System.Drawing.Size(133, 19);
			this.textBoxRinexSiteNumber.TabIndex = 45;
			this.textBoxRinexSiteNumber.Visible = false;
			//
			// labelRinexSiteName
			//
			this.labelRinexSiteName.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.labelRinexSiteName.Location = new System.Drawing.Point(225, 122);
			this.labelRinexSiteName.Name = "labelRinexSiteName";
			this.labelRinexSiteName.Size = new System.Drawing.Size(105, 14);
			this.labelRinexSiteName.Text = "MARKER NAME";
			this.labelRinexSiteName.Visible = false;
			//
			// textBoxRinexSiteName
			//
			this.textBoxRinexSiteName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxRinexSiteName.Location = new System.Drawing.Point(225, 136);
			this.textBoxRinexSiteName.Name = "textBoxRinexSiteName";
			this.textBoxRinexSiteName.Size = new System.Drawing.Size(133, 19);
			this.textBoxRinexSiteName.TabIndex = 41;
			this.textBoxRinexSiteName.Visible = false;
			//
			// checkBoxAutoRinexConvert
			//
			this.checkBoxAutoRinexConvert.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.checkBoxAutoRinexConvert.Location = new System.Drawing.Point(4, 74);
			this.checkBoxAutoRinexConvert.Name = "checkBoxAutoRinexConvert";
			this.checkBoxAutoRinexConvert.Size = new System.Drawing.Size(236, 20);
			this.checkBoxAutoRinexConvert.TabIndex = 40;
			this.checkBoxAutoRinexConvert.Text = "Automatically convert to RINEX when done";
			this.checkBoxAutoRinexConvert.Visible = false;
			//
			// linkLabelDownloadRinexTools
			//
			this.linkLabelDownloadRinexTools.Location = new System.Drawing.Point(16, 364);
			this.linkLabelDownloadRinexTools.Name = "linkLabelDownloadRinexTools";
			this.linkLabelDownloadRinexTools.Size = new System.Drawing.Size(345, 21);
			this.linkLabelDownloadRinexTools.TabIndex = 39;
			this.linkLabelDownloadRinexTools.Text = "Download the RINEX tools to allow automatic file conversion";
			this.linkLabelDownloadRinexTools.Visible = false;
			//
			// comboBoxFreq
			//
			this.comboBoxFreq.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxFreq.Items.Add("0.2Hz");
			this.comboBoxFreq.Items.Add("1Hz");
			this.comboBoxFreq.Items.Add("2Hz");
			this.comboBoxFreq.Items.Add("10Hz");
			this.comboBoxFreq.Items.Add("20Hz");
			this.comboBoxFreq.Location = new System.Drawing.Point(73, 73);
			this.comboBoxFreq.Name = "comboBoxFreq";
			this.comboBoxFreq.Size = new System.Drawing.Size(87, 20);
			this.comboBoxFreq.TabIndex = 38;
			this.comboBoxFreq.Visible = false;
			//
			// labelFreq
			//
			this.labelFreq.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelFreq.Location = new System.Drawing.Point(4, 74);
			this.labelFreq.Name = "labelFreq";
			this.labelFreq.Size = new System.Drawing.Size(73, 20);
			this.labelFreq.Text = "Frequency:";
			this.labelFreq.Visible = false;
			//
			// checkBoxTimestamps
			//
			this.checkBoxTimestamps.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.checkBoxTimestamps.Location = new System.Drawing.Point(166, 49);
			this.checkBoxTimestamps.Name = "checkBoxTimestamps";
			this.checkBoxTimestamps.Size = new System.Drawing.Size(174, 20);
			this.checkBoxTimestamps.TabIndex = 32;
			this.checkBoxTimestamps.Text = "Add Timestamps";
			//
			// buttonApply
			//
			this.buttonApply.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonApply.Location = new System.Drawing.Point(166, 100);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(55, 20);
			this.buttonApply.TabIndex = 28;
			this.buttonApply.Text = "Apply";
			//
			// comboBoxSettings
			//
			this.comboBoxSettings.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxSettings.Items.Add("Raw Data");
			this.comboBoxSettings.Items.Add("Demo Log");
			this.comboBoxSettings.Items.Add("Athena");
			this.comboBoxSettings.Items.Add("All Off");
			this.comboBoxSettings.Location = new System.Drawing.Point(63, 100);
			this.comboBoxSettings.Name = "comboBoxSettings";
			this.comboBoxSettings.Size = new System.Drawing.Size(97, 20);
			this.comboBoxSettings.TabIndex = 27;
			//
			// labelSettings
			//
			this.labelSettings.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelSettings.Location = new System.Drawing.Point(4, 100);
			this.labelSettings.Name = "labelSettings";
			this.labelSettings.Size = new System.Drawing.Size(60, 20);
			this.labelSettings.Text = "Settings:";
			//
			// checkBoxIncludeReceiverConfig
			//
			this.checkBoxIncludeReceiverConfig.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.checkBoxIncludeReceiverConfig.Location = new System.Drawing.Point(2, 49);
			this.checkBoxIncludeReceiverConfig.Name = "checkBoxIncludeReceiverConfig";
			this.checkBoxIncludeReceiverConfig.Size = new System.Drawing.Size(174, 20);
			this.checkBoxIncludeReceiverConfig.TabIndex = 22;
			this.checkBoxIncludeReceiverConfig.Text = "Add Receiver Config Data";
			//
			// pictureBoxLogging
			//
			this.pictureBoxLogging.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogging.Image")));
			this.pictureBoxLogging.Location = new System.Drawing.Point(45, 29);
			this.pictureBoxLogging.Name = "pictureBoxLogging";
			this.pictureBoxLogging.Size = new System.Drawing.Size(12, 12);
			//
			// labelLogFileInfo
			//
			this.labelLogFileInfo.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelLogFileInfo.Location = new System.Drawing.Point(63, 29);
			this.labelLogFileInfo.Name = "labelLogFileInfo";
			this.labelLogFileInfo.Size = new System.Drawing.Size(160, 12);
			this.labelLogFileInfo.Text = "0:00 - 0 KB";
			//
			// buttonLogMessages
			//
			this.buttonLogMessages.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonLogMessages.Location = new System.Drawing.Point(2, 25);
			this.buttonLogMessages.Name = "buttonLogMessages";
			this.buttonLogMessages.Size = new System.Drawing.Size(38, 20);
			this.buttonLogMessages.TabIndex = 20;
			this.buttonLogMessages.Text = "Start";
			//
			// buttonBrowse
			//
			this.buttonBrowse.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.buttonBrowse.Location = new System.Drawing.Point(169, 3);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(54, 20);
			this.buttonBrowse.TabIndex = 19;
			this.buttonBrowse.Text = "Browse";
			//
			// textBoxLogFilename
			//
			this.textBoxLogFilename.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.textBoxLogFilename.Location = new System.Drawing.Point(2, 3);
			this.textBoxLogFilename.Name = "textBoxLogFilename";
			this.textBoxLogFilename.Size = new System.Drawing.Size(163, 19);
			this.textBoxLogFilename.TabIndex = 18;
			//
			// propertiesControlView1
			//
			this.propertiesControlView1.button1_Text = "Browse";
			this.propertiesControlView1.button1_Visible = false;
			this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.propertiesControlView1.comboBox1_Text = "";
			this.propertiesControlView1.comboBox1_Visible = false;
			this.propertiesControlView1.label1_Text = "Title";
			this.propertiesControlView1.label1_Visible = false;
			this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.propertiesControlView1.Location = new System.Drawing.Point(0, 126);
			this.propertiesControlView1.Name = "propertiesControlView1";
			this.propertiesControlView1.Size = new System.Drawing.Size(223, 235);
			this.propertiesControlView1.TabIndex = 17;
			this.propertiesControlView1.textBox1_Text = "";
			this.propertiesControlView1.textBox1_Visible = false;
			//
			// LogMessagesControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "LogMessagesControl";
			this.Size = new System.Drawing.Size(227, 409);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// After InitializeComponent returns, every control field is assigned.
		/// </summary>
		public LogMessagesControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
	}
}
