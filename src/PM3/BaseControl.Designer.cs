namespace PM3
{
    partial class BaseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            labelTitle = new System.Windows.Forms.Label();
            buttonClose = new System.Windows.Forms.Button();
            labelMemoryLocation = new System.Windows.Forms.Label();
            labelHeight = new System.Windows.Forms.Label();
            labelLongitude = new System.Windows.Forms.Label();
            labelLatitude = new System.Windows.Forms.Label();
            comboBoxAltitude = new System.Windows.Forms.ComboBox();
            comboBoxDMS = new System.Windows.Forms.ComboBox();
            textBoxHeight = new System.Windows.Forms.TextBox();
            textBoxLatitude = new System.Windows.Forms.TextBox();
            textBoxLongitude = new System.Windows.Forms.TextBox();
            labelBaseStatus = new System.Windows.Forms.Label();
            buttonSetNewReference = new System.Windows.Forms.Button();
            comboBoxDMS2 = new System.Windows.Forms.ComboBox();
            buttonReAverage = new System.Windows.Forms.Button();
            numericUpDownBaseCoords = new System.Windows.Forms.NumericUpDown();
            labelBaseConvergedCoords = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            checkBoxBaseMode = new System.Windows.Forms.CheckBox();
            checkBoxSBASNoRTKMode = new System.Windows.Forms.CheckBox();
            checkBoxFixedLocationMode = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1006 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1007 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1005 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1008 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1012 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1033 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1004 = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            checkBoxRTCM3_1104 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_MSM2 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_MSM3 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_MSM4 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_4011 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1019 = new System.Windows.Forms.CheckBox();
            checkBoxRTCM3_1020 = new System.Windows.Forms.CheckBox();
            labelDiffTransTypes = new System.Windows.Forms.Label();
            checkBoxGNSSOut_GPS = new System.Windows.Forms.CheckBox();
            checkBoxGNSSOut_GLONASS = new System.Windows.Forms.CheckBox();
            checkBoxGNSSOut_GALILEO = new System.Windows.Forms.CheckBox();
            checkBoxGNSSOut_BeiDou = new System.Windows.Forms.CheckBox();
            checkBoxGNSSOut_CMRp = new System.Windows.Forms.CheckBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Cornsilk;
            panel1.Controls.Add(labelTitle);
            panel1.Controls.Add(buttonClose);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(240, 20);
            // 
            // labelTitle
            // 
            labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            labelTitle.Location = new System.Drawing.Point(4, 3);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(208, 14);
            labelTitle.Text = "Base - Setup";
            // 
            // buttonClose
            // 
            buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            buttonClose.Location = new System.Drawing.Point(220, 2);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(18, 16);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "X";
            // 
            // labelMemoryLocation
            // 
            labelMemoryLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelMemoryLocation.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            labelMemoryLocation.Location = new System.Drawing.Point(8, 20);
            labelMemoryLocation.Name = "labelMemoryLocation";
            labelMemoryLocation.Size = new System.Drawing.Size(234, 16);
            labelMemoryLocation.Text = "Memory Location - [Reference]";
            // 
            // labelHeight
            // 
            labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelHeight.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            labelHeight.Location = new System.Drawing.Point(8, 71);
            labelHeight.Name = "labelHeight";
            labelHeight.Size = new System.Drawing.Size(78, 16);
            labelHeight.Text = "Ell. Height:";
            // 
            // labelLongitude
            // 
            labelLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelLongitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            labelLongitude.Location = new System.Drawing.Point(8, 53);
            labelLongitude.Name = "labelLongitude";
            labelLongitude.Size = new System.Drawing.Size(63, 20);
            labelLongitude.Text = "Longitude:";
            // 
            // labelLatitude
            // 
            labelLatitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelLatitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            labelLatitude.Location = new System.Drawing.Point(8, 35);
            labelLatitude.Name = "labelLatitude";
            labelLatitude.Size = new System.Drawing.Size(63, 17);
            labelLatitude.Text = "Latitude:";
            // 
            // comboBoxAltitude
            // 
            comboBoxAltitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            comboBoxAltitude.BackColor = System.Drawing.Color.White;
            comboBoxAltitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            comboBoxAltitude.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            comboBoxAltitude.Items.Add("m");
            comboBoxAltitude.Items.Add("ft");
            comboBoxAltitude.Location = new System.Drawing.Point(193, 69);
            comboBoxAltitude.Name = "comboBoxAltitude";
            comboBoxAltitude.Size = new System.Drawing.Size(51, 19);
            comboBoxAltitude.TabIndex = 61;
            // 
            // comboBoxDMS
            // 
            comboBoxDMS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            comboBoxDMS.BackColor = System.Drawing.Color.White;
            comboBoxDMS.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            comboBoxDMS.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            comboBoxDMS.Items.Add("DMS");
            comboBoxDMS.Items.Add("DMM");
            comboBoxDMS.Items.Add("DDD");
            comboBoxDMS.Location = new System.Drawing.Point(193, 33);
            comboBoxDMS.Name = "comboBoxDMS";
            comboBoxDMS.Size = new System.Drawing.Size(51, 19);
            comboBoxDMS.TabIndex = 60;
            // 
            // textBoxHeight
            // 
            textBoxHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            textBoxHeight.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            textBoxHeight.Location = new System.Drawing.Point(73, 69);
            textBoxHeight.Multiline = true;
            textBoxHeight.Name = "textBoxHeight";
            textBoxHeight.Size = new System.Drawing.Size(115, 18);
            textBoxHeight.TabIndex = 58;
            textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLatitude
            // 
            textBoxLatitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            textBoxLatitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            textBoxLatitude.Location = new System.Drawing.Point(73, 33);
            textBoxLatitude.Multiline = true;
            textBoxLatitude.Name = "textBoxLatitude";
            textBoxLatitude.Size = new System.Drawing.Size(115, 17);
            textBoxLatitude.TabIndex = 56;
            textBoxLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLongitude
            // 
            textBoxLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            textBoxLongitude.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            textBoxLongitude.Location = new System.Drawing.Point(73, 51);
            textBoxLongitude.Multiline = true;
            textBoxLongitude.Name = "textBoxLongitude";
            textBoxLongitude.Size = new System.Drawing.Size(115, 17);
            textBoxLongitude.TabIndex = 57;
            textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelBaseStatus
            // 
            labelBaseStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelBaseStatus.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            labelBaseStatus.Location = new System.Drawing.Point(11, 243);
            labelBaseStatus.Name = "labelBaseStatus";
            labelBaseStatus.Size = new System.Drawing.Size(229, 20);
            // 
            // buttonSetNewReference
            // 
            buttonSetNewReference.Anchor = System.Windows.Forms.AnchorStyles.Top;
            buttonSetNewReference.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            buttonSetNewReference.Location = new System.Drawing.Point(73, 90);
            buttonSetNewReference.Name = "buttonSetNewReference";
            buttonSetNewReference.Size = new System.Drawing.Size(76, 19);
            buttonSetNewReference.TabIndex = 59;
            buttonSetNewReference.Text = "Initialize";
            // 
            // comboBoxDMS2
            // 
            comboBoxDMS2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            comboBoxDMS2.BackColor = System.Drawing.Color.White;
            comboBoxDMS2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            comboBoxDMS2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            comboBoxDMS2.Items.Add("DMS");
            comboBoxDMS2.Items.Add("DMM");
            comboBoxDMS2.Items.Add("DDD");
            comboBoxDMS2.Location = new System.Drawing.Point(193, 51);
            comboBoxDMS2.Name = "comboBoxDMS2";
            comboBoxDMS2.Size = new System.Drawing.Size(51, 19);
            comboBoxDMS2.TabIndex = 70;
            // 
            // buttonReAverage
            // 
            buttonReAverage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            buttonReAverage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            buttonReAverage.Location = new System.Drawing.Point(155, 90);
            buttonReAverage.Name = "buttonReAverage";
            buttonReAverage.Size = new System.Drawing.Size(88, 19);
            buttonReAverage.TabIndex = 63;
            buttonReAverage.Text = "Re-Average";
            // 
            // numericUpDownBaseCoords
            // 
            numericUpDownBaseCoords.Anchor = System.Windows.Forms.AnchorStyles.Top;
            numericUpDownBaseCoords.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            numericUpDownBaseCoords.Location = new System.Drawing.Point(14, 90);
            numericUpDownBaseCoords.Maximum = new decimal(new int[] { 33, 0, 0, 0 });
            numericUpDownBaseCoords.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownBaseCoords.Name = "numericUpDownBaseCoords";
            numericUpDownBaseCoords.Size = new System.Drawing.Size(50, 19);
            numericUpDownBaseCoords.TabIndex = 62;
            numericUpDownBaseCoords.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownBaseCoords.Visible = false;
            // 
            // labelBaseConvergedCoords
            // 
            labelBaseConvergedCoords.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelBaseConvergedCoords.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            labelBaseConvergedCoords.Location = new System.Drawing.Point(12, 206);
            labelBaseConvergedCoords.Name = "labelBaseConvergedCoords";
            labelBaseConvergedCoords.Size = new System.Drawing.Size(229, 32);
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            label1.Location = new System.Drawing.Point(13, 338);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(229, 14);
            label1.Text = "Base Mem 1=Ref, 2=Man, 3=Auto";
            // 
            // checkBoxBaseMode
            // 
            checkBoxBaseMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxBaseMode.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxBaseMode.Location = new System.Drawing.Point(7, 150);
            checkBoxBaseMode.Name = "checkBoxBaseMode";
            checkBoxBaseMode.Size = new System.Drawing.Size(75, 20);
            checkBoxBaseMode.TabIndex = 79;
            checkBoxBaseMode.Text = "Base Mode";
            // 
            // checkBoxSBASNoRTKMode
            // 
            checkBoxSBASNoRTKMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxSBASNoRTKMode.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxSBASNoRTKMode.Location = new System.Drawing.Point(7, 115);
            checkBoxSBASNoRTKMode.Name = "checkBoxSBASNoRTKMode";
            checkBoxSBASNoRTKMode.Size = new System.Drawing.Size(100, 20);
            checkBoxSBASNoRTKMode.TabIndex = 80;
            checkBoxSBASNoRTKMode.Text = "SBAS No RTK";
            // 
            // checkBoxFixedLocationMode
            // 
            checkBoxFixedLocationMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxFixedLocationMode.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxFixedLocationMode.Location = new System.Drawing.Point(7, 132);
            checkBoxFixedLocationMode.Name = "checkBoxFixedLocationMode";
            checkBoxFixedLocationMode.Size = new System.Drawing.Size(100, 20);
            checkBoxFixedLocationMode.TabIndex = 81;
            checkBoxFixedLocationMode.Text = "Fixed Location";
            // 
            // checkBoxRTCM3_1006
            // 
            checkBoxRTCM3_1006.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1006.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1006.Location = new System.Drawing.Point(99, 154);
            checkBoxRTCM3_1006.Name = "checkBoxRTCM3_1006";
            checkBoxRTCM3_1006.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1006.TabIndex = 82;
            checkBoxRTCM3_1006.Text = "1006";
            // 
            // checkBoxRTCM3_1007
            // 
            checkBoxRTCM3_1007.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1007.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1007.Location = new System.Drawing.Point(145, 120);
            checkBoxRTCM3_1007.Name = "checkBoxRTCM3_1007";
            checkBoxRTCM3_1007.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1007.TabIndex = 83;
            checkBoxRTCM3_1007.Text = "1007";
            // 
            // checkBoxRTCM3_1005
            // 
            checkBoxRTCM3_1005.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1005.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1005.Location = new System.Drawing.Point(99, 137);
            checkBoxRTCM3_1005.Name = "checkBoxRTCM3_1005";
            checkBoxRTCM3_1005.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1005.TabIndex = 84;
            checkBoxRTCM3_1005.Text = "1005";
            // 
            // checkBoxRTCM3_1008
            // 
            checkBoxRTCM3_1008.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1008.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1008.Location = new System.Drawing.Point(145, 137);
            checkBoxRTCM3_1008.Name = "checkBoxRTCM3_1008";
            checkBoxRTCM3_1008.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1008.TabIndex = 85;
            checkBoxRTCM3_1008.Text = "1008";
            // 
            // checkBoxRTCM3_1012
            // 
            checkBoxRTCM3_1012.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1012.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1012.Location = new System.Drawing.Point(145, 154);
            checkBoxRTCM3_1012.Name = "checkBoxRTCM3_1012";
            checkBoxRTCM3_1012.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1012.TabIndex = 86;
            checkBoxRTCM3_1012.Text = "1012";
            // 
            // checkBoxRTCM3_1033
            // 
            checkBoxRTCM3_1033.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1033.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1033.Location = new System.Drawing.Point(193, 121);
            checkBoxRTCM3_1033.Name = "checkBoxRTCM3_1033";
            checkBoxRTCM3_1033.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1033.TabIndex = 87;
            checkBoxRTCM3_1033.Text = "1033";
            // 
            // checkBoxRTCM3_1004
            // 
            checkBoxRTCM3_1004.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1004.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1004.Location = new System.Drawing.Point(99, 120);
            checkBoxRTCM3_1004.Name = "checkBoxRTCM3_1004";
            checkBoxRTCM3_1004.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1004.TabIndex = 88;
            checkBoxRTCM3_1004.Text = "1004";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label2.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            label2.Location = new System.Drawing.Point(168, 108);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(63, 10);
            label2.Text = "RTCM3 TX";
            // 
            // checkBoxRTCM3_1104
            // 
            checkBoxRTCM3_1104.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1104.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1104.Location = new System.Drawing.Point(193, 137);
            checkBoxRTCM3_1104.Name = "checkBoxRTCM3_1104";
            checkBoxRTCM3_1104.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1104.TabIndex = 98;
            checkBoxRTCM3_1104.Text = "1104";
            // 
            // checkBoxRTCM3_MSM2
            // 
            checkBoxRTCM3_MSM2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_MSM2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_MSM2.Location = new System.Drawing.Point(193, 154);
            checkBoxRTCM3_MSM2.Name = "checkBoxRTCM3_MSM2";
            checkBoxRTCM3_MSM2.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_MSM2.TabIndex = 99;
            checkBoxRTCM3_MSM2.Text = "MSM2";
            // 
            // checkBoxRTCM3_MSM3
            // 
            checkBoxRTCM3_MSM3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_MSM3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_MSM3.Location = new System.Drawing.Point(193, 171);
            checkBoxRTCM3_MSM3.Name = "checkBoxRTCM3_MSM3";
            checkBoxRTCM3_MSM3.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_MSM3.TabIndex = 100;
            checkBoxRTCM3_MSM3.Text = "MSM3";
            // 
            // checkBoxRTCM3_MSM4
            // 
            checkBoxRTCM3_MSM4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_MSM4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_MSM4.Location = new System.Drawing.Point(193, 188);
            checkBoxRTCM3_MSM4.Name = "checkBoxRTCM3_MSM4";
            checkBoxRTCM3_MSM4.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_MSM4.TabIndex = 101;
            checkBoxRTCM3_MSM4.Text = "MSM4";
            // 
            // checkBoxRTCM3_4011
            // 
            checkBoxRTCM3_4011.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_4011.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_4011.Location = new System.Drawing.Point(99, 171);
            checkBoxRTCM3_4011.Name = "checkBoxRTCM3_4011";
            checkBoxRTCM3_4011.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_4011.TabIndex = 111;
            checkBoxRTCM3_4011.Text = "4011";
            // 
            // checkBoxRTCM3_1019
            // 
            checkBoxRTCM3_1019.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1019.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1019.Location = new System.Drawing.Point(145, 171);
            checkBoxRTCM3_1019.Name = "checkBoxRTCM3_1019";
            checkBoxRTCM3_1019.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1019.TabIndex = 112;
            checkBoxRTCM3_1019.Text = "1019";
            // 
            // checkBoxRTCM3_1020
            // 
            checkBoxRTCM3_1020.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxRTCM3_1020.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxRTCM3_1020.Location = new System.Drawing.Point(145, 188);
            checkBoxRTCM3_1020.Name = "checkBoxRTCM3_1020";
            checkBoxRTCM3_1020.Size = new System.Drawing.Size(56, 15);
            checkBoxRTCM3_1020.TabIndex = 113;
            checkBoxRTCM3_1020.Text = "1020";
            // 
            // labelDiffTransTypes
            // 
            labelDiffTransTypes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelDiffTransTypes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            labelDiffTransTypes.Location = new System.Drawing.Point(14, 273);
            labelDiffTransTypes.Name = "labelDiffTransTypes";
            labelDiffTransTypes.Size = new System.Drawing.Size(138, 14);
            labelDiffTransTypes.Text = "Differential Transmit Types";
            // 
            // checkBoxGNSSOut_GPS
            // 
            checkBoxGNSSOut_GPS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxGNSSOut_GPS.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxGNSSOut_GPS.Location = new System.Drawing.Point(14, 301);
            checkBoxGNSSOut_GPS.Name = "checkBoxGNSSOut_GPS";
            checkBoxGNSSOut_GPS.Size = new System.Drawing.Size(54, 15);
            checkBoxGNSSOut_GPS.TabIndex = 116;
            checkBoxGNSSOut_GPS.Text = "GPS";
            // 
            // checkBoxGNSSOut_GLONASS
            // 
            checkBoxGNSSOut_GLONASS.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxGNSSOut_GLONASS.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxGNSSOut_GLONASS.Location = new System.Drawing.Point(57, 301);
            checkBoxGNSSOut_GLONASS.Name = "checkBoxGNSSOut_GLONASS";
            checkBoxGNSSOut_GLONASS.Size = new System.Drawing.Size(68, 15);
            checkBoxGNSSOut_GLONASS.TabIndex = 117;
            checkBoxGNSSOut_GLONASS.Text = "GLONASS";
            // 
            // checkBoxGNSSOut_GALILEO
            // 
            checkBoxGNSSOut_GALILEO.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxGNSSOut_GALILEO.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxGNSSOut_GALILEO.Location = new System.Drawing.Point(122, 301);
            checkBoxGNSSOut_GALILEO.Name = "checkBoxGNSSOut_GALILEO";
            checkBoxGNSSOut_GALILEO.Size = new System.Drawing.Size(68, 15);
            checkBoxGNSSOut_GALILEO.TabIndex = 118;
            checkBoxGNSSOut_GALILEO.Text = "GALILEO";
            // 
            // checkBoxGNSSOut_BeiDou
            // 
            checkBoxGNSSOut_BeiDou.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxGNSSOut_BeiDou.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxGNSSOut_BeiDou.Location = new System.Drawing.Point(14, 317);
            checkBoxGNSSOut_BeiDou.Name = "checkBoxGNSSOut_BeiDou";
            checkBoxGNSSOut_BeiDou.Size = new System.Drawing.Size(62, 15);
            checkBoxGNSSOut_BeiDou.TabIndex = 119;
            checkBoxGNSSOut_BeiDou.Text = "BEIDOU";
            // 
            // checkBoxGNSSOut_CMRp
            // 
            checkBoxGNSSOut_CMRp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            checkBoxGNSSOut_CMRp.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            checkBoxGNSSOut_CMRp.Location = new System.Drawing.Point(78, 317);
            checkBoxGNSSOut_CMRp.Name = "checkBoxGNSSOut_CMRp";
            checkBoxGNSSOut_CMRp.Size = new System.Drawing.Size(134, 15);
            checkBoxGNSSOut_CMRp.TabIndex = 120;
            checkBoxGNSSOut_CMRp.Text = "Tx CMR+ instead of CMR";
            // 
            // BaseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            Controls.Add(checkBoxGNSSOut_CMRp);
            Controls.Add(checkBoxGNSSOut_BeiDou);
            Controls.Add(checkBoxGNSSOut_GALILEO);
            Controls.Add(checkBoxGNSSOut_GLONASS);
            Controls.Add(checkBoxGNSSOut_GPS);
            Controls.Add(labelDiffTransTypes);
            Controls.Add(checkBoxRTCM3_MSM4);
            Controls.Add(checkBoxRTCM3_1020);
            Controls.Add(checkBoxRTCM3_MSM3);
            Controls.Add(checkBoxRTCM3_1019);
            Controls.Add(checkBoxRTCM3_4011);
            Controls.Add(checkBoxRTCM3_MSM2);
            Controls.Add(checkBoxRTCM3_1104);
            Controls.Add(checkBoxRTCM3_1033);
            Controls.Add(checkBoxRTCM3_1007);
            Controls.Add(checkBoxRTCM3_1004);
            Controls.Add(checkBoxRTCM3_1012);
            Controls.Add(checkBoxRTCM3_1008);
            Controls.Add(checkBoxRTCM3_1005);
            Controls.Add(checkBoxRTCM3_1006);
            Controls.Add(checkBoxFixedLocationMode);
            Controls.Add(checkBoxSBASNoRTKMode);
            Controls.Add(checkBoxBaseMode);
            Controls.Add(buttonReAverage);
            Controls.Add(label2);
            Controls.Add(comboBoxDMS2);
            Controls.Add(label1);
            Controls.Add(labelBaseConvergedCoords);
            Controls.Add(numericUpDownBaseCoords);
            Controls.Add(textBoxLatitude);
            Controls.Add(textBoxLongitude);
            Controls.Add(textBoxHeight);
            Controls.Add(comboBoxAltitude);
            Controls.Add(comboBoxDMS);
            Controls.Add(labelHeight);
            Controls.Add(labelLongitude);
            Controls.Add(labelLatitude);
            Controls.Add(buttonSetNewReference);
            Controls.Add(labelBaseStatus);
            Controls.Add(panel1);
            Controls.Add(labelMemoryLocation);
            Name = "BaseControl";
            Size = new System.Drawing.Size(214, 324);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.Label labelLongitude;
        private System.Windows.Forms.Label labelLatitude;
        protected System.Windows.Forms.Button buttonReAverage;
        protected System.Windows.Forms.Label labelBaseConvergedCoords;
        protected System.Windows.Forms.NumericUpDown numericUpDownBaseCoords;
        protected System.Windows.Forms.TextBox textBoxLatitude;
        protected System.Windows.Forms.TextBox textBoxLongitude;
        protected System.Windows.Forms.TextBox textBoxHeight;
        protected System.Windows.Forms.ComboBox comboBoxAltitude;
        protected System.Windows.Forms.ComboBox comboBoxDMS;
        protected System.Windows.Forms.Button buttonSetNewReference;
        protected System.Windows.Forms.Label labelBaseStatus;
        protected System.Windows.Forms.ComboBox comboBoxDMS2;
        protected System.Windows.Forms.Label labelMemoryLocation;
        protected System.Windows.Forms.CheckBox checkBoxBaseMode;
        protected System.Windows.Forms.CheckBox checkBoxSBASNoRTKMode;
        protected System.Windows.Forms.CheckBox checkBoxFixedLocationMode;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1006;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1007;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1005;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1008;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1012;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1033;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1004;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1104;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_MSM2;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_MSM3;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_MSM4;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_4011;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1019;
        protected System.Windows.Forms.CheckBox checkBoxRTCM3_1020;
        private System.Windows.Forms.Label labelDiffTransTypes;
        protected System.Windows.Forms.CheckBox checkBoxGNSSOut_GPS;
        protected System.Windows.Forms.CheckBox checkBoxGNSSOut_GLONASS;
        protected System.Windows.Forms.CheckBox checkBoxGNSSOut_GALILEO;
        protected System.Windows.Forms.CheckBox checkBoxGNSSOut_BeiDou;
        protected System.Windows.Forms.CheckBox checkBoxGNSSOut_CMRp;
    }
}
