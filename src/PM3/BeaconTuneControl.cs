/*
 * Builds a 240 by 250 pixel tuning panel with a title strip and close button, a manual section for
 * choosing a frequency (283.5 to 325.0 kHz in 0.5 steps, or Auto) and an MSK rate, automatic and
 * database tune buttons, and a choose-by-name section with region, country and beacon lists. The
 * country list, beacon list and tune-name button start disabled, so only the region list can be
 * used at first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;

namespace PM3
{
	public class BeaconTuneControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelBeacon;
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.Label labelRegion;
		private System.Windows.Forms.Label labelChooseName;
		private System.Windows.Forms.Label labelManualTuneMSKRate;
		private System.Windows.Forms.Label labelManualTuneFrequency;
		private System.Windows.Forms.Label labelManualTune;
		/// <summary>
		/// These controls are protected, so a derived class can reach them to fill the lists,
		/// enable them and attach handlers.
		/// </summary>
		protected System.Windows.Forms.Button buttonTuneName;
		protected System.Windows.Forms.ComboBox comboBoxStation;
		protected System.Windows.Forms.ComboBox comboBoxCountry;
		protected System.Windows.Forms.ComboBox comboBoxRegion;
		protected System.Windows.Forms.Button buttonTuneDatabase;
		protected System.Windows.Forms.Button buttonAutomaticTune;
		protected System.Windows.Forms.Button buttonManualTune;
		protected System.Windows.Forms.ComboBox comboBoxManualMSK;
		protected System.Windows.Forms.ComboBox comboBoxManualFreq;
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Label labelTitle;
		protected System.Windows.Forms.Button buttonClose;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// This is true only for an explicit Dispose call; from a finalizer, other managed
			// objects may already be gone, so components is left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			this.buttonTuneName = new System.Windows.Forms.Button();
			this.comboBoxStation = new System.Windows.Forms.ComboBox();
			this.comboBoxCountry = new System.Windows.Forms.ComboBox();
			this.labelBeacon = new System.Windows.Forms.Label();
			this.labelCountry = new System.Windows.Forms.Label();
			this.comboBoxRegion = new System.Windows.Forms.ComboBox();
			this.labelRegion = new System.Windows.Forms.Label();
			this.labelChooseName = new System.Windows.Forms.Label();
			this.buttonTuneDatabase = new System.Windows.Forms.Button();
			this.buttonAutomaticTune = new System.Windows.Forms.Button();
			this.buttonManualTune = new System.Windows.Forms.Button();
			this.comboBoxManualMSK = new System.Windows.Forms.ComboBox();
			this.comboBoxManualFreq = new System.Windows.Forms.ComboBox();
			this.labelManualTuneMSKRate = new System.Windows.Forms.Label();
			this.labelManualTuneFrequency = new System.Windows.Forms.Label();
			this.labelManualTune = new System.Windows.Forms.Label();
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
			this.labelTitle.Text = "Beacon - Tune";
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
			// buttonTuneName
			// 
			this.buttonTuneName.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonTuneName.Enabled = false;
			this.buttonTuneName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonTuneName.Location = new System.Drawing.Point(129, 224);
			this.buttonTuneName.Name = "buttonTuneName";
			this.buttonTuneName.Size = new System.Drawing.Size(102, 20);
			this.buttonTuneName.TabIndex = 70;
			this.buttonTuneName.Text = "tune name";
			// 
			// comboBoxStation
			// 
			this.comboBoxStation.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxStation.Enabled = false;
			this.comboBoxStation.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxStation.Location = new System.Drawing.Point(129, 205);
			this.comboBoxStation.Name = "comboBoxStation";
			this.comboBoxStation.Size = new System.Drawing.Size(102, 20);
			this.comboBoxStation.TabIndex = 69;
			// 
			// comboBoxCountry
			// 
			this.comboBoxCountry.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxCountry.Enabled = false;
			this.comboBoxCountry.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxCountry.Location = new System.Drawing.Point(129, 186);
			this.comboBoxCountry.Name = "comboBoxCountry";
			this.comboBoxCountry.Size = new System.Drawing.Size(102, 20);
			this.comboBoxCountry.TabIndex = 68;
			// 
			// labelBeacon
			// 
			this.labelBeacon.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelBeacon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelBeacon.Location = new System.Drawing.Point(18, 207);
			this.labelBeacon.Name = "labelBeacon";
			this.labelBeacon.Size = new System.Drawing.Size(105, 20);
			this.labelBeacon.Text = "Beacon";
			this.labelBeacon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCountry
			// 
			this.labelCountry.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelCountry.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelCountry.Location = new System.Drawing.Point(18, 188);
			this.labelCountry.Name = "labelCountry";
			this.labelCountry.Size = new System.Drawing.Size(105, 20);
			this.labelCountry.Text = "Country";
			this.labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxRegion
			// 
			this.comboBoxRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxRegion.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxRegion.Items.Add((object)"");
			this.comboBoxRegion.Items.Add((object)"Africa");
			this.comboBoxRegion.Items.Add((object)"Asia");
			this.comboBoxRegion.Items.Add((object)"Australia");
			this.comboBoxRegion.Items.Add((object)"Central America");
			this.comboBoxRegion.Items.Add((object)"Europe");
			this.comboBoxRegion.Items.Add((object)"North America");
			this.comboBoxRegion.Items.Add((object)"South America");
			this.comboBoxRegion.Location = new System.Drawing.Point(129, 167);
			this.comboBoxRegion.Name = "comboBoxRegion";
			this.comboBoxRegion.Size = new System.Drawing.Size(102, 20);
			this.comboBoxRegion.TabIndex = 67;
			// 
			// labelRegion
			// 
			this.labelRegion.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelRegion.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelRegion.Location = new System.Drawing.Point(18, 169);
			this.labelRegion.Name = "labelRegion";
			this.labelRegion.Size = new System.Drawing.Size(105, 20);
			this.labelRegion.Text = "Region";
			this.labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelChooseName
			// 
			this.labelChooseName.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelChooseName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.labelChooseName.Location = new System.Drawing.Point(5, 150);
			this.labelChooseName.Name = "labelChooseName";
			this.labelChooseName.Size = new System.Drawing.Size(142, 20);
			this.labelChooseName.Text = "Choose by Name:";
			// 
			// buttonTuneDatabase
			// 
			this.buttonTuneDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonTuneDatabase.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonTuneDatabase.Location = new System.Drawing.Point(129, 118);
			this.buttonTuneDatabase.Name = "buttonTuneDatabase";
			this.buttonTuneDatabase.Size = new System.Drawing.Size(102, 20);
			this.buttonTuneDatabase.TabIndex = 66;
			this.buttonTuneDatabase.Text = "database tune";
			// 
			// buttonAutomaticTune
			// 
			this.buttonAutomaticTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonAutomaticTune.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonAutomaticTune.Location = new System.Drawing.Point(5, 118);
			this.buttonAutomaticTune.Name = "buttonAutomaticTune";
			this.buttonAutomaticTune.Size = new System.Drawing.Size(109, 20);
			this.buttonAutomaticTune.TabIndex = 65;
			this.buttonAutomaticTune.Text = "automatic tune";
			// 
			// buttonManualTune
			// 
			this.buttonManualTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonManualTune.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.buttonManualTune.Location = new System.Drawing.Point(129, 81);
			this.buttonManualTune.Name = "buttonManualTune";
			this.buttonManualTune.Size = new System.Drawing.Size(102, 20);
			this.buttonManualTune.TabIndex = 64;
			this.buttonManualTune.Text = "manual tune";
			// 
			// comboBoxManualMSK
			// 
			this.comboBoxManualMSK.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxManualMSK.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxManualMSK.Items.Add((object)"100");
			this.comboBoxManualMSK.Items.Add((object)"200");
			this.comboBoxManualMSK.Items.Add((object)"Auto");
			this.comboBoxManualMSK.Location = new System.Drawing.Point(129, 62);
			this.comboBoxManualMSK.Name = "comboBoxManualMSK";
			this.comboBoxManualMSK.Size = new System.Drawing.Size(102, 20);
			this.comboBoxManualMSK.TabIndex = 63;
			// 
			// comboBoxManualFreq
			// 
			this.comboBoxManualFreq.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.comboBoxManualFreq.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.comboBoxManualFreq.Items.Add((object)"283.5");
			this.comboBoxManualFreq.Items.Add((object)"284.0");
			this.comboBoxManualFreq.Items.Add((object)"284.5");
			this.comboBoxManualFreq.Items.Add((object)"285.0");
			this.comboBoxManualFreq.Items.Add((object)"285.5");
			this.comboBoxManualFreq.Items.Add((object)"286.0");
			this.comboBoxManualFreq.Items.Add((object)"286.5");
			this.comboBoxManualFreq.Items.Add((object)"287.0");
			this.comboBoxManualFreq.Items.Add((object)"287.5");
			this.comboBoxManualFreq.Items.Add((object)"288.0");
			this.comboBoxManualFreq.Items.Add((object)"288.5");
			this.comboBoxManualFreq.Items.Add((object)"289.0");
			this.comboBoxManualFreq.Items.Add((object)"289.5");
			this.comboBoxManualFreq.Items.Add((object)"290.0");
			this.comboBoxManualFreq.Items.Add((object)"290.5");
			this.comboBoxManualFreq.Items.Add((object)"291.0");
			this.comboBoxManualFreq.Items.Add((object)"291.5");
			this.comboBoxManualFreq.Items.Add((object)"292.0");
			this.comboBoxManualFreq.Items.Add((object)"292.5");
			this.comboBoxManualFreq.Items.Add((object)"293.0");
			this.comboBoxManualFreq.Items.Add((object)"293.5");
			this.comboBoxManualFreq.Items.Add((object)"294.0");
			this.comboBoxManualFreq.Items.Add((object)"294.5");
			this.comboBoxManualFreq.Items.Add((object)"295.0");
			this.comboBoxManualFreq.Items.Add((object)"295.5");
			this.comboBoxManualFreq.Items.Add((object)"296.0");
			this.comboBoxManualFreq.Items.Add((object)"296.5");
			this.comboBoxManualFreq.Items.Add((object)"297.0");
			this.comboBoxManualFreq.Items.Add((object)"297.5");
			this.comboBoxManualFreq.Items.Add((object)"298.0");
			this.comboBoxManualFreq.Items.Add((object)"298.5");
			this.comboBoxManualFreq.Items.Add((object)"299.0");
			this.comboBoxManualFreq.Items.Add((object)"299.5");
			this.comboBoxManualFreq.Items.Add((object)"300.0");
			this.comboBoxManualFreq.Items.Add((object)"300.5");
			this.comboBoxManualFreq.Items.Add((object)"301.0");
			this.comboBoxManualFreq.Items.Add((object)"301.5");
			this.comboBoxManualFreq.Items.Add((object)"302.0");
			this.comboBoxManualFreq.Items.Add((object)"302.5");
			this.comboBoxManualFreq.Items.Add((object)"303.0");
			this.comboBoxManualFreq.Items.Add((object)"303.5");
			this.comboBoxManualFreq.Items.Add((object)"304.0");
			this.comboBoxManualFreq.Items.Add((object)"304.5");
			this.comboBoxManualFreq.Items.Add((object)"305.0");
			this.comboBoxManualFreq.Items.Add((object)"305.5");
			this.comboBoxManualFreq.Items.Add((object)"306.0");
			this.comboBoxManualFreq.Items.Add((object)"306.5");
			this.comboBoxManualFreq.Items.Add((object)"307.0");
			this.comboBoxManualFreq.Items.Add((object)"307.5");
			this.comboBoxManualFreq.Items.Add((object)"308.0");
			this.comboBoxManualFreq.Items.Add((object)"308.5");
			this.comboBoxManualFreq.Items.Add((object)"309.0");
			this.comboBoxManualFreq.Items.Add((object)"309.5");
			this.comboBoxManualFreq.Items.Add((object)"310.0");
			this.comboBoxManualFreq.Items.Add((object)"310.5");
			this.comboBoxManualFreq.Items.Add((object)"311.0");
			this.comboBoxManualFreq.Items.Add((object)"311.5");
			this.comboBoxManualFreq.Items.Add((object)"312.0");
			this.comboBoxManualFreq.Items.Add((object)"312.5");
			this.comboBoxManualFreq.Items.Add((object)"313.0");
			this.comboBoxManualFreq.Items.Add((object)"313.5");
			this.comboBoxManualFreq.Items.Add((object)"314.0");
			this.comboBoxManualFreq.Items.Add((object)"314.5");
			this.comboBoxManualFreq.Items.Add((object)"315.0");
			this.comboBoxManualFreq.Items.Add((object)"315.5");
			this.comboBoxManualFreq.Items.Add((object)"316.0");
			this.comboBoxManualFreq.Items.Add((object)"316.5");
			this.comboBoxManualFreq.Items.Add((object)"317.0");
			this.comboBoxManualFreq.Items.Add((object)"317.5");
			this.comboBoxManualFreq.Items.Add((object)"318.0");
			this.comboBoxManualFreq.Items.Add((object)"318.5");
			this.comboBoxManualFreq.Items.Add((object)"319.0");
			this.comboBoxManualFreq.Items.Add((object)"319.5");
			this.comboBoxManualFreq.Items.Add((object)"320.0");
			this.comboBoxManualFreq.Items.Add((object)"320.5");
			this.comboBoxManualFreq.Items.Add((object)"321.0");
			this.comboBoxManualFreq.Items.Add((object)"321.5");
			this.comboBoxManualFreq.Items.Add((object)"322.0");
			this.comboBoxManualFreq.Items.Add((object)"322.5");
			this.comboBoxManualFreq.Items.Add((object)"323.0");
			this.comboBoxManualFreq.Items.Add((object)"323.5");
			this.comboBoxManualFreq.Items.Add((object)"324.0");
			this.comboBoxManualFreq.Items.Add((object)"324.5");
			this.comboBoxManualFreq.Items.Add((object)"325.0");
			this.comboBoxManualFreq.Items.Add((object)"Auto");
			this.comboBoxManualFreq.Location = new System.Drawing.Point(129, 43);
			this.comboBoxManualFreq.Name = "comboBoxManualFreq";
			this.comboBoxManualFreq.Size = new System.Drawing.Size(102, 20);
			this.comboBoxManualFreq.TabIndex = 62;
			// 
			// labelManualTuneMSKRate
			// 
			this.labelManualTuneMSKRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualTuneMSKRate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelManualTuneMSKRate.Location = new System.Drawing.Point(18, 64);
			this.labelManualTuneMSKRate.Name = "labelManualTuneMSKRate";
			this.labelManualTuneMSKRate.Size = new System.Drawing.Size(105, 20);
			this.labelManualTuneMSKRate.Text = "MSK Rate (bps):";
			// 
			// labelManualTuneFrequency
			// 
			this.labelManualTuneFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualTuneFrequency.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
			this.labelManualTuneFrequency.Location = new System.Drawing.Point(18, 45);
			this.labelManualTuneFrequency.Name = "labelManualTuneFrequency";
			this.labelManualTuneFrequency.Size = new System.Drawing.Size(105, 20);
			this.labelManualTuneFrequency.Text = "Frequency (kHz):";
			// 
			// labelManualTune
			// 
			this.labelManualTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.labelManualTune.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.labelManualTune.Location = new System.Drawing.Point(5, 25);
			this.labelManualTune.Name = "labelManualTune";
			this.labelManualTune.Size = new System.Drawing.Size(142, 20);
			this.labelManualTune.Text = "Manual Tune:";
			// 
			// BeaconTuneControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.buttonTuneName);
			this.Controls.Add(this.comboBoxStation);
			this.Controls.Add(this.comboBoxCountry);
			this.Controls.Add(this.labelBeacon);
			this.Controls.Add(this.labelCountry);
			this.Controls.Add(this.comboBoxRegion);
			this.Controls.Add(this.labelRegion);
			this.Controls.Add(this.labelChooseName);
			this.Controls.Add(this.buttonTuneDatabase);
			this.Controls.Add(this.buttonAutomaticTune);
			this.Controls.Add(this.buttonManualTune);
			this.Controls.Add(this.comboBoxManualMSK);
			this.Controls.Add(this.comboBoxManualFreq);
			this.Controls.Add(this.labelManualTuneMSKRate);
			this.Controls.Add(this.labelManualTuneFrequency);
			this.Controls.Add(this.labelManualTune);
			this.Controls.Add(this.panel1);
			this.Name = "BeaconTuneControl";
			this.Size = new System.Drawing.Size(240, 250);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// InitializeComponent creates every control field, and each stays null until it runs.
		/// </summary>
		public BeaconTuneControl()
		{
			// This call is required by the designer.
			InitializeComponent();
		}
		

		private void buttonTuneName_Click(object sender, System.EventArgs e)
		{
		
		}

		private void comboBoxCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
        
		private void comboBoxRegion_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void buttonTuneDatabase_Click(object sender, System.EventArgs e)
		{
		
		}

		private void buttonAutomaticTune_Click(object sender, System.EventArgs e)
		{
		
		}

		private void buttonManualTune_Click(object sender, System.EventArgs e)
		{
		
		}
		

	}
}
