/*
 * Lays out a 240 by 250 pixel tuning panel in code. It has a title bar with a close button and a
 * manual section with frequency and data-rate lists. Below these are an automatic-tune button, a
 * pick-by-name section with coverage-area and beam lists, and two boxes for the sent and used
 * frequency.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace PM3
{
    public class LBandTuneControl : System.Windows.Forms.UserControl
    {
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Protected so a derived class can reach the buttons, lists and boxes; the plain labels
        /// stay private.
        /// </summary>
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelBeam;
        private System.Windows.Forms.Label labelContinent;
        private System.Windows.Forms.Label labelChooseName;
        private System.Windows.Forms.Label labelManualTuneDataRate;
        private System.Windows.Forms.Label labelManualTuneFrequency;
        private System.Windows.Forms.Label labelManualTune;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button buttonTuneName;
        protected System.Windows.Forms.ComboBox comboBoxBeam;
        protected System.Windows.Forms.ComboBox comboBoxContinent;
        protected System.Windows.Forms.Button buttonAutomaticTune;
        protected System.Windows.Forms.Button buttonManualTune;
        protected System.Windows.Forms.ComboBox comboBoxManualDatarate;
        protected System.Windows.Forms.ComboBox comboBoxManualFreq;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        protected System.Windows.Forms.TextBox textBoxSentFrequency;
        protected System.Windows.Forms.TextBox textBoxUsedFrequency;


        public LBandTuneControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose and only if it exists,
        /// then lets the base class release the child controls.
        /// </summary>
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
            panel1 = new System.Windows.Forms.Panel();
            labelTitle = new System.Windows.Forms.Label();
            buttonClose = new System.Windows.Forms.Button();
            buttonTuneName = new System.Windows.Forms.Button();
            comboBoxBeam = new System.Windows.Forms.ComboBox();
            labelBeam = new System.Windows.Forms.Label();
            comboBoxContinent = new System.Windows.Forms.ComboBox();
            labelContinent = new System.Windows.Forms.Label();
            labelChooseName = new System.Windows.Forms.Label();
            buttonAutomaticTune = new System.Windows.Forms.Button();
            buttonManualTune = new System.Windows.Forms.Button();
            comboBoxManualDatarate = new System.Windows.Forms.ComboBox();
            comboBoxManualFreq = new System.Windows.Forms.ComboBox();
            labelManualTuneDataRate = new System.Windows.Forms.Label();
            labelManualTuneFrequency = new System.Windows.Forms.Label();
            labelManualTune = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            textBoxSentFrequency = new System.Windows.Forms.TextBox();
            textBoxUsedFrequency = new System.Windows.Forms.TextBox();
            panel1.SuspendLayout();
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
            this.labelTitle.Text = "L-Band - Tune";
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
            this.buttonTuneName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonTuneName.Location = new System.Drawing.Point(125, 132);
            this.buttonTuneName.Name = "buttonTuneName";
            this.buttonTuneName.Size = new System.Drawing.Size(109, 20);
            this.buttonTuneName.TabIndex = 55;
            this.buttonTuneName.Text = "tune name";
            // 
            // comboBoxBeam
            // 
            this.comboBoxBeam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxBeam.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxBeam.Location = new System.Drawing.Point(103, 181);
            this.comboBoxBeam.Name = "comboBoxBeam";
            this.comboBoxBeam.Size = new System.Drawing.Size(131, 20);
            this.comboBoxBeam.TabIndex = 54;
            // 
            // labelBeam
            // 
            this.labelBeam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBeam.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelBeam.Location = new System.Drawing.Point(11, 181);
            this.labelBeam.Name = "labelBeam";
            this.labelBeam.Size = new System.Drawing.Size(88, 20);
            this.labelBeam.Text = "Beam:";
            this.labelBeam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxContinent
            // 
            this.comboBoxContinent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxContinent.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxContinent.Items.Add("Americas Region");
            this.comboBoxContinent.Items.Add("Europe / Africa Region");
            this.comboBoxContinent.Items.Add("Asia Pacific Region");
            this.comboBoxContinent.Location = new System.Drawing.Point(103, 157);
            this.comboBoxContinent.Name = "comboBoxContinent";
            this.comboBoxContinent.Size = new System.Drawing.Size(131, 20);
            this.comboBoxContinent.TabIndex = 53;
            // 
            // labelContinent
            // 
            this.labelContinent.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelContinent.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelContinent.Location = new System.Drawing.Point(8, 159);
            this.labelContinent.Name = "labelContinent";
            this.labelContinent.Size = new System.Drawing.Size(91, 20);
            this.labelContinent.Text = "Coverage Area:";
            this.labelContinent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelChooseName
            // 
            this.labelChooseName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelChooseName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.labelChooseName.Location = new System.Drawing.Point(4, 132);
            this.labelChooseName.Name = "labelChooseName";
            this.labelChooseName.Size = new System.Drawing.Size(142, 20);
            this.labelChooseName.Text = "Choose by Name:";
            // 
            // buttonAutomaticTune
            // 
            this.buttonAutomaticTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonAutomaticTune.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonAutomaticTune.Location = new System.Drawing.Point(125, 102);
            this.buttonAutomaticTune.Name = "buttonAutomaticTune";
            this.buttonAutomaticTune.Size = new System.Drawing.Size(109, 20);
            this.buttonAutomaticTune.TabIndex = 52;
            this.buttonAutomaticTune.Text = "automatic tune";
            // 
            // buttonManualTune
            // 
            this.buttonManualTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonManualTune.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonManualTune.Location = new System.Drawing.Point(125, 24);
            this.buttonManualTune.Name = "buttonManualTune";
            this.buttonManualTune.Size = new System.Drawing.Size(109, 20);
            this.buttonManualTune.TabIndex = 51;
            this.buttonManualTune.Text = "manual tune";
            // 
            // comboBoxManualDatarate
            // 
            this.comboBoxManualDatarate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxManualDatarate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxManualDatarate.Items.Add("600");
            this.comboBoxManualDatarate.Items.Add("1200");
            this.comboBoxManualDatarate.Location = new System.Drawing.Point(125, 72);
            this.comboBoxManualDatarate.Name = "comboBoxManualDatarate";
            this.comboBoxManualDatarate.Size = new System.Drawing.Size(109, 20);
            this.comboBoxManualDatarate.TabIndex = 50;
            // 
            // comboBoxManualFreq
            // 
            this.comboBoxManualFreq.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxManualFreq.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxManualFreq.Items.Add("1539.9125");
            this.comboBoxManualFreq.Items.Add("1539.9225");
            this.comboBoxManualFreq.Items.Add("1539.9325");
            this.comboBoxManualFreq.Items.Add("1539.9425");
            this.comboBoxManualFreq.Items.Add("1539.9525");
            this.comboBoxManualFreq.Items.Add("1539.9625");
            this.comboBoxManualFreq.Items.Add("1539.9625");
            this.comboBoxManualFreq.Items.Add("1539.9725");
            this.comboBoxManualFreq.Items.Add("1557.8350");
            this.comboBoxManualFreq.Items.Add("1557.8450");
            this.comboBoxManualFreq.Items.Add("1557.8550");
            this.comboBoxManualFreq.Location = new System.Drawing.Point(125, 48);
            this.comboBoxManualFreq.Name = "comboBoxManualFreq";
            this.comboBoxManualFreq.Size = new System.Drawing.Size(109, 20);
            this.comboBoxManualFreq.TabIndex = 49;
            // 
            // labelManualTuneDataRate
            // 
            this.labelManualTuneDataRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelManualTuneDataRate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelManualTuneDataRate.Location = new System.Drawing.Point(8, 74);
            this.labelManualTuneDataRate.Name = "labelManualTuneDataRate";
            this.labelManualTuneDataRate.Size = new System.Drawing.Size(105, 20);
            this.labelManualTuneDataRate.Text = "Data Rate (bps):";
            // 
            // labelManualTuneFrequency
            // 
            this.labelManualTuneFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelManualTuneFrequency.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelManualTuneFrequency.Location = new System.Drawing.Point(8, 50);
            this.labelManualTuneFrequency.Name = "labelManualTuneFrequency";
            this.labelManualTuneFrequency.Size = new System.Drawing.Size(105, 20);
            this.labelManualTuneFrequency.Text = "Frequency (kHz):";
            // 
            // labelManualTune
            // 
            this.labelManualTune.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelManualTune.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.labelManualTune.Location = new System.Drawing.Point(4, 25);
            this.labelManualTune.Name = "labelManualTune";
            this.labelManualTune.Size = new System.Drawing.Size(142, 20);
            this.labelManualTune.Text = "Manual Tune:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 20);
            this.label1.Text = "Automatic Tune:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(4, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 20);
            this.label2.Text = "Used Frequency:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(4, 204);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 20);
            this.label3.Text = "Sent Frequency:";
            // 
            // textBoxSentFrequency
            // 
            this.textBoxSentFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSentFrequency.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSentFrequency.Location = new System.Drawing.Point(132, 204);
            this.textBoxSentFrequency.Name = "textBoxSentFrequency";
            this.textBoxSentFrequency.Size = new System.Drawing.Size(102, 19);
            this.textBoxSentFrequency.TabIndex = 68;
            // 
            // textBoxUsedFrequency
            // 
            this.textBoxUsedFrequency.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxUsedFrequency.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxUsedFrequency.Location = new System.Drawing.Point(132, 227);
            this.textBoxUsedFrequency.Name = "textBoxUsedFrequency";
            this.textBoxUsedFrequency.Size = new System.Drawing.Size(102, 19);
            this.textBoxUsedFrequency.TabIndex = 69;
            // 
            // LBandTuneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textBoxUsedFrequency);
            this.Controls.Add(this.textBoxSentFrequency);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonTuneName);
            this.Controls.Add(this.comboBoxBeam);
            this.Controls.Add(this.labelBeam);
            this.Controls.Add(this.comboBoxContinent);
            this.Controls.Add(this.labelContinent);
            this.Controls.Add(this.labelChooseName);
            this.Controls.Add(this.buttonAutomaticTune);
            this.Controls.Add(this.buttonManualTune);
            this.Controls.Add(this.comboBoxManualDatarate);
            this.Controls.Add(this.comboBoxManualFreq);
            this.Controls.Add(this.labelManualTuneDataRate);
            this.Controls.Add(this.labelManualTuneFrequency);
            this.Controls.Add(this.labelManualTune);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "LBandTuneControl";
            this.Size = new System.Drawing.Size(240, 250);
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
