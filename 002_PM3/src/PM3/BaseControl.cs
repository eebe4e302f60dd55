/*
 * Lays out a base-station settings panel as a Windows Forms user control: a title strip with a
 * close button above a white panel. The panel holds base-mode, RTCM3 message-type and
 * satellite-system check boxes, plus a group box for the base position. InitializeComponent builds
 * every control, places it at fixed pixel positions and adds it to its parent, and the constructor
 * runs it once. No event handlers are attached here, and the protected fields let a derived class
 * reach the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PM3
{
	/// <summary>
	/// Summary description for BaseControl.
	/// </summary>
	public class BaseControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		// Common declaration
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.ComboBox comboBoxDMS2;
		//Value declartion
		private System.Windows.Forms.Label label1;
		protected System.Windows.Forms.Button buttonReAverage;
		protected System.Windows.Forms.Label labelBaseConvergedCoords;
		/// <summary>
		/// Bounded from 2 to 33, starts at 2 and is hidden, as are label1 and labelMemoryLocation.
		/// </summary>
		protected System.Windows.Forms.NumericUpDown numericUpDownBaseCoords;
		/// <summary>
		/// Editable latitude, longitude and height entries for a new position, each beside a format
		/// or unit combo box at x = 306.
		/// </summary>
		protected System.Windows.Forms.TextBox textBoxLatitude;
		protected System.Windows.Forms.TextBox textBoxLongitude;
		protected System.Windows.Forms.TextBox textBoxHeight;
		protected System.Windows.Forms.ComboBox comboBoxAltitude;
		/// <summary>
		/// Offers DMS, DMM and DDD with no item selected, so SelectedIndex starts at -1 until
		/// something sets it.
		/// </summary>
		protected System.Windows.Forms.ComboBox comboBoxDMS;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.Label labelLongitude;
		private System.Windows.Forms.Label labelLatitude;
		protected System.Windows.Forms.Button buttonSetNewReference;
		// BaseControl labels
		protected System.Windows.Forms.Label labelBaseStatus;
		protected System.Windows.Forms.Label labelMemoryLocation;
		// BaseControl checkboxes
		protected System.Windows.Forms.CheckBox checkBoxFixedLocationMode;
		protected System.Windows.Forms.CheckBox checkBoxSBASNoRTKMode;
		protected System.Windows.Forms.CheckBox checkBoxBaseMode;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1006;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1005;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1004;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1033;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1012;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1008;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1007;
		protected System.Windows.Forms.CheckBox checkBoxGNSSOut_GPS;
		private System.Windows.Forms.Label label4;
		protected System.Windows.Forms.CheckBox checkBoxGNSSOut_GLONASS;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_MSM4;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_MSM3;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_MSM2;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1104;
		protected System.Windows.Forms.CheckBox checkBoxGNSSOut_CMRp;
		protected System.Windows.Forms.CheckBox checkBoxGNSSOut_GALILEO;
		protected System.Windows.Forms.CheckBox checkBoxGNSSOut_BeiDou;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1019;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_1020;
		protected System.Windows.Forms.CheckBox checkBoxRTCM3_4011;

		private System.Windows.Forms.GroupBox gb_memoryLocation;
		protected System.Windows.Forms.ComboBox comboBoxLonRefDMS;
		/// <summary>
		/// Read-only boxes showing the stored base position, paired with comboBoxRefLatDMS,
		/// comboBoxLonRefDMS and comboBoxAltRefUnit.
		/// </summary>
		protected System.Windows.Forms.TextBox textBoxRefLat;
		protected System.Windows.Forms.Label label8;
		protected System.Windows.Forms.TextBox textBoxRefLon;
		private System.Windows.Forms.Label label7;
		protected System.Windows.Forms.TextBox textBoxRefHgt;
		private System.Windows.Forms.Label label6;
		protected System.Windows.Forms.ComboBox comboBoxAltRefUnit;
		private System.Windows.Forms.Label label5;
		protected System.Windows.Forms.ComboBox comboBoxRefLatDMS;
		/// <summary>
		/// Lists Manual and Auto with no initial selection.
		/// </summary>
		protected System.Windows.Forms.ComboBox comboBoxSetMethod;
		protected System.Windows.Forms.Label label9;
		/// <summary>
		/// Starts hidden with the text 300, while textBoxAveTime starts empty and is labelled in
		/// seconds.
		/// </summary>
		protected System.Windows.Forms.Label labelMAveTimeDisplay;
		protected System.Windows.Forms.Button buttonManualAverage;
		protected System.Windows.Forms.TextBox textBoxAveTime;
		protected System.Windows.Forms.Label labelAveTime;
		protected System.Windows.Forms.Label labelManualAve;
		protected System.Windows.Forms.Label labelAveTimeUnit;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// Layout is suspended on each container before children are added and resumed at the end,
		/// so positions are computed once. BeginInit and EndInit let the NumericUpDown take its
		/// minimum, maximum and value of 2 as one batch. With AutoScaleMode set to Dpi against a 96
		/// DPI base, the fixed positions scale on higher-DPI screens.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.checkBoxRTCM3_4011 = new System.Windows.Forms.CheckBox();
			this.labelBaseConvergedCoords = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxRTCM3_1020 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1019 = new System.Windows.Forms.CheckBox();
			this.checkBoxGNSSOut_BeiDou = new System.Windows.Forms.CheckBox();
			this.checkBoxGNSSOut_GALILEO = new System.Windows.Forms.CheckBox();
			this.checkBoxGNSSOut_CMRp = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_MSM4 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_MSM3 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_MSM2 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1104 = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.checkBoxGNSSOut_GLONASS = new System.Windows.Forms.CheckBox();
			this.checkBoxGNSSOut_GPS = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxRTCM3_1033 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1012 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1008 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1007 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1006 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1005 = new System.Windows.Forms.CheckBox();
			this.checkBoxRTCM3_1004 = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBoxFixedLocationMode = new System.Windows.Forms.CheckBox();
			this.checkBoxSBASNoRTKMode = new System.Windows.Forms.CheckBox();
			this.checkBoxBaseMode = new System.Windows.Forms.CheckBox();
			this.gb_memoryLocation = new System.Windows.Forms.GroupBox();
			this.labelAveTimeUnit = new System.Windows.Forms.Label();
			this.labelMAveTimeDisplay = new System.Windows.Forms.Label();
			this.buttonManualAverage = new System.Windows.Forms.Button();
			this.textBoxAveTime = new System.Windows.Forms.TextBox();
			this.labelAveTime = new System.Windows.Forms.Label();
			this.labelManualAve = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.labelBaseStatus = new System.Windows.Forms.Label();
			this.comboBoxSetMethod = new System.Windows.Forms.ComboBox();
			this.comboBoxLonRefDMS = new System.Windows.Forms.ComboBox();
			this.textBoxRefLat = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxRefLon = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxRefHgt = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxAltRefUnit = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBoxRefLatDMS = new System.Windows.Forms.ComboBox();
			this.numericUpDownBaseCoords = new System.Windows.Forms.NumericUpDown();
			this.labelMemoryLocation = new System.Windows.Forms.Label();
			this.textBoxLatitude = new System.Windows.Forms.TextBox();
			this.labelLatitude = new System.Windows.Forms.Label();
			this.labelLongitude = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.comboBoxDMS = new System.Windows.Forms.ComboBox();
			this.comboBoxAltitude = new System.Windows.Forms.ComboBox();
			this.textBoxHeight = new System.Windows.Forms.TextBox();
			this.textBoxLongitude = new System.Windows.Forms.TextBox();
			this.comboBoxDMS2 = new System.Windows.Forms.ComboBox();
			this.buttonSetNewReference = new System.Windows.Forms.Button();
			this.buttonReAverage = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.gb_memoryLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBaseCoords)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(700, 25);
			this.panel1.TabIndex = 120;
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(4, 6);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(208, 14);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "Base - Setup";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
			this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonClose.Location = new System.Drawing.Point(676, 2);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(21, 20);
			this.buttonClose.TabIndex = 0;
			this.buttonClose.Text = "X";
			this.buttonClose.UseVisualStyleBackColor = false;
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.checkBoxRTCM3_4011);
			this.panel2.Controls.Add(this.labelBaseConvergedCoords);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1020);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1019);
			this.panel2.Controls.Add(this.checkBoxGNSSOut_BeiDou);
			this.panel2.Controls.Add(this.checkBoxGNSSOut_GALILEO);
			this.panel2.Controls.Add(this.checkBoxGNSSOut_CMRp);
			this.panel2.Controls.Add(this.checkBoxRTCM3_MSM4);
			this.panel2.Controls.Add(this.checkBoxRTCM3_MSM3);
			this.panel2.Controls.Add(this.checkBoxRTCM3_MSM2);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1104);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.checkBoxGNSSOut_GLONASS);
			this.panel2.Controls.Add(this.checkBoxGNSSOut_GPS);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1033);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1012);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1008);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1007);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1006);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1005);
			this.panel2.Controls.Add(this.checkBoxRTCM3_1004);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.checkBoxFixedLocationMode);
			this.panel2.Controls.Add(this.checkBoxSBASNoRTKMode);
			this.panel2.Controls.Add(this.checkBoxBaseMode);
			this.panel2.Controls.Add(this.gb_memoryLocation);
			this.panel2.Location = new System.Drawing.Point(0, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(700, 469);
			this.panel2.TabIndex = 121;
			// 
			// checkBoxRTCM3_4011
			// 
			this.checkBoxRTCM3_4011.AutoSize = true;
			this.checkBoxRTCM3_4011.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_4011.Location = new System.Drawing.Point(119, 294);
			this.checkBoxRTCM3_4011.Name = "checkBoxRTCM3_4011";
			this.checkBoxRTCM3_4011.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_4011.TabIndex = 119;
			this.checkBoxRTCM3_4011.Text = "4011";
			this.checkBoxRTCM3_4011.UseVisualStyleBackColor = true;
			// 
			// labelBaseConvergedCoords
			// 
			this.labelBaseConvergedCoords.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelBaseConvergedCoords.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelBaseConvergedCoords.Location = new System.Drawing.Point(145, 43);
			this.labelBaseConvergedCoords.Name = "labelBaseConvergedCoords";
			this.labelBaseConvergedCoords.Size = new System.Drawing.Size(296, 60);
			this.labelBaseConvergedCoords.TabIndex = 89;
			this.labelBaseConvergedCoords.Visible = false;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.Font = new System.Drawing.Font("Verdana", 9F);
			this.label1.Location = new System.Drawing.Point(201, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(234, 34);
			this.label1.TabIndex = 88;
			this.label1.Text = "Base Memory Locations:\r\n1=Reference; 2=Manual; 3=Auto";
			this.label1.Visible = false;
			// 
			// checkBoxRTCM3_1020
			// 
			this.checkBoxRTCM3_1020.AutoSize = true;
			this.checkBoxRTCM3_1020.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1020.Location = new System.Drawing.Point(55, 294);
			this.checkBoxRTCM3_1020.Name = "checkBoxRTCM3_1020";
			this.checkBoxRTCM3_1020.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1020.TabIndex = 118;
			this.checkBoxRTCM3_1020.Text = "1020";
			this.checkBoxRTCM3_1020.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1019
			// 
			this.checkBoxRTCM3_1019.AutoSize = true;
			this.checkBoxRTCM3_1019.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1019.Location = new System.Drawing.Point(119, 270);
			this.checkBoxRTCM3_1019.Name = "checkBoxRTCM3_1019";
			this.checkBoxRTCM3_1019.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1019.TabIndex = 117;
			this.checkBoxRTCM3_1019.Text = "1019";
			this.checkBoxRTCM3_1019.UseVisualStyleBackColor = true;
			// 
			// checkBoxGNSSOut_BeiDou
			// 
			this.checkBoxGNSSOut_BeiDou.AutoSize = true;
			this.checkBoxGNSSOut_BeiDou.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxGNSSOut_BeiDou.Location = new System.Drawing.Point(123, 376);
			this.checkBoxGNSSOut_BeiDou.Name = "checkBoxGNSSOut_BeiDou";
			this.checkBoxGNSSOut_BeiDou.Size = new System.Drawing.Size(70, 18);
			this.checkBoxGNSSOut_BeiDou.TabIndex = 116;
			this.checkBoxGNSSOut_BeiDou.Text = "BeiDou";
			this.checkBoxGNSSOut_BeiDou.UseVisualStyleBackColor = true;
			// 
			// checkBoxGNSSOut_GALILEO
			// 
			this.checkBoxGNSSOut_GALILEO.AutoSize = true;
			this.checkBoxGNSSOut_GALILEO.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxGNSSOut_GALILEO.Location = new System.Drawing.Point(37, 376);
			this.checkBoxGNSSOut_GALILEO.Name = "checkBoxGNSSOut_GALILEO";
			this.checkBoxGNSSOut_GALILEO.Size = new System.Drawing.Size(80, 18);
			this.checkBoxGNSSOut_GALILEO.TabIndex = 115;
			this.checkBoxGNSSOut_GALILEO.Text = "GALILEO";
			this.checkBoxGNSSOut_GALILEO.UseVisualStyleBackColor = true;
			// 
			// checkBoxGNSSOut_CMRp
			// 
			this.checkBoxGNSSOut_CMRp.AutoSize = true;
			this.checkBoxGNSSOut_CMRp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxGNSSOut_CMRp.Location = new System.Drawing.Point(37, 400);
			this.checkBoxGNSSOut_CMRp.Name = "checkBoxGNSSOut_CMRp";
			this.checkBoxGNSSOut_CMRp.Size = new System.Drawing.Size(178, 18);
			this.checkBoxGNSSOut_CMRp.TabIndex = 114;
			this.checkBoxGNSSOut_CMRp.Text = "Tx CMR+ instead of CMR";
			this.checkBoxGNSSOut_CMRp.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_MSM4
			// 
			this.checkBoxRTCM3_MSM4.AutoSize = true;
			this.checkBoxRTCM3_MSM4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_MSM4.Location = new System.Drawing.Point(119, 246);
			this.checkBoxRTCM3_MSM4.Name = "checkBoxRTCM3_MSM4";
			this.checkBoxRTCM3_MSM4.Size = new System.Drawing.Size(62, 18);
			this.checkBoxRTCM3_MSM4.TabIndex = 113;
			this.checkBoxRTCM3_MSM4.Text = "MSM4";
			this.checkBoxRTCM3_MSM4.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_MSM3
			// 
			this.checkBoxRTCM3_MSM3.AutoSize = true;
			this.checkBoxRTCM3_MSM3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_MSM3.Location = new System.Drawing.Point(119, 222);
			this.checkBoxRTCM3_MSM3.Name = "checkBoxRTCM3_MSM3";
			this.checkBoxRTCM3_MSM3.Size = new System.Drawing.Size(62, 18);
			this.checkBoxRTCM3_MSM3.TabIndex = 112;
			this.checkBoxRTCM3_MSM3.Text = "MSM3";
			this.checkBoxRTCM3_MSM3.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_MSM2
			// 
			this.checkBoxRTCM3_MSM2.AutoSize = true;
			this.checkBoxRTCM3_MSM2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_MSM2.Location = new System.Drawing.Point(119, 198);
			this.checkBoxRTCM3_MSM2.Name = "checkBoxRTCM3_MSM2";
			this.checkBoxRTCM3_MSM2.Size = new System.Drawing.Size(62, 18);
			this.checkBoxRTCM3_MSM2.TabIndex = 111;
			this.checkBoxRTCM3_MSM2.Text = "MSM2";
			this.checkBoxRTCM3_MSM2.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1104
			// 
			this.checkBoxRTCM3_1104.AutoSize = true;
			this.checkBoxRTCM3_1104.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1104.Location = new System.Drawing.Point(119, 174);
			this.checkBoxRTCM3_1104.Name = "checkBoxRTCM3_1104";
			this.checkBoxRTCM3_1104.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1104.TabIndex = 110;
			this.checkBoxRTCM3_1104.Text = "1104";
			this.checkBoxRTCM3_1104.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label4.Font = new System.Drawing.Font("Verdana", 9F);
			this.label4.Location = new System.Drawing.Point(34, 330);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(178, 19);
			this.label4.TabIndex = 109;
			this.label4.Text = "Differential Transmit Types";
			// 
			// checkBoxGNSSOut_GLONASS
			// 
			this.checkBoxGNSSOut_GLONASS.AutoSize = true;
			this.checkBoxGNSSOut_GLONASS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxGNSSOut_GLONASS.Location = new System.Drawing.Point(92, 352);
			this.checkBoxGNSSOut_GLONASS.Name = "checkBoxGNSSOut_GLONASS";
			this.checkBoxGNSSOut_GLONASS.Size = new System.Drawing.Size(85, 18);
			this.checkBoxGNSSOut_GLONASS.TabIndex = 108;
			this.checkBoxGNSSOut_GLONASS.Text = "GLONASS";
			this.checkBoxGNSSOut_GLONASS.UseVisualStyleBackColor = true;
			// 
			// checkBoxGNSSOut_GPS
			// 
			this.checkBoxGNSSOut_GPS.AutoSize = true;
			this.checkBoxGNSSOut_GPS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxGNSSOut_GPS.Location = new System.Drawing.Point(37, 352);
			this.checkBoxGNSSOut_GPS.Name = "checkBoxGNSSOut_GPS";
			this.checkBoxGNSSOut_GPS.Size = new System.Drawing.Size(51, 18);
			this.checkBoxGNSSOut_GPS.TabIndex = 107;
			this.checkBoxGNSSOut_GPS.Text = "GPS";
			this.checkBoxGNSSOut_GPS.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label3.Font = new System.Drawing.Font("Verdana", 9F);
			this.label3.Location = new System.Drawing.Point(34, 29);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(169, 19);
			this.label3.TabIndex = 106;
			this.label3.Text = "Base Mode Selections";
			// 
			// checkBoxRTCM3_1033
			// 
			this.checkBoxRTCM3_1033.AutoSize = true;
			this.checkBoxRTCM3_1033.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1033.Location = new System.Drawing.Point(119, 150);
			this.checkBoxRTCM3_1033.Name = "checkBoxRTCM3_1033";
			this.checkBoxRTCM3_1033.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1033.TabIndex = 105;
			this.checkBoxRTCM3_1033.Text = "1033";
			this.checkBoxRTCM3_1033.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1012
			// 
			this.checkBoxRTCM3_1012.AutoSize = true;
			this.checkBoxRTCM3_1012.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1012.Location = new System.Drawing.Point(55, 270);
			this.checkBoxRTCM3_1012.Name = "checkBoxRTCM3_1012";
			this.checkBoxRTCM3_1012.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1012.TabIndex = 104;
			this.checkBoxRTCM3_1012.Text = "1012";
			this.checkBoxRTCM3_1012.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1008
			// 
			this.checkBoxRTCM3_1008.AutoSize = true;
			this.checkBoxRTCM3_1008.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1008.Location = new System.Drawing.Point(55, 246);
			this.checkBoxRTCM3_1008.Name = "checkBoxRTCM3_1008";
			this.checkBoxRTCM3_1008.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1008.TabIndex = 103;
			this.checkBoxRTCM3_1008.Text = "1008";
			this.checkBoxRTCM3_1008.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1007
			// 
			this.checkBoxRTCM3_1007.AutoSize = true;
			this.checkBoxRTCM3_1007.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1007.Location = new System.Drawing.Point(55, 222);
			this.checkBoxRTCM3_1007.Name = "checkBoxRTCM3_1007";
			this.checkBoxRTCM3_1007.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1007.TabIndex = 102;
			this.checkBoxRTCM3_1007.Text = "1007";
			this.checkBoxRTCM3_1007.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1006
			// 
			this.checkBoxRTCM3_1006.AutoSize = true;
			this.checkBoxRTCM3_1006.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1006.Location = new System.Drawing.Point(55, 198);
			this.checkBoxRTCM3_1006.Name = "checkBoxRTCM3_1006";
			this.checkBoxRTCM3_1006.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1006.TabIndex = 101;
			this.checkBoxRTCM3_1006.Text = "1006";
			this.checkBoxRTCM3_1006.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1005
			// 
			this.checkBoxRTCM3_1005.AutoSize = true;
			this.checkBoxRTCM3_1005.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1005.Location = new System.Drawing.Point(55, 174);
			this.checkBoxRTCM3_1005.Name = "checkBoxRTCM3_1005";
			this.checkBoxRTCM3_1005.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1005.TabIndex = 100;
			this.checkBoxRTCM3_1005.Text = "1005";
			this.checkBoxRTCM3_1005.UseVisualStyleBackColor = true;
			// 
			// checkBoxRTCM3_1004
			// 
			this.checkBoxRTCM3_1004.AutoSize = true;
			this.checkBoxRTCM3_1004.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRTCM3_1004.Location = new System.Drawing.Point(55, 150);
			this.checkBoxRTCM3_1004.Name = "checkBoxRTCM3_1004";
			this.checkBoxRTCM3_1004.Size = new System.Drawing.Size(58, 18);
			this.checkBoxRTCM3_1004.TabIndex = 99;
			this.checkBoxRTCM3_1004.Text = "1004";
			this.checkBoxRTCM3_1004.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Font = new System.Drawing.Font("Verdana", 9F);
			this.label2.Location = new System.Drawing.Point(34, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(169, 19);
			this.label2.TabIndex = 98;
			this.label2.Text = "RTCM3 Tx Message Types";
			// 
			// checkBoxFixedLocationMode
			// 
			this.checkBoxFixedLocationMode.AutoSize = true;
			this.checkBoxFixedLocationMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxFixedLocationMode.Location = new System.Drawing.Point(55, 73);
			this.checkBoxFixedLocationMode.Name = "checkBoxFixedLocationMode";
			this.checkBoxFixedLocationMode.Size = new System.Drawing.Size(116, 18);
			this.checkBoxFixedLocationMode.TabIndex = 97;
			this.checkBoxFixedLocationMode.Text = "Fixed Location";
			this.checkBoxFixedLocationMode.UseVisualStyleBackColor = true;
			// 
			// checkBoxSBASNoRTKMode
			// 
			this.checkBoxSBASNoRTKMode.AutoSize = true;
			this.checkBoxSBASNoRTKMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxSBASNoRTKMode.Location = new System.Drawing.Point(55, 50);
			this.checkBoxSBASNoRTKMode.Name = "checkBoxSBASNoRTKMode";
			this.checkBoxSBASNoRTKMode.Size = new System.Drawing.Size(106, 18);
			this.checkBoxSBASNoRTKMode.TabIndex = 96;
			this.checkBoxSBASNoRTKMode.Text = "SBAS No RTK";
			this.checkBoxSBASNoRTKMode.UseVisualStyleBackColor = true;
			// 
			// checkBoxBaseMode
			// 
			this.checkBoxBaseMode.AutoSize = true;
			this.checkBoxBaseMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxBaseMode.Location = new System.Drawing.Point(55, 97);
			this.checkBoxBaseMode.Name = "checkBoxBaseMode";
			this.checkBoxBaseMode.Size = new System.Drawing.Size(95, 18);
			this.checkBoxBaseMode.TabIndex = 95;
			this.checkBoxBaseMode.Text = "Base Mode";
			this.checkBoxBaseMode.UseVisualStyleBackColor = true;
			// 
			// gb_memoryLocation
			// 
			this.gb_memoryLocation.Controls.Add(this.labelAveTimeUnit);
			this.gb_memoryLocation.Controls.Add(this.labelMAveTimeDisplay);
			this.gb_memoryLocation.Controls.Add(this.label1);
			this.gb_memoryLocation.Controls.Add(this.buttonManualAverage);
			this.gb_memoryLocation.Controls.Add(this.textBoxAveTime);
			this.gb_memoryLocation.Controls.Add(this.labelAveTime);
			this.gb_memoryLocation.Controls.Add(this.labelManualAve);
			this.gb_memoryLocation.Controls.Add(this.label9);
			this.gb_memoryLocation.Controls.Add(this.labelBaseStatus);
			this.gb_memoryLocation.Controls.Add(this.comboBoxSetMethod);
			this.gb_memoryLocation.Controls.Add(this.comboBoxLonRefDMS);
			this.gb_memoryLocation.Controls.Add(this.textBoxRefLat);
			this.gb_memoryLocation.Controls.Add(this.label8);
			this.gb_memoryLocation.Controls.Add(this.textBoxRefLon);
			this.gb_memoryLocation.Controls.Add(this.label7);
			this.gb_memoryLocation.Controls.Add(this.textBoxRefHgt);
			this.gb_memoryLocation.Controls.Add(this.label6);
			this.gb_memoryLocation.Controls.Add(this.comboBoxAltRefUnit);
			this.gb_memoryLocation.Controls.Add(this.label5);
			this.gb_memoryLocation.Controls.Add(this.comboBoxRefLatDMS);
			this.gb_memoryLocation.Controls.Add(this.numericUpDownBaseCoords);
			this.gb_memoryLocation.Controls.Add(this.labelMemoryLocation);
			this.gb_memoryLocation.Controls.Add(this.textBoxLatitude);
			this.gb_memoryLocation.Controls.Add(this.labelLatitude);
			this.gb_memoryLocation.Controls.Add(this.labelLongitude);
			this.gb_memoryLocation.Controls.Add(this.labelHeight);
			this.gb_memoryLocation.Controls.Add(this.comboBoxDMS);
			this.gb_memoryLocation.Controls.Add(this.comboBoxAltitude);
			this.gb_memoryLocation.Controls.Add(this.textBoxHeight);
			this.gb_memoryLocation.Controls.Add(this.textBoxLongitude);
			this.gb_memoryLocation.Controls.Add(this.comboBoxDMS2);
			this.gb_memoryLocation.Controls.Add(this.buttonSetNewReference);
			this.gb_memoryLocation.Controls.Add(this.buttonReAverage);
			this.gb_memoryLocation.Font = new System.Drawing.Font("宋体", 9F);
			this.gb_memoryLocation.Location = new System.Drawing.Point(240, 16);
			this.gb_memoryLocation.Name = "gb_memoryLocation";
			this.gb_memoryLocation.Size = new System.Drawing.Size(435, 422);
			this.gb_memoryLocation.TabIndex = 120;
			this.gb_memoryLocation.TabStop = false;
			this.gb_memoryLocation.Text = "Memory Location";
			// 
			// labelAveTimeUnit
			// 
			this.labelAveTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
			this.labelAveTimeUnit.AutoSize = true;
			this.labelAveTimeUnit.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelAveTimeUnit.Location = new System.Drawing.Point(262, 360);
			this.labelAveTimeUnit.Name = "labelAveTimeUnit";
			this.labelAveTimeUnit.Size = new System.Drawing.Size(14, 14);
			this.labelAveTimeUnit.TabIndex = 138;
			this.labelAveTimeUnit.Text = "s";
			// 
			// labelMAveTimeDisplay
			// 
			this.labelMAveTimeDisplay.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelMAveTimeDisplay.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelMAveTimeDisplay.Location = new System.Drawing.Point(185, 330);
			this.labelMAveTimeDisplay.Name = "labelMAveTimeDisplay";
			this.labelMAveTimeDisplay.Size = new System.Drawing.Size(55, 23);
			this.labelMAveTimeDisplay.TabIndex = 137;
			this.labelMAveTimeDisplay.Text = "300";
			this.labelMAveTimeDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMAveTimeDisplay.Visible = false;
			// 
			// buttonManualAverage
			// 
			this.buttonManualAverage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonManualAverage.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonManualAverage.Location = new System.Drawing.Point(285, 354);
			this.buttonManualAverage.Name = "buttonManualAverage";
			this.buttonManualAverage.Size = new System.Drawing.Size(92, 25);
			this.buttonManualAverage.TabIndex = 136;
			this.buttonManualAverage.Text = "Average";
			// 
			// textBoxAveTime
			// 
			this.textBoxAveTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxAveTime.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxAveTime.Location = new System.Drawing.Point(180, 357);
			this.textBoxAveTime.Multiline = true;
			this.textBoxAveTime.Name = "textBoxAveTime";
			this.textBoxAveTime.Size = new System.Drawing.Size(80, 20);
			this.textBoxAveTime.TabIndex = 135;
			this.textBoxAveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelAveTime
			// 
			this.labelAveTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelAveTime.AutoSize = true;
			this.labelAveTime.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelAveTime.Location = new System.Drawing.Point(66, 360);
			this.labelAveTime.Name = "labelAveTime";
			this.labelAveTime.Size = new System.Drawing.Size(114, 14);
			this.labelAveTime.TabIndex = 134;
			this.labelAveTime.Text = "Time to Average:";
			// 
			// labelManualAve
			// 
			this.labelManualAve.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualAve.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelManualAve.Location = new System.Drawing.Point(66, 334);
			this.labelManualAve.Margin = new System.Windows.Forms.Padding(0);
			this.labelManualAve.Name = "labelManualAve";
			this.labelManualAve.Size = new System.Drawing.Size(116, 19);
			this.labelManualAve.TabIndex = 133;
			this.labelManualAve.Text = "Manual Average";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(66, 194);
			this.label9.Margin = new System.Windows.Forms.Padding(0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(161, 17);
			this.label9.TabIndex = 132;
			this.label9.Text = "Set Reference Position";
			// 
			// labelBaseStatus
			// 
			this.labelBaseStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelBaseStatus.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelBaseStatus.Location = new System.Drawing.Point(66, 153);
			this.labelBaseStatus.Name = "labelBaseStatus";
			this.labelBaseStatus.Size = new System.Drawing.Size(296, 35);
			this.labelBaseStatus.TabIndex = 93;
			this.labelBaseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxSetMethod
			// 
			this.comboBoxSetMethod.FormattingEnabled = true;
			this.comboBoxSetMethod.Items.AddRange(new object[] {
            "Manual",
            "Auto"});
			this.comboBoxSetMethod.Location = new System.Drawing.Point(230, 191);
			this.comboBoxSetMethod.Name = "comboBoxSetMethod";
			this.comboBoxSetMethod.Size = new System.Drawing.Size(70, 20);
			this.comboBoxSetMethod.TabIndex = 131;
			// 
			// comboBoxLonRefDMS
			// 
			this.comboBoxLonRefDMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxLonRefDMS.BackColor = System.Drawing.Color.White;
			this.comboBoxLonRefDMS.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.comboBoxLonRefDMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboBoxLonRefDMS.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
			this.comboBoxLonRefDMS.Location = new System.Drawing.Point(306, 90);
			this.comboBoxLonRefDMS.Name = "comboBoxLonRefDMS";
			this.comboBoxLonRefDMS.Size = new System.Drawing.Size(71, 20);
			this.comboBoxLonRefDMS.TabIndex = 126;
			// 
			// textBoxRefLat
			// 
			this.textBoxRefLat.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxRefLat.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxRefLat.Location = new System.Drawing.Point(157, 67);
			this.textBoxRefLat.Multiline = true;
			this.textBoxRefLat.Name = "textBoxRefLat";
			this.textBoxRefLat.ReadOnly = true;
			this.textBoxRefLat.Size = new System.Drawing.Size(143, 20);
			this.textBoxRefLat.TabIndex = 121;
			this.textBoxRefLat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(66, 35);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(234, 17);
			this.label8.TabIndex = 130;
			this.label8.Text = "Base Positon";
			// 
			// textBoxRefLon
			// 
			this.textBoxRefLon.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxRefLon.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxRefLon.Location = new System.Drawing.Point(157, 90);
			this.textBoxRefLon.Multiline = true;
			this.textBoxRefLon.Name = "textBoxRefLon";
			this.textBoxRefLon.ReadOnly = true;
			this.textBoxRefLon.Size = new System.Drawing.Size(143, 20);
			this.textBoxRefLon.TabIndex = 122;
			this.textBoxRefLon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Verdana", 9F);
			this.label7.Location = new System.Drawing.Point(66, 69);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 14);
			this.label7.TabIndex = 129;
			this.label7.Text = "Latitude:";
			// 
			// textBoxRefHgt
			// 
			this.textBoxRefHgt.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxRefHgt.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxRefHgt.Location = new System.Drawing.Point(157, 113);
			this.textBoxRefHgt.Multiline = true;
			this.textBoxRefHgt.Name = "textBoxRefHgt";
			this.textBoxRefHgt.ReadOnly = true;
			this.textBoxRefHgt.Size = new System.Drawing.Size(143, 20);
			this.textBoxRefHgt.TabIndex = 123;
			this.textBoxRefHgt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Verdana", 9F);
			this.label6.Location = new System.Drawing.Point(66, 92);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(75, 14);
			this.label6.TabIndex = 128;
			this.label6.Text = "Longitude:";
			// 
			// comboBoxAltRefUnit
			// 
			this.comboBoxAltRefUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxAltRefUnit.BackColor = System.Drawing.Color.White;
			this.comboBoxAltRefUnit.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.comboBoxAltRefUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboBoxAltRefUnit.Items.AddRange(new object[] {
            "m",
            "ft"});
			this.comboBoxAltRefUnit.Location = new System.Drawing.Point(306, 113);
			this.comboBoxAltRefUnit.Name = "comboBoxAltRefUnit";
			this.comboBoxAltRefUnit.Size = new System.Drawing.Size(71, 20);
			this.comboBoxAltRefUnit.TabIndex = 125;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Verdana", 9F);
			this.label5.Location = new System.Drawing.Point(66, 115);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(75, 14);
			this.label5.TabIndex = 127;
			this.label5.Text = "Ell. Height:";
			// 
			// comboBoxRefLatDMS
			// 
			this.comboBoxRefLatDMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxRefLatDMS.BackColor = System.Drawing.Color.White;
			this.comboBoxRefLatDMS.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.comboBoxRefLatDMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboBoxRefLatDMS.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
			this.comboBoxRefLatDMS.Location = new System.Drawing.Point(306, 67);
			this.comboBoxRefLatDMS.Name = "comboBoxRefLatDMS";
			this.comboBoxRefLatDMS.Size = new System.Drawing.Size(71, 20);
			this.comboBoxRefLatDMS.TabIndex = 124;
			// 
			// numericUpDownBaseCoords
			// 
			this.numericUpDownBaseCoords.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.numericUpDownBaseCoords.Font = new System.Drawing.Font("Verdana", 9F);
			this.numericUpDownBaseCoords.Location = new System.Drawing.Point(91, 11);
			this.numericUpDownBaseCoords.Maximum = new decimal(new int[] {
            33,
            0,
            0,
            0});
			this.numericUpDownBaseCoords.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownBaseCoords.Name = "numericUpDownBaseCoords";
			this.numericUpDownBaseCoords.Size = new System.Drawing.Size(50, 22);
			this.numericUpDownBaseCoords.TabIndex = 85;
			this.numericUpDownBaseCoords.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownBaseCoords.Visible = false;
			// 
			// labelMemoryLocation
			// 
			this.labelMemoryLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelMemoryLocation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.labelMemoryLocation.Location = new System.Drawing.Point(154, 18);
			this.labelMemoryLocation.Name = "labelMemoryLocation";
			this.labelMemoryLocation.Size = new System.Drawing.Size(234, 17);
			this.labelMemoryLocation.TabIndex = 94;
			this.labelMemoryLocation.Text = "Memory Location - [Reference]";
			this.labelMemoryLocation.Visible = false;
			// 
			// textBoxLatitude
			// 
			this.textBoxLatitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxLatitude.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxLatitude.Location = new System.Drawing.Point(157, 226);
			this.textBoxLatitude.Multiline = true;
			this.textBoxLatitude.Name = "textBoxLatitude";
			this.textBoxLatitude.Size = new System.Drawing.Size(143, 20);
			this.textBoxLatitude.TabIndex = 79;
			this.textBoxLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelLatitude
			// 
			this.labelLatitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelLatitude.AutoSize = true;
			this.labelLatitude.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelLatitude.Location = new System.Drawing.Point(66, 228);
			this.labelLatitude.Name = "labelLatitude";
			this.labelLatitude.Size = new System.Drawing.Size(64, 14);
			this.labelLatitude.TabIndex = 92;
			this.labelLatitude.Text = "Latitude:";
			// 
			// labelLongitude
			// 
			this.labelLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelLongitude.AutoSize = true;
			this.labelLongitude.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelLongitude.Location = new System.Drawing.Point(66, 251);
			this.labelLongitude.Name = "labelLongitude";
			this.labelLongitude.Size = new System.Drawing.Size(75, 14);
			this.labelLongitude.TabIndex = 91;
			this.labelLongitude.Text = "Longitude:";
			// 
			// labelHeight
			// 
			this.labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelHeight.AutoSize = true;
			this.labelHeight.Font = new System.Drawing.Font("Verdana", 9F);
			this.labelHeight.Location = new System.Drawing.Point(66, 274);
			this.labelHeight.Name = "labelHeight";
			this.labelHeight.Size = new System.Drawing.Size(75, 14);
			this.labelHeight.TabIndex = 90;
			this.labelHeight.Text = "Ell. Height:";
			// 
			// comboBoxDMS
			// 
			this.comboBoxDMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxDMS.BackColor = System.Drawing.Color.White;
			this.comboBoxDMS.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.comboBoxDMS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboBoxDMS.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
			this.comboBoxDMS.Location = new System.Drawing.Point(306, 226);
			this.comboBoxDMS.Name = "comboBoxDMS";
			this.comboBoxDMS.Size = new System.Drawing.Size(71, 20);
			this.comboBoxDMS.TabIndex = 83;
			// 
			// comboBoxAltitude
			// 
			this.comboBoxAltitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxAltitude.BackColor = System.Drawing.Color.White;
			this.comboBoxAltitude.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.comboBoxAltitude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboBoxAltitude.Items.AddRange(new object[] {
            "m",
            "ft"});
			this.comboBoxAltitude.Location = new System.Drawing.Point(306, 272);
			this.comboBoxAltitude.Name = "comboBoxAltitude";
			this.comboBoxAltitude.Size = new System.Drawing.Size(71, 20);
			this.comboBoxAltitude.TabIndex = 84;
			// 
			// textBoxHeight
			// 
			this.textBoxHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxHeight.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxHeight.Location = new System.Drawing.Point(157, 272);
			this.textBoxHeight.Multiline = true;
			this.textBoxHeight.Name = "textBoxHeight";
			this.textBoxHeight.Size = new System.Drawing.Size(143, 20);
			this.textBoxHeight.TabIndex = 81;
			this.textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBoxLongitude
			// 
			this.textBoxLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.textBoxLongitude.Font = new System.Drawing.Font("Verdana", 9F);
			this.textBoxLongitude.Location = new System.Drawing.Point(157, 249);
			this.textBoxLongitude.Multiline = true;
			this.textBoxLongitude.Name = "textBoxLongitude";
			this.textBoxLongitude.Size = new System.Drawing.Size(143, 20);
			this.textBoxLongitude.TabIndex = 80;
			this.textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// comboBoxDMS2
			// 
			this.comboBoxDMS2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxDMS2.BackColor = System.Drawing.Color.White;
			this.comboBoxDMS2.Font = new System.Drawing.Font("Verdana", 7.25F);
			this.comboBoxDMS2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.comboBoxDMS2.Items.AddRange(new object[] {
            "DMS",
            "DMM",
            "DDD"});
			this.comboBoxDMS2.Location = new System.Drawing.Point(306, 249);
			this.comboBoxDMS2.Name = "comboBoxDMS2";
			this.comboBoxDMS2.Size = new System.Drawing.Size(71, 20);
			this.comboBoxDMS2.TabIndex = 87;
			// 
			// buttonSetNewReference
			// 
			this.buttonSetNewReference.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonSetNewReference.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonSetNewReference.Location = new System.Drawing.Point(245, 298);
			this.buttonSetNewReference.Name = "buttonSetNewReference";
			this.buttonSetNewReference.Size = new System.Drawing.Size(132, 24);
			this.buttonSetNewReference.TabIndex = 82;
			this.buttonSetNewReference.Text = "Set to Base";
			// 
			// buttonReAverage
			// 
			this.buttonReAverage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonReAverage.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonReAverage.Location = new System.Drawing.Point(69, 298);
			this.buttonReAverage.Name = "buttonReAverage";
			this.buttonReAverage.Size = new System.Drawing.Size(132, 25);
			this.buttonReAverage.TabIndex = 86;
			this.buttonReAverage.Text = "Auto-Average";
			// 
			// BaseControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "BaseControl";
			this.Size = new System.Drawing.Size(700, 500);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.gb_memoryLocation.ResumeLayout(false);
			this.gb_memoryLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBaseCoords)).EndInit();
			this.ResumeLayout(false);

		}




		/// <summary>
		/// The designer code must run first so that every field is non-null before the control is
		/// used.
		/// </summary>
		public BaseControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
	}
}
