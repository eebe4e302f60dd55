/*
 * Shows satellite correction status from a shared GPS database and sends tuning commands to a
 * receiver over a serial link. The constructor fills the subscription text, writes one bare $JFREQ
 * and starts a one-second timer. Each tick writes $JGEO and copies the database's latest values
 * into the text boxes and the bar. Manual and auto tune write the same $JDIFFX/$JDIFF sequence,
 * differ only in the $JFREQ arguments, and both end with a bare $JFREQ.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CustomControls;
using CommonCode;

namespace PM3
{
	public class LBand_Atlas : UserControl
	{
        /// <summary>
        /// Shared singleton; this control only reads it, except for setting bSupressNextJGEO on
        /// each tick.
        /// </summary>
        private GPSDatabase db = GPSDatabase.Instance;

        /// <summary>
        /// Every command goes through this connection's Stream, which the constructor already
        /// writes to, so it must be usable before construction.
        /// </summary>
        private SerialConnection _myConnection;
        private System.ComponentModel.IContainer components;

        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        private Label labelSubscription;
        private TextBox textBoxSubscription;
        private Label labelLongitude;
        private Label labelElevation;
        private Label labelAzimuth;
        private Label labelAGC;
        private Label label500;
        private Label labelBER;
        private Label label0;
        private Label labelBERValue;
        private Label labelManualTune;
        private Label labelManualTuneFrequency;
        private Label labelManualTuneDataRate;
        private Label labelAutoTune;
        private Button buttonManualTune;
        private Button buttonAutoTune;
        private ComboBox comboBoxManualFreq;
        private ComboBox comboBoxManualDatarate;
        private TextBox textBoxLongitude;
        private TextBox textBoxElevation;
        private TextBox textBoxAzimuth;
        private TextBox textBoxAGC;
        private System.Windows.Forms.Timer timerRefresh;
        protected VerticalProgressBarHeaderText verticalProgressBar1;
        private Label label2;
        private Label label3;
        private TextBox textBoxDataRate;
        private TextBox textBoxFreqUsed;

		public event EventHandler buttonCloseClick;



        public LBand_Atlas(SerialConnection inConnection)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            this._myConnection = inConnection;
            this.textBoxSubscription.Text = "";

            // The LBAND tag comes first, then at most one accuracy tier, checked from 10cm down;
            // with LBAND and 30cm authorized the box reads "LBAND 30cm ".
            if (this.db.AuthorizedAtlasOverLBAND)
                this.textBoxSubscription.Text += "LBAND ";

            if (this.db.AuthorizedAtlas_10cm)
                this.textBoxSubscription.Text += "10cm ";
            else if (this.db.AuthorizedAtlas_30cm)
                this.textBoxSubscription.Text += "30cm ";
            else if (this.db.AuthorizedAtlas_100cm)
                this.textBoxSubscription.Text += "100cm ";

            // Matches the 500 and 0 scale labels beside the bar; each tick replaces Value1 with
            // LBAND_BER.
            this.verticalProgressBar1.Maximum1 = 500;
            this.verticalProgressBar1.Value1 = 500;

            this._myConnection.Stream.WriteLine("$JFREQ\r\n");
            this.timerRefresh.Enabled = true;
		}

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (this.buttonCloseClick != null)
                this.buttonCloseClick(sender, e);

            // After the host is notified, no more $JGEO requests are written.
            this.timerRefresh.Enabled = false;

        }
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Set before the request is written, so the flag is in place before any reply can
            // arrive.
            this.db.bSupressNextJGEO = true;
            this._myConnection.Stream.WriteLine("$JGEO\r\n");

            // The frequency and rate rows show only while LBAND is in the receiver's data
            // configuration, rechecked every tick.
            this.label3.Visible = this.db.DataRxConfig.IncludeLBAND;
            this.textBoxFreqUsed.Visible = this.db.DataRxConfig.IncludeLBAND;
            this.label2.Visible = this.db.DataRxConfig.IncludeLBAND;
            this.textBoxDataRate.Visible = this.db.DataRxConfig.IncludeLBAND;

            this.textBoxLongitude.Text = db.Omnistar_Longitude.ToString();
            this.textBoxElevation.Text = db.Omnistar_Elevation.ToString();
            this.textBoxAzimuth.Text = db.Omnistar_Azimuth.ToString();
            // Four decimals, with ",AUTO" appended in auto mode, e.g. "1545.5300,AUTO".
            this.textBoxFreqUsed.Text = db.RxLBandFreq.ToString("#.0000");
            if (this.db.bLBAND_AutoMode)
                this.textBoxFreqUsed.Text += ",AUTO";
            this.textBoxDataRate.Text = db.RxLBandBaud.ToString();
            this.textBoxAGC.Text = db.iLBAND_AGC.ToString();

            this.labelBERValue.Text = this.db.LBAND_BER.ToString();
            this.verticalProgressBar1.Value1 = this.db.LBAND_BER;
            this.verticalProgressBar1.Refresh();
        }

        private void buttonManualTune_Click(object sender, EventArgs e)
        {
            try
            {
                // If the rate box can't be parsed, the empty catch below keeps this 600.
                int    baud=600;
                double temp_freq=1545.53;

                try
                {
                    baud = int.Parse(comboBoxManualDatarate.Text);
                }
                catch (Exception)
                {
                }

                // Takes the text before the first space, so "1545.5300 (AMER)" gives 1545.53; a
                // failed parse jumps to the outer catch and nothing is sent.
                temp_freq = double.Parse(this.comboBoxManualFreq.Text.Split(" ".ToCharArray())[0]);

                // The rate must be 300–2400 and the frequency strictly between 1500 and 1600, or
                // nothing is written.
                if (baud <= 2400 && baud >= 300 && temp_freq > 1500 && temp_freq < 1600)
                {
                    // Scales by 1000: 1545.53 becomes 1545530, sent as "$JFREQ,1545530.0,600" with
                    // the default rate.
                    temp_freq *= 1000;

					this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,ATLAS\r\n");
					this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIVBS\r\n");
					this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIHP\r\n");
                    this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE\r\n");
                    this._myConnection.Stream.WriteLine("$JDIFF,LBAND\r\n");
                    this._myConnection.Stream.WriteLine("$JFREQ," + temp_freq.ToString("#.0") + "," + baud.ToString() + "\r\n");
                    
                    // A bare $JFREQ follows the setting, as in the constructor.
                    this._myConnection.Stream.WriteLine("$JFREQ\r\n");
                    
                }
            }
            catch (Exception)
            {
            }

            // Both boxes are cleared whether or not a command was sent.
            this.comboBoxManualDatarate.Text = "";
            this.comboBoxManualFreq.Text = "";



        }




        private void buttonAutoTune_Click(object sender, EventArgs e)
        {
			this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,ATLAS\r\n");
			this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIVBS\r\n");
			this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE,OMNIHP\r\n");
			this._myConnection.Stream.WriteLine("$JDIFFX,INCLUDE\r\n");
			this._myConnection.Stream.WriteLine("$JDIFF,LBAND\r\n");
            // Zero takes the place of a frequency and rate after the same include sequence that
            // manual tune sends.
            this._myConnection.Stream.WriteLine("$JFREQ,0\r\n");
            this._myConnection.Stream.WriteLine("$JFREQ\r\n");
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelSubscription = new System.Windows.Forms.Label();
            this.textBoxSubscription = new System.Windows.Forms.TextBox();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelElevation = new System.Windows.Forms.Label();
            this.labelAzimuth = new System.Windows.Forms.Label();
            this.labelAGC = new System.Windows.Forms.Label();
            this.label500 = new System.Windows.Forms.Label();
            this.labelBER = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.labelBERValue = new System.Windows.Forms.Label();
            this.labelManualTune = new System.Windows.Forms.Label();
            this.labelManualTuneFrequency = new System.Windows.Forms.Label();
            this.labelManualTuneDataRate = new System.Windows.Forms.Label();
            this.labelAutoTune = new System.Windows.Forms.Label();
            this.buttonManualTune = new System.Windows.Forms.Button();
            this.buttonAutoTune = new System.Windows.Forms.Button();
            this.comboBoxManualFreq = new System.Windows.Forms.ComboBox();
            this.comboBoxManualDatarate = new System.Windows.Forms.ComboBox();
            this.textBoxLongitude = new System.Windows.Forms.TextBox();
            this.textBoxElevation = new System.Windows.Forms.TextBox();
            this.textBoxAzimuth = new System.Windows.Forms.TextBox();
            this.textBoxAGC = new System.Windows.Forms.TextBox();
            this.timerRefresh = new System.Windows.Forms.Timer();
            this.verticalProgressBar1 = new CustomControls.VerticalProgressBarHeaderText();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDataRate = new System.Windows.Forms.TextBox();
            this.textBoxFreqUsed = new System.Windows.Forms.TextBox();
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
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.Text = "LBAND";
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
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelSubscription
            // 
            this.labelSubscription.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelSubscription.Location = new System.Drawing.Point(4, 25);
            this.labelSubscription.Name = "labelSubscription";
            this.labelSubscription.Size = new System.Drawing.Size(78, 17);
            this.labelSubscription.Text = "Subscription:";
            this.labelSubscription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSubscription
            // 
            this.textBoxSubscription.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSubscription.Location = new System.Drawing.Point(88, 23);
            this.textBoxSubscription.Name = "textBoxSubscription";
            this.textBoxSubscription.Size = new System.Drawing.Size(124, 19);
            this.textBoxSubscription.TabIndex = 9;
            // 
            // labelLongitude
            // 
            this.labelLongitude.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelLongitude.Location = new System.Drawing.Point(4, 79);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Size = new System.Drawing.Size(78, 17);
            this.labelLongitude.Text = "Longitude:";
            this.labelLongitude.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelElevation
            // 
            this.labelElevation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelElevation.Location = new System.Drawing.Point(4, 97);
            this.labelElevation.Name = "labelElevation";
            this.labelElevation.Size = new System.Drawing.Size(78, 17);
            this.labelElevation.Text = "Elevation:";
            this.labelElevation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAzimuth
            // 
            this.labelAzimuth.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelAzimuth.Location = new System.Drawing.Point(4, 115);
            this.labelAzimuth.Name = "labelAzimuth";
            this.labelAzimuth.Size = new System.Drawing.Size(78, 17);
            this.labelAzimuth.Text = "Azimuth:";
            this.labelAzimuth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAGC
            // 
            this.labelAGC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelAGC.Location = new System.Drawing.Point(4, 133);
            this.labelAGC.Name = "labelAGC";
            this.labelAGC.Size = new System.Drawing.Size(78, 17);
            this.labelAGC.Text = "AGC:";
            this.labelAGC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label500
            // 
            this.label500.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label500.Location = new System.Drawing.Point(134, 79);
            this.label500.Name = "label500";
            this.label500.Size = new System.Drawing.Size(43, 17);
            this.label500.Text = "500";
            this.label500.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBER
            // 
            this.labelBER.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelBER.Location = new System.Drawing.Point(134, 103);
            this.labelBER.Name = "labelBER";
            this.labelBER.Size = new System.Drawing.Size(43, 17);
            this.labelBER.Text = "BER";
            this.labelBER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label0
            // 
            this.label0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label0.Location = new System.Drawing.Point(134, 132);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(43, 17);
            this.label0.Text = "0";
            this.label0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBERValue
            // 
            this.labelBERValue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelBERValue.Location = new System.Drawing.Point(165, 147);
            this.labelBERValue.Name = "labelBERValue";
            this.labelBERValue.Size = new System.Drawing.Size(43, 17);
            this.labelBERValue.Text = "500";
            this.labelBERValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelManualTune
            // 
            this.labelManualTune.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelManualTune.Location = new System.Drawing.Point(4, 169);
            this.labelManualTune.Name = "labelManualTune";
            this.labelManualTune.Size = new System.Drawing.Size(90, 17);
            this.labelManualTune.Text = "Manual Tune:";
            this.labelManualTune.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelManualTuneFrequency
            // 
            this.labelManualTuneFrequency.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelManualTuneFrequency.Location = new System.Drawing.Point(16, 186);
            this.labelManualTuneFrequency.Name = "labelManualTuneFrequency";
            this.labelManualTuneFrequency.Size = new System.Drawing.Size(78, 17);
            this.labelManualTuneFrequency.Text = "Freq (kHz):";
            this.labelManualTuneFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelManualTuneDataRate
            // 
            this.labelManualTuneDataRate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelManualTuneDataRate.Location = new System.Drawing.Point(16, 203);
            this.labelManualTuneDataRate.Name = "labelManualTuneDataRate";
            this.labelManualTuneDataRate.Size = new System.Drawing.Size(78, 17);
            this.labelManualTuneDataRate.Text = "Rate (bps):";
            this.labelManualTuneDataRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAutoTune
            // 
            this.labelAutoTune.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelAutoTune.Location = new System.Drawing.Point(4, 231);
            this.labelAutoTune.Name = "labelAutoTune";
            this.labelAutoTune.Size = new System.Drawing.Size(90, 17);
            this.labelAutoTune.Text = "Auto Tune:";
            this.labelAutoTune.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonManualTune
            // 
            this.buttonManualTune.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttonManualTune.Location = new System.Drawing.Point(102, 166);
            this.buttonManualTune.Name = "buttonManualTune";
            this.buttonManualTune.Size = new System.Drawing.Size(72, 20);
            this.buttonManualTune.TabIndex = 34;
            this.buttonManualTune.Text = "manual tune";
            this.buttonManualTune.Click += new System.EventHandler(this.buttonManualTune_Click);
            // 
            // buttonAutoTune
            // 
            this.buttonAutoTune.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttonAutoTune.Location = new System.Drawing.Point(102, 228);
            this.buttonAutoTune.Name = "buttonAutoTune";
            this.buttonAutoTune.Size = new System.Drawing.Size(72, 20);
            this.buttonAutoTune.TabIndex = 35;
            this.buttonAutoTune.Text = "auto tune";
            this.buttonAutoTune.Click += new System.EventHandler(this.buttonAutoTune_Click);
            // 
            // comboBoxManualFreq
            // 
            this.comboBoxManualFreq.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxManualFreq.Items.Add("1545.5300 (AMER)");
            this.comboBoxManualFreq.Items.Add("1540.9525 (EMEA)");
            this.comboBoxManualFreq.Items.Add("1539.8525 (APAC)");
            this.comboBoxManualFreq.Location = new System.Drawing.Point(102, 185);
            this.comboBoxManualFreq.Name = "comboBoxManualFreq";
            this.comboBoxManualFreq.Size = new System.Drawing.Size(100, 20);
            this.comboBoxManualFreq.TabIndex = 36;
            // 
            // comboBoxManualDatarate
            // 
            this.comboBoxManualDatarate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxManualDatarate.Items.Add("600");
            this.comboBoxManualDatarate.Items.Add("1200");
            this.comboBoxManualDatarate.Location = new System.Drawing.Point(102, 203);
            this.comboBoxManualDatarate.Name = "comboBoxManualDatarate";
            this.comboBoxManualDatarate.Size = new System.Drawing.Size(100, 20);
            this.comboBoxManualDatarate.TabIndex = 37;
            // 
            // textBoxLongitude
            // 
            this.textBoxLongitude.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxLongitude.Location = new System.Drawing.Point(88, 77);
            this.textBoxLongitude.Name = "textBoxLongitude";
            this.textBoxLongitude.Size = new System.Drawing.Size(56, 19);
            this.textBoxLongitude.TabIndex = 38;
            // 
            // textBoxElevation
            // 
            this.textBoxElevation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxElevation.Location = new System.Drawing.Point(88, 95);
            this.textBoxElevation.Name = "textBoxElevation";
            this.textBoxElevation.Size = new System.Drawing.Size(56, 19);
            this.textBoxElevation.TabIndex = 39;
            // 
            // textBoxAzimuth
            // 
            this.textBoxAzimuth.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxAzimuth.Location = new System.Drawing.Point(88, 113);
            this.textBoxAzimuth.Name = "textBoxAzimuth";
            this.textBoxAzimuth.Size = new System.Drawing.Size(56, 19);
            this.textBoxAzimuth.TabIndex = 40;
            // 
            // textBoxAGC
            // 
            this.textBoxAGC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxAGC.Location = new System.Drawing.Point(88, 130);
            this.textBoxAGC.Name = "textBoxAGC";
            this.textBoxAGC.Size = new System.Drawing.Size(56, 19);
            this.textBoxAGC.TabIndex = 41;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // verticalProgressBar1
            // 
            this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Blue;
            this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
            this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
            this.verticalProgressBar1.Bars = ((byte)(1));
            this.verticalProgressBar1.Font = new System.Drawing.Font("Verdana", 5F, System.Drawing.FontStyle.Regular);
            this.verticalProgressBar1.HeaderFont = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            this.verticalProgressBar1.HeaderText = "";
            this.verticalProgressBar1.Location = new System.Drawing.Point(186, 79);
            this.verticalProgressBar1.Maximum1 = 500;
            this.verticalProgressBar1.Maximum2 = 30;
            this.verticalProgressBar1.Maximum3 = 35;
            this.verticalProgressBar1.Minimum = 0;
            this.verticalProgressBar1.Name = "verticalProgressBar1";
            this.verticalProgressBar1.Size = new System.Drawing.Size(25, 64);
            this.verticalProgressBar1.TabIndex = 42;
            this.verticalProgressBar1.Value1 = 500;
            this.verticalProgressBar1.Value2 = 25;
            this.verticalProgressBar1.Value3 = 12;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(4, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 17);
            this.label2.Text = "Rate (bps):";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(4, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 17);
            this.label3.Text = "Freq (MHz):";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDataRate
            // 
            this.textBoxDataRate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxDataRate.Location = new System.Drawing.Point(88, 59);
            this.textBoxDataRate.Name = "textBoxDataRate";
            this.textBoxDataRate.Size = new System.Drawing.Size(124, 19);
            this.textBoxDataRate.TabIndex = 47;
            // 
            // textBoxFreqUsed
            // 
            this.textBoxFreqUsed.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxFreqUsed.Location = new System.Drawing.Point(88, 41);
            this.textBoxFreqUsed.Name = "textBoxFreqUsed";
            this.textBoxFreqUsed.Size = new System.Drawing.Size(124, 19);
            this.textBoxFreqUsed.TabIndex = 48;
            // 
            // LBand_Atlas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.textBoxFreqUsed);
            this.Controls.Add(this.textBoxDataRate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.verticalProgressBar1);
            this.Controls.Add(this.textBoxAGC);
            this.Controls.Add(this.textBoxAzimuth);
            this.Controls.Add(this.textBoxElevation);
            this.Controls.Add(this.textBoxLongitude);
            this.Controls.Add(this.comboBoxManualDatarate);
            this.Controls.Add(this.comboBoxManualFreq);
            this.Controls.Add(this.buttonAutoTune);
            this.Controls.Add(this.buttonManualTune);
            this.Controls.Add(this.labelAutoTune);
            this.Controls.Add(this.labelManualTuneDataRate);
            this.Controls.Add(this.labelManualTuneFrequency);
            this.Controls.Add(this.labelManualTune);
            this.Controls.Add(this.labelBERValue);
            this.Controls.Add(this.label0);
            this.Controls.Add(this.labelBER);
            this.Controls.Add(this.label500);
            this.Controls.Add(this.labelAGC);
            this.Controls.Add(this.labelAzimuth);
            this.Controls.Add(this.labelElevation);
            this.Controls.Add(this.labelLongitude);
            this.Controls.Add(this.textBoxSubscription);
            this.Controls.Add(this.labelSubscription);
            this.Controls.Add(this.panel1);
            this.Name = "LBand_Atlas";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
