namespace PM3
{
    public partial class LBand_Atlas : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBoxStatusInformation;
        protected CustomControls.VerticalProgressBar verticalProgressBar1;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label labelBERValue;
        protected System.Windows.Forms.Label labelBER;
        protected System.Windows.Forms.TextBox textBoxAzimuth;
        protected System.Windows.Forms.TextBox textBoxElevation;
        protected System.Windows.Forms.TextBox textBoxLongitude;
        protected System.Windows.Forms.Label labelSatAzimuth;
        protected System.Windows.Forms.Label labelSatElevation;
        protected System.Windows.Forms.Label labelSatLongitude;
        protected System.Windows.Forms.TextBox textBoxDataRate;
        protected System.Windows.Forms.TextBox textBoxFreqUsed;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxTune;
        protected System.Windows.Forms.TextBox textBoxSubscription;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button buttonAutomaticTune;
        protected System.Windows.Forms.Button buttonManualTune;
        protected System.Windows.Forms.ComboBox comboBoxManualDatarate;
        protected System.Windows.Forms.ComboBox comboBoxManualFreq;
        private System.Windows.Forms.Label labelManualTuneDataRate;
        private System.Windows.Forms.Label labelManualTuneFrequency;
        private System.Windows.Forms.Label labelManualTune;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer timerRefresh;
        protected System.Windows.Forms.TextBox textBoxAGC;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.TextBox textBoxSubExpDate;
        protected System.Windows.Forms.Label lb_SubExpdate;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxStatusInformation = new System.Windows.Forms.GroupBox();
            this.textBoxAGC = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxSubscription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelBER = new System.Windows.Forms.Label();
            this.textBoxAzimuth = new System.Windows.Forms.TextBox();
            this.textBoxElevation = new System.Windows.Forms.TextBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.labelSatAzimuth = new System.Windows.Forms.Label();
            this.labelSatElevation = new System.Windows.Forms.Label();
            this.labelSatLongitude = new System.Windows.Forms.Label();
            this.textBoxDataRate = new System.Windows.Forms.TextBox();
            this.textBoxFreqUsed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelBERValue = new System.Windows.Forms.Label();
            this.groupBoxTune = new System.Windows.Forms.GroupBox();
            this.buttonAutomaticTune = new System.Windows.Forms.Button();
            this.buttonManualTune = new System.Windows.Forms.Button();
            this.comboBoxManualDatarate = new System.Windows.Forms.ComboBox();
            this.comboBoxManualFreq = new System.Windows.Forms.ComboBox();
            this.labelManualTuneDataRate = new System.Windows.Forms.Label();
            this.labelManualTuneFrequency = new System.Windows.Forms.Label();
            this.labelManualTune = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.lb_SubExpdate = new System.Windows.Forms.Label();
            this.textBoxSubExpDate = new System.Windows.Forms.TextBox();
            this.verticalProgressBar1 = new CustomControls.VerticalProgressBar();
            this.panel1.SuspendLayout();
            this.groupBoxStatusInformation.SuspendLayout();
            this.groupBoxTune.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 25);
            this.panel1.TabIndex = 125;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Atlas";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(776, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(21, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBoxStatusInformation
            // 
            this.groupBoxStatusInformation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxStatusInformation.Controls.Add(this.textBoxSubExpDate);
            this.groupBoxStatusInformation.Controls.Add(this.lb_SubExpdate);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxAGC);
            this.groupBoxStatusInformation.Controls.Add(this.label6);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxSubscription);
            this.groupBoxStatusInformation.Controls.Add(this.label1);
            this.groupBoxStatusInformation.Controls.Add(this.verticalProgressBar1);
            this.groupBoxStatusInformation.Controls.Add(this.label5);
            this.groupBoxStatusInformation.Controls.Add(this.label4);
            this.groupBoxStatusInformation.Controls.Add(this.labelBER);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxAzimuth);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxElevation);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxLongitude);
            this.groupBoxStatusInformation.Controls.Add(this.labelSatAzimuth);
            this.groupBoxStatusInformation.Controls.Add(this.labelSatElevation);
            this.groupBoxStatusInformation.Controls.Add(this.labelSatLongitude);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxDataRate);
            this.groupBoxStatusInformation.Controls.Add(this.textBoxFreqUsed);
            this.groupBoxStatusInformation.Controls.Add(this.label2);
            this.groupBoxStatusInformation.Controls.Add(this.label3);
            this.groupBoxStatusInformation.Controls.Add(this.labelBERValue);
            this.groupBoxStatusInformation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxStatusInformation.Location = new System.Drawing.Point(205, 37);
            this.groupBoxStatusInformation.Name = "groupBoxStatusInformation";
            this.groupBoxStatusInformation.Size = new System.Drawing.Size(390, 248);
            this.groupBoxStatusInformation.TabIndex = 144;
            this.groupBoxStatusInformation.TabStop = false;
            this.groupBoxStatusInformation.Text = "Status Information";
            // 
            // textBoxAGC
            // 
            this.textBoxAGC.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAGC.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxAGC.Location = new System.Drawing.Point(145, 198);
            this.textBoxAGC.Multiline = true;
            this.textBoxAGC.Name = "textBoxAGC";
            this.textBoxAGC.Size = new System.Drawing.Size(57, 19);
            this.textBoxAGC.TabIndex = 162;
            this.textBoxAGC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F);
            this.label6.Location = new System.Drawing.Point(101, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 20);
            this.label6.TabIndex = 163;
            this.label6.Text = "AGC:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSubscription
            // 
            this.textBoxSubscription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSubscription.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSubscription.Location = new System.Drawing.Point(172, 30);
            this.textBoxSubscription.Multiline = true;
            this.textBoxSubscription.Name = "textBoxSubscription";
            this.textBoxSubscription.Size = new System.Drawing.Size(164, 19);
            this.textBoxSubscription.TabIndex = 160;
            this.textBoxSubscription.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.Location = new System.Drawing.Point(64, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 20);
            this.label1.TabIndex = 161;
            this.label1.Text = "Subscription:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F);
            this.label5.Location = new System.Drawing.Point(231, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 150;
            this.label5.Text = "0";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F);
            this.label4.Location = new System.Drawing.Point(223, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 20);
            this.label4.TabIndex = 151;
            this.label4.Text = "500";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBER
            // 
            this.labelBER.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBER.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBER.Location = new System.Drawing.Point(224, 165);
            this.labelBER.Name = "labelBER";
            this.labelBER.Size = new System.Drawing.Size(38, 18);
            this.labelBER.TabIndex = 153;
            this.labelBER.Text = "BER";
            // 
            // textBoxAzimuth
            // 
            this.textBoxAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxAzimuth.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxAzimuth.Location = new System.Drawing.Point(145, 178);
            this.textBoxAzimuth.Multiline = true;
            this.textBoxAzimuth.Name = "textBoxAzimuth";
            this.textBoxAzimuth.Size = new System.Drawing.Size(57, 19);
            this.textBoxAzimuth.TabIndex = 148;
            this.textBoxAzimuth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxElevation
            // 
            this.textBoxElevation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxElevation.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxElevation.Location = new System.Drawing.Point(145, 158);
            this.textBoxElevation.Multiline = true;
            this.textBoxElevation.Name = "textBoxElevation";
            this.textBoxElevation.Size = new System.Drawing.Size(57, 19);
            this.textBoxElevation.TabIndex = 147;
            this.textBoxElevation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLongitude
            // 
            this.textBoxLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLongitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxLongitude.Location = new System.Drawing.Point(145, 138);
            this.textBoxLongitude.Multiline = true;
            this.textBoxLongitude.Name = "textBoxLongitude";
            this.textBoxLongitude.Size = new System.Drawing.Size(57, 19);
            this.textBoxLongitude.TabIndex = 146;
            this.textBoxLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelSatAzimuth
            // 
            this.labelSatAzimuth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatAzimuth.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatAzimuth.Location = new System.Drawing.Point(82, 179);
            this.labelSatAzimuth.Name = "labelSatAzimuth";
            this.labelSatAzimuth.Size = new System.Drawing.Size(62, 20);
            this.labelSatAzimuth.TabIndex = 154;
            this.labelSatAzimuth.Text = "Azimuth:";
            this.labelSatAzimuth.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSatElevation
            // 
            this.labelSatElevation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatElevation.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatElevation.Location = new System.Drawing.Point(69, 159);
            this.labelSatElevation.Name = "labelSatElevation";
            this.labelSatElevation.Size = new System.Drawing.Size(75, 20);
            this.labelSatElevation.TabIndex = 155;
            this.labelSatElevation.Text = "Elevation:";
            this.labelSatElevation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSatLongitude
            // 
            this.labelSatLongitude.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSatLongitude.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelSatLongitude.Location = new System.Drawing.Point(66, 139);
            this.labelSatLongitude.Name = "labelSatLongitude";
            this.labelSatLongitude.Size = new System.Drawing.Size(78, 20);
            this.labelSatLongitude.TabIndex = 156;
            this.labelSatLongitude.Text = "Longitude:";
            this.labelSatLongitude.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxDataRate
            // 
            this.textBoxDataRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxDataRate.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxDataRate.Location = new System.Drawing.Point(172, 93);
            this.textBoxDataRate.Multiline = true;
            this.textBoxDataRate.Name = "textBoxDataRate";
            this.textBoxDataRate.Size = new System.Drawing.Size(164, 19);
            this.textBoxDataRate.TabIndex = 144;
            this.textBoxDataRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFreqUsed
            // 
            this.textBoxFreqUsed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxFreqUsed.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxFreqUsed.Location = new System.Drawing.Point(172, 72);
            this.textBoxFreqUsed.Multiline = true;
            this.textBoxFreqUsed.Name = "textBoxFreqUsed";
            this.textBoxFreqUsed.Size = new System.Drawing.Size(164, 19);
            this.textBoxFreqUsed.TabIndex = 143;
            this.textBoxFreqUsed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(49, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 20);
            this.label2.TabIndex = 157;
            this.label2.Text = "Data Rate (bps):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.Location = new System.Drawing.Point(46, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 158;
            this.label3.Text = "Frequency (MHz):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelBERValue
            // 
            this.labelBERValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBERValue.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBERValue.Location = new System.Drawing.Point(258, 221);
            this.labelBERValue.Name = "labelBERValue";
            this.labelBERValue.Size = new System.Drawing.Size(32, 18);
            this.labelBERValue.TabIndex = 152;
            this.labelBERValue.Text = "500";
            this.labelBERValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxTune
            // 
            this.groupBoxTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBoxTune.Controls.Add(this.buttonAutomaticTune);
            this.groupBoxTune.Controls.Add(this.buttonManualTune);
            this.groupBoxTune.Controls.Add(this.comboBoxManualDatarate);
            this.groupBoxTune.Controls.Add(this.comboBoxManualFreq);
            this.groupBoxTune.Controls.Add(this.labelManualTuneDataRate);
            this.groupBoxTune.Controls.Add(this.labelManualTuneFrequency);
            this.groupBoxTune.Controls.Add(this.labelManualTune);
            this.groupBoxTune.Controls.Add(this.label7);
            this.groupBoxTune.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTune.Location = new System.Drawing.Point(205, 291);
            this.groupBoxTune.Name = "groupBoxTune";
            this.groupBoxTune.Size = new System.Drawing.Size(390, 133);
            this.groupBoxTune.TabIndex = 164;
            this.groupBoxTune.TabStop = false;
            this.groupBoxTune.Text = "Tune";
            // 
            // buttonAutomaticTune
            // 
            this.buttonAutomaticTune.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAutomaticTune.Location = new System.Drawing.Point(140, 101);
            this.buttonAutomaticTune.Name = "buttonAutomaticTune";
            this.buttonAutomaticTune.Size = new System.Drawing.Size(128, 24);
            this.buttonAutomaticTune.TabIndex = 83;
            this.buttonAutomaticTune.Text = "automatic tune";
            this.buttonAutomaticTune.Click += new System.EventHandler(this.buttonAutomaticTune_Click);
            // 
            // buttonManualTune
            // 
            this.buttonManualTune.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonManualTune.Location = new System.Drawing.Point(140, 17);
            this.buttonManualTune.Name = "buttonManualTune";
            this.buttonManualTune.Size = new System.Drawing.Size(128, 24);
            this.buttonManualTune.TabIndex = 82;
            this.buttonManualTune.Text = "manual tune";
            this.buttonManualTune.Click += new System.EventHandler(this.buttonManualTune_Click);
            // 
            // comboBoxManualDatarate
            // 
            this.comboBoxManualDatarate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxManualDatarate.Items.AddRange(new object[] {
            "600",
            "1200"});
            this.comboBoxManualDatarate.Location = new System.Drawing.Point(141, 66);
            this.comboBoxManualDatarate.Name = "comboBoxManualDatarate";
            this.comboBoxManualDatarate.Size = new System.Drawing.Size(212, 22);
            this.comboBoxManualDatarate.TabIndex = 81;
            // 
            // comboBoxManualFreq
            // 
            this.comboBoxManualFreq.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxManualFreq.Items.AddRange(new object[] {
            "1545.915 (AMER)",
            "1545.5300 (AMER)",
            "1545.905 (EMEA)",
            "1540.9525 (EMEA)",
            "1539.8525 (APAC)",
            "1545.855 (APAC)"});
            this.comboBoxManualFreq.Location = new System.Drawing.Point(141, 42);
            this.comboBoxManualFreq.Name = "comboBoxManualFreq";
            this.comboBoxManualFreq.Size = new System.Drawing.Size(212, 22);
            this.comboBoxManualFreq.TabIndex = 80;
            // 
            // labelManualTuneDataRate
            // 
            this.labelManualTuneDataRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelManualTuneDataRate.Location = new System.Drawing.Point(11, 68);
            this.labelManualTuneDataRate.Name = "labelManualTuneDataRate";
            this.labelManualTuneDataRate.Size = new System.Drawing.Size(124, 20);
            this.labelManualTuneDataRate.TabIndex = 84;
            this.labelManualTuneDataRate.Text = "Data Rate (bps):";
            // 
            // labelManualTuneFrequency
            // 
            this.labelManualTuneFrequency.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelManualTuneFrequency.Location = new System.Drawing.Point(11, 44);
            this.labelManualTuneFrequency.Name = "labelManualTuneFrequency";
            this.labelManualTuneFrequency.Size = new System.Drawing.Size(124, 20);
            this.labelManualTuneFrequency.TabIndex = 85;
            this.labelManualTuneFrequency.Text = "Frequency (kHz):";
            // 
            // labelManualTune
            // 
            this.labelManualTune.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelManualTune.Location = new System.Drawing.Point(6, 22);
            this.labelManualTune.Name = "labelManualTune";
            this.labelManualTune.Size = new System.Drawing.Size(142, 20);
            this.labelManualTune.TabIndex = 86;
            this.labelManualTune.Text = "Manual Tune:";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(6, 106);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 20);
            this.label7.TabIndex = 87;
            this.label7.Text = "Automatic Tune:";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 2000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // lb_SubExpdate
            // 
            this.lb_SubExpdate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lb_SubExpdate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lb_SubExpdate.Location = new System.Drawing.Point(49, 53);
            this.lb_SubExpdate.Name = "lb_SubExpdate";
            this.lb_SubExpdate.Size = new System.Drawing.Size(117, 20);
            this.lb_SubExpdate.TabIndex = 164;
            this.lb_SubExpdate.Text = "Expiration Date:";
            this.lb_SubExpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxSubExpDate
            // 
            this.textBoxSubExpDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSubExpDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSubExpDate.Location = new System.Drawing.Point(172, 51);
            this.textBoxSubExpDate.Multiline = true;
            this.textBoxSubExpDate.Name = "textBoxSubExpDate";
            this.textBoxSubExpDate.Size = new System.Drawing.Size(164, 19);
            this.textBoxSubExpDate.TabIndex = 165;
            this.textBoxSubExpDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Red;
            this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar1.Bars = 1;
            this.verticalProgressBar1.Location = new System.Drawing.Point(258, 125);
            this.verticalProgressBar1.Maximum1 = 500;
            this.verticalProgressBar1.Maximum2 = 500;
            this.verticalProgressBar1.Maximum3 = 500;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = "verticalProgressBar1";
            this.verticalProgressBar1.Size = new System.Drawing.Size(32, 93);
            this.verticalProgressBar1.TabIndex = 149;
            this.verticalProgressBar1.Value1 = 50;
            this.verticalProgressBar1.Value2 = 25;
            this.verticalProgressBar1.Value3 = 12;
            // 
            // LBand_Atlas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBoxTune);
            this.Controls.Add(this.groupBoxStatusInformation);
            this.Controls.Add(this.panel1);
            this.Name = "LBand_Atlas";
            this.Size = new System.Drawing.Size(800, 550);
            this.panel1.ResumeLayout(false);
            this.groupBoxStatusInformation.ResumeLayout(false);
            this.groupBoxStatusInformation.PerformLayout();
            this.groupBoxTune.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion;
    }
}
