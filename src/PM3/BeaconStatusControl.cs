/*
 * Builds a fixed-layout beacon status panel from a title strip, a property list and four
 * single-bar vertical gauges with scale and value labels. InitializeComponent creates and places
 * every control, and nothing here updates them, so all gauges and value labels start at 0.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class BeaconStatusControl : UserControl
	{
		private System.ComponentModel.IContainer components;

		public BeaconStatusControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the components container only when disposing is true and the container exists,
		/// then always calls the base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		protected Panel panel1;
		protected Label labelTitle;
		protected Button buttonClose;
		protected CustomControls.PropertiesControlView propertiesControlView1;
		protected Label labelSSValue, labelSSBottom, labelSS, labelSSTop, labelSNRValue, labelSNRBottom, labelSNR, labelSNRTop,
			labelMTPValue, labelMTPBottom, labelMTP, labelMTPTop, labelQValue, labelBottomQ, labelWER, labelTopQ;
		/// <summary>
		/// The Maximum values set on these gauges (50, 25, 100, 100) match the texts of the top
		/// scale labels, so changing a range means changing both.
		/// </summary>
		protected CustomControls.VerticalProgressBar verticalProgressBar1, verticalProgressBar2, verticalProgressBar3, verticalProgressBar4;
		/// <summary>
		/// panel2, label1 and button1 repeat panel1's strip at the same point, size, colour and
		/// title text.
		/// </summary>
		protected Panel panel2;
		protected Label label1;
		protected Button button1;
		/// <summary>
		/// label4, label8, label12 and label16 start hidden. The other four sit two pixels below
		/// the bottom scale labels and show the same "0".
		/// </summary>
		protected Label label3, label4, label7, label8, label11, label12, label15, label16;

		/// <summary>
		/// Layout is suspended on both panels and on the control while properties are set, then
		/// resumed. The strips and list are 240 pixels wide but the control is 227, so AutoScroll
		/// lets the user reach the overflow.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label ();
			this.buttonClose = new System.Windows.Forms.Button ();
			this.labelSSValue = new System.Windows.Forms.Label ();
            this.labelSSBottom = new System.Windows.Forms.Label();
			this.labelSS = new System.Windows.Forms.Label ();
			this.labelSSTop = new System.Windows.Forms.Label ();
			this.labelSNRValue = new System.Windows.Forms.Label ();
            this.labelSNRBottom = new System.Windows.Forms.Label();
			this.labelSNR = new System.Windows.Forms.Label ();
			this.labelSNRTop = new System.Windows.Forms.Label ();
			this.labelMTPValue = new System.Windows.Forms.Label ();
            this.labelMTPBottom = new System.Windows.Forms.Label();
			this.labelMTP = new System.Windows.Forms.Label ();
			this.labelMTPTop = new System.Windows.Forms.Label ();
			this.labelQValue = new System.Windows.Forms.Label ();
            this.labelBottomQ = new System.Windows.Forms.Label();
			this.labelWER = new System.Windows.Forms.Label ();
			this.labelTopQ = new System.Windows.Forms.Label ();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label ();
			this.button1 = new System.Windows.Forms.Button ();
			this.label3 = new System.Windows.Forms.Label ();
			this.label4 = new System.Windows.Forms.Label ();
			this.label7 = new System.Windows.Forms.Label ();
			this.label8 = new System.Windows.Forms.Label ();
			this.label11 = new System.Windows.Forms.Label ();
			this.label12 = new System.Windows.Forms.Label ();
			this.label15 = new System.Windows.Forms.Label ();
			this.label16 = new System.Windows.Forms.Label ();
			this.verticalProgressBar4 = new CustomControls.VerticalProgressBar();
			this.verticalProgressBar3 = new CustomControls.VerticalProgressBar();
			this.verticalProgressBar2 = new CustomControls.VerticalProgressBar();
			this.verticalProgressBar1 = new CustomControls.VerticalProgressBar();
			this.propertiesControlView1 = new CustomControls.PropertiesControlView ();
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
			this.panel1.Size = new System.Drawing.Size(240, 20);
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.labelTitle.Location = new System.Drawing.Point(4, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(208, 14);
			this.labelTitle.Text = "Beacon - Status";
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
            // labelSSValue
            // 
            this.labelSSValue.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelSSValue.Location = new System.Drawing.Point(32, 235);
            this.labelSSValue.Name = "labelSSValue";
			this.labelSSValue.Size = new System.Drawing.Size(28, 17);
			this.labelSSValue.Text = "0";
			this.labelSSValue.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelSSBottom
			// 
			this.labelSSBottom.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
			this.labelSSBottom.Location = new System.Drawing.Point(4, 227);
			this.labelSSBottom.Name = "labelSSBottom";
			this.labelSSBottom.Size = new System.Drawing.Size(28, 17);
			this.labelSSBottom.Text = "0";
			this.labelSSBottom.TextAlign = ContentAlignment.TopRight;
			// 
			// labelSS
			// 
			this.labelSS.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
			this.labelSS.Location = new System.Drawing.Point(5, 204);
			this.labelSS.Name = "labelSS";
			this.labelSS.Size = new System.Drawing.Size(28, 17);
			this.labelSS.Text = "SS";
			this.labelSS.TextAlign = ContentAlignment.TopRight;
			// 
			// labelSSTop
			// 
			this.labelSSTop.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
			this.labelSSTop.Location = new System.Drawing.Point(5, 177);
			this.labelSSTop.Name = "labelSSTop";
			this.labelSSTop.Size = new System.Drawing.Size(28, 17);
			this.labelSSTop.Text = "50";
			this.labelSSTop.TextAlign = ContentAlignment.TopRight;
			// 
			// labelSNRValue
			// 
			this.labelSNRValue.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelSNRValue.Location = new System.Drawing.Point(90, 235);
            this.labelSNRValue.Name = "labelSNRValue";
			this.labelSNRValue.Size = new System.Drawing.Size(28, 17);
			this.labelSNRValue.Text = "0";
			this.labelSNRValue.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelSNRBottom
			// 
			this.labelSNRBottom.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelSNRBottom.Location = new System.Drawing.Point(62, 227);
            this.labelSNRBottom.Name = "labelSNRBottom";
			this.labelSNRBottom.Size = new System.Drawing.Size(28, 17);
			this.labelSNRBottom.Text = "0";
			this.labelSNRBottom.TextAlign = ContentAlignment.TopRight;
			// 
			// labelSNR
			// 
			this.labelSNR.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelSNR.Location = new System.Drawing.Point(64, 204);
            this.labelSNR.Name = "labelSNR";
			this.labelSNR.Size = new System.Drawing.Size(28, 17);
			this.labelSNR.Text = "SNR";
			this.labelSNR.TextAlign = ContentAlignment.TopRight;
			// 
			// labelSNRTop
			// 
			this.labelSNRTop.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelSNRTop.Location = new System.Drawing.Point(64, 177);
            this.labelSNRTop.Name = "labelSNRTop";
			this.labelSNRTop.Size = new System.Drawing.Size(28, 17);
			this.labelSNRTop.Text = "25";
			this.labelSNRTop.TextAlign = ContentAlignment.TopRight;
			// 
			// labelMTPValue
			// 
			this.labelMTPValue.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelMTPValue.Location = new System.Drawing.Point(145, 235);
            this.labelMTPValue.Name = "labelMTPValue";
			this.labelMTPValue.Size = new System.Drawing.Size(28, 17);
			this.labelMTPValue.Text = "0";
			this.labelMTPValue.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelMTPBottom
			// 
			this.labelMTPBottom.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelMTPBottom.Location = new System.Drawing.Point(117, 227);
            this.labelMTPBottom.Name = "labelMTPBottom";
			this.labelMTPBottom.Size = new System.Drawing.Size(28, 17);
			this.labelMTPBottom.Text = "0";
			this.labelMTPBottom.TextAlign = ContentAlignment.TopRight;
			// 
			// labelMTP
			// 
			this.labelMTP.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelMTP.Location = new System.Drawing.Point(119, 204);
            this.labelMTP.Name = "labelMTP";
			this.labelMTP.Size = new System.Drawing.Size(28, 17);
			this.labelMTP.Text = "MTP";
			this.labelMTP.TextAlign = ContentAlignment.TopRight;
			// 
			// labelMTPTop
			// 
			this.labelMTPTop.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelMTPTop.Location = new System.Drawing.Point(119, 177);
            this.labelMTPTop.Name = "labelMTPTop";
			this.labelMTPTop.Size = new System.Drawing.Size(28, 17);
			this.labelMTPTop.Text = "100";
			this.labelMTPTop.TextAlign = ContentAlignment.TopRight;
			// 
			// labelQValue
			// 
			this.labelQValue.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelQValue.Location = new System.Drawing.Point(203, 235);
            this.labelQValue.Name = "labelQValue";
			this.labelQValue.Size = new System.Drawing.Size(28, 17);
			this.labelQValue.Text = "0";
			this.labelQValue.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelBottomQ
			// 
			this.labelBottomQ.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelBottomQ.Location = new System.Drawing.Point(175, 227);
            this.labelBottomQ.Name = "labelBottomQ";
			this.labelBottomQ.Size = new System.Drawing.Size(28, 17);
			this.labelBottomQ.Text = "0";
			this.labelBottomQ.TextAlign = ContentAlignment.TopRight;
			// 
			// labelWER
			// 
			this.labelWER.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelWER.Location = new System.Drawing.Point(168, 204);
            this.labelWER.Name = "labelWER";
			this.labelWER.Size = new System.Drawing.Size(36, 17);
			this.labelWER.Text = "WER";
			this.labelWER.TextAlign = ContentAlignment.TopRight;
			// 
			// labelTopQ
			// 
			this.labelTopQ.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.labelTopQ.Location = new System.Drawing.Point(176, 177);
            this.labelTopQ.Name = "labelTopQ";
			this.labelTopQ.Size = new System.Drawing.Size(28, 17);
			this.labelTopQ.Text = "100";
			this.labelTopQ.TextAlign = ContentAlignment.TopRight;
			// 
			// panel2
			// 
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panel2.BackColor = System.Drawing.Color.Cornsilk;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.button1);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 20);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(4, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 14);
			this.label1.Text = "Beacon - Status";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Cornsilk;
			this.button1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button1.Location = new System.Drawing.Point(220, 2);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(18, 16);
			this.button1.TabIndex = 0;
			this.button1.Text = "X";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label3.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(175, 229);
            this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(28, 17);
			this.label3.Text = "0";
			this.label3.TextAlign = ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label4.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(203, 237);
            this.label4.Name = "label4";
            this.label4.Visible = false;
			this.label4.Size = new System.Drawing.Size(28, 17);
			this.label4.Text = "0";
			this.label4.TextAlign = ContentAlignment.TopCenter;
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label7.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(117, 229);
            this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(28, 17);
			this.label7.Text = "0";
			this.label7.TextAlign = ContentAlignment.TopRight;
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label8.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(145, 237);
            this.label8.Name = "label8";
            this.label8.Visible = false;
			this.label8.Size = new System.Drawing.Size(28, 17);
			this.label8.Text = "0";
			this.label8.TextAlign = ContentAlignment.TopCenter;
			// 
			// label11
			// 
			this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label11.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(62, 229);
            this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(28, 17);
			this.label11.Text = "0";
			this.label11.TextAlign = ContentAlignment.TopRight;
			// 
			// label12
			// 
			this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label12.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(90, 237);
            this.label12.Name = "label12";
            this.label12.Visible = false;
			this.label12.Size = new System.Drawing.Size(28, 17);
			this.label12.Text = "0";
			this.label12.TextAlign = ContentAlignment.TopCenter;
			// 
			// label15
			// 
			this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label15.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(4, 229);
            this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(28, 17);
			this.label15.Text = "0";
			this.label15.TextAlign = ContentAlignment.TopRight;
			// 
			// label16
			// 
			this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label16.Font = new System.Drawing.Font("Verdana", 8.0F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(32, 237);
            this.label16.Name = "label16";
            this.label16.Visible = false;
			this.label16.Size = new System.Drawing.Size(28, 17);
			this.label16.Text = "0";
			this.label16.TextAlign = ContentAlignment.TopCenter;
			// 
			// verticalProgressBar4
			// 
			this.verticalProgressBar4.BarColor1 = System.Drawing.Color.Blue;
			this.verticalProgressBar4.BarColor2 = System.Drawing.Color.Green;
			this.verticalProgressBar4.BarColor3 = System.Drawing.Color.Maroon;
			this.verticalProgressBar4.Bars = 1;
			this.verticalProgressBar4.Location = new System.Drawing.Point(206, 182);
			this.verticalProgressBar4.Maximum1 = 100;
			this.verticalProgressBar4.Maximum2 = 100;
			this.verticalProgressBar4.Maximum3 = 100;
			this.verticalProgressBar4.Minimum = 0;
			this.verticalProgressBar4.Name = "verticalProgressBar4";
			this.verticalProgressBar4.Size = new System.Drawing.Size(21, 57);
			this.verticalProgressBar4.TabIndex = 37;
			this.verticalProgressBar4.Value1 = 0;
			this.verticalProgressBar4.Value2 = 0;
			this.verticalProgressBar4.Value3 = 0;
			// 
			// verticalProgressBar3
			// 
			this.verticalProgressBar3.BarColor1 = System.Drawing.Color.Blue;
			this.verticalProgressBar3.BarColor2 = System.Drawing.Color.Green;
			this.verticalProgressBar3.BarColor3 = System.Drawing.Color.Maroon;
			this.verticalProgressBar3.Bars = 1;
			this.verticalProgressBar3.Location = new System.Drawing.Point(149, 182);
			this.verticalProgressBar3.Maximum1 = 100;
			this.verticalProgressBar3.Maximum2 = 100;
			this.verticalProgressBar3.Maximum3 = 100;
			this.verticalProgressBar3.Minimum = 0;
			this.verticalProgressBar3.Name = "verticalProgressBar3";
			this.verticalProgressBar3.Size = new System.Drawing.Size(21, 57);
			this.verticalProgressBar3.TabIndex = 36;
			this.verticalProgressBar3.Value1 = 0;
			this.verticalProgressBar3.Value2 = 0;
			this.verticalProgressBar3.Value3 = 0;
			// 
			// verticalProgressBar2
			// 
			this.verticalProgressBar2.BarColor1 = System.Drawing.Color.Blue;
			this.verticalProgressBar2.BarColor2 = System.Drawing.Color.Green;
			this.verticalProgressBar2.BarColor3 = System.Drawing.Color.Maroon;
			this.verticalProgressBar2.Bars = 1;
			this.verticalProgressBar2.Location = new System.Drawing.Point(94, 182);
			this.verticalProgressBar2.Maximum1 = 25;
			this.verticalProgressBar2.Maximum2 = 25;
			this.verticalProgressBar2.Maximum3 = 25;
			this.verticalProgressBar2.Minimum = 0;
			this.verticalProgressBar2.Name = "verticalProgressBar2";
			this.verticalProgressBar2.Size = new System.Drawing.Size(21, 57);
			this.verticalProgressBar2.TabIndex = 35;
			this.verticalProgressBar2.Value1 = 0;
			this.verticalProgressBar2.Value2 = 0;
			this.verticalProgressBar2.Value3 = 0;
			// 
			// verticalProgressBar1
			// 
			this.verticalProgressBar1.BarColor1 = System.Drawing.Color.Blue;
			this.verticalProgressBar1.BarColor2 = System.Drawing.Color.Green;
			this.verticalProgressBar1.BarColor3 = System.Drawing.Color.Maroon;
			this.verticalProgressBar1.Bars = 1;
			this.verticalProgressBar1.Location = new System.Drawing.Point(35, 182);
			this.verticalProgressBar1.Maximum1 = 50;
			this.verticalProgressBar1.Maximum2 = 50;
			this.verticalProgressBar1.Maximum3 = 50;
			this.verticalProgressBar1.Minimum = 0;
			this.verticalProgressBar1.Name = "verticalProgressBar1";
			this.verticalProgressBar1.Size = new System.Drawing.Size(21, 57);
			this.verticalProgressBar1.TabIndex = 34;
			this.verticalProgressBar1.Value1 = 0;
			this.verticalProgressBar1.Value2 = 0;
			this.verticalProgressBar1.Value3 = 0;
			// 
			// propertiesControlView1
			// 
			this.propertiesControlView1.button1_Text = "...";
			this.propertiesControlView1.button1_Visible = false;
			this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.propertiesControlView1.comboBox1_Text = "";
			this.propertiesControlView1.comboBox1_Visible = false;
			this.propertiesControlView1.label1_Text = "labelTitle";
			this.propertiesControlView1.label1_Visible = false;
			this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.propertiesControlView1.Location = new System.Drawing.Point(0, 20);
			this.propertiesControlView1.Name = "propertiesControlView1";
			this.propertiesControlView1.Size = new System.Drawing.Size(240, 155);
			this.propertiesControlView1.TabIndex = 1;
			this.propertiesControlView1.textBox1_Text = "";
			this.propertiesControlView1.textBox1_Visible = false;
			// 
			// BeaconStatusControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.verticalProgressBar4);
			this.Controls.Add(this.verticalProgressBar3);
			this.Controls.Add(this.labelWER);
			this.Controls.Add(this.verticalProgressBar2);
			this.Controls.Add(this.verticalProgressBar1);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.labelSSValue);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.labelSSBottom);
			this.Controls.Add(this.labelSS);
			this.Controls.Add(this.labelSSTop);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.labelSNRValue);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.labelSNRBottom);
			this.Controls.Add(this.labelSNR);
			this.Controls.Add(this.labelSNRTop);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.labelMTPValue);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.labelMTPBottom);
			this.Controls.Add(this.labelMTP);
			this.Controls.Add(this.labelMTPTop);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelQValue);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelBottomQ);
			this.Controls.Add(this.labelTopQ);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.propertiesControlView1);
			this.Name = "BeaconStatusControl";
			this.Size = new System.Drawing.Size(227, 237);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
