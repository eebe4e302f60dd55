/*
 * Lays out a fixed 700 by 500 panel: a title strip with a close button, and below it a white panel
 * with a heading dial, rate-of-turn and speed gauges, and labelled text boxes for motion values.
 * Nothing here computes or shows values; the protected text boxes, gauges, unit combo box and
 * labels are what a subclass fills and wires up.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;




namespace PM3
{
    public class HeadingStatusControl : UserControl
    {
        #region creation and destruction
        public HeadingStatusControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on an explicit Dispose, not from a finalizer;
            // child controls are disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Stays null, since InitializeComponent adds no components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelSpeed_Head = new System.Windows.Forms.Label();
            this.labelROT_Head = new System.Windows.Forms.Label();
            this.labelHeadingCOG_Head = new System.Windows.Forms.Label();
            this.labelHeadingType = new System.Windows.Forms.Label();
            this.labelRawXYTilt = new System.Windows.Forms.Label();
            this.labelYAW = new System.Windows.Forms.Label();
            this.textBoxYAW = new System.Windows.Forms.TextBox();
            this.panelVectorDashboardSpeed = new CustomControls.CustomPanel();
            this.panelVectorDashboardROT = new CustomControls.CustomPanel();
            this.panelVectorDashboard = new CustomControls.CustomPanel();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.comboBoxSpeedType = new System.Windows.Forms.ComboBox();
            this.textBoxHeave = new System.Windows.Forms.TextBox();
            this.labelHeave = new System.Windows.Forms.Label();
            this.labelRoll = new System.Windows.Forms.Label();
            this.labelPitch = new System.Windows.Forms.Label();
            this.labelROT = new System.Windows.Forms.Label();
            this.labelCOG = new System.Windows.Forms.Label();
            this.labelHeading = new System.Windows.Forms.Label();
            this.textBoxRoll = new System.Windows.Forms.TextBox();
            this.textBoxPitch = new System.Windows.Forms.TextBox();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.textBoxROT = new System.Windows.Forms.TextBox();
            this.textBoxCOG = new System.Windows.Forms.TextBox();
            this.textBoxHeading = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.panel1.Size = new System.Drawing.Size(700, 25);
            this.panel1.TabIndex = 121;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Heading - Status";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.panel2.Controls.Add(this.textBoxROT);
            this.panel2.Controls.Add(this.textBoxHeading);
            this.panel2.Controls.Add(this.labelSpeed_Head);
            this.panel2.Controls.Add(this.labelROT_Head);
            this.panel2.Controls.Add(this.labelHeadingCOG_Head);
            this.panel2.Controls.Add(this.labelHeadingType);
            this.panel2.Controls.Add(this.labelRawXYTilt);
            this.panel2.Controls.Add(this.labelYAW);
            this.panel2.Controls.Add(this.textBoxYAW);
            this.panel2.Controls.Add(this.panelVectorDashboardSpeed);
            this.panel2.Controls.Add(this.panelVectorDashboardROT);
            this.panel2.Controls.Add(this.panelVectorDashboard);
            this.panel2.Controls.Add(this.labelSpeed);
            this.panel2.Controls.Add(this.comboBoxSpeedType);
            this.panel2.Controls.Add(this.textBoxHeave);
            this.panel2.Controls.Add(this.labelHeave);
            this.panel2.Controls.Add(this.labelRoll);
            this.panel2.Controls.Add(this.labelPitch);
            this.panel2.Controls.Add(this.labelROT);
            this.panel2.Controls.Add(this.labelCOG);
            this.panel2.Controls.Add(this.textBoxRoll);
            this.panel2.Controls.Add(this.textBoxPitch);
            this.panel2.Controls.Add(this.textBoxSpeed);
            this.panel2.Controls.Add(this.textBoxCOG);
            this.panel2.Controls.Add(this.labelHeading);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 469);
            this.panel2.TabIndex = 122;
            // 
            // labelSpeed_Head
            // 
            this.labelSpeed_Head.AutoSize = true;
            this.labelSpeed_Head.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpeed_Head.Location = new System.Drawing.Point(426, 172);
            this.labelSpeed_Head.Name = "labelSpeed_Head";
            this.labelSpeed_Head.Size = new System.Drawing.Size(117, 18);
            this.labelSpeed_Head.TabIndex = 76;
            this.labelSpeed_Head.Text = "Speed(m/s)";
            // 
            // labelROT_Head
            // 
            this.labelROT_Head.AutoSize = true;
            this.labelROT_Head.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelROT_Head.Location = new System.Drawing.Point(427, 12);
            this.labelROT_Head.Name = "labelROT_Head";
            this.labelROT_Head.Size = new System.Drawing.Size(94, 18);
            this.labelROT_Head.TabIndex = 75;
            this.labelROT_Head.Text = "ROT(°/s)";
            // 
            // labelHeadingCOG_Head
            // 
            this.labelHeadingCOG_Head.AutoSize = true;
            this.labelHeadingCOG_Head.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadingCOG_Head.Location = new System.Drawing.Point(153, 12);
            this.labelHeadingCOG_Head.Name = "labelHeadingCOG_Head";
            this.labelHeadingCOG_Head.Size = new System.Drawing.Size(157, 18);
            this.labelHeadingCOG_Head.TabIndex = 74;
            this.labelHeadingCOG_Head.Text = "Heading/COG(°)";
            // 
            // labelHeadingType
            // 
            this.labelHeadingType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelHeadingType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeadingType.Location = new System.Drawing.Point(323, 337);
            this.labelHeadingType.Name = "labelHeadingType";
            this.labelHeadingType.Size = new System.Drawing.Size(20, 20);
            this.labelHeadingType.TabIndex = 73;
            this.labelHeadingType.Text = "X";
            // 
            // labelRawXYTilt
            // 
            this.labelRawXYTilt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelRawXYTilt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRawXYTilt.Location = new System.Drawing.Point(348, 424);
            this.labelRawXYTilt.Name = "labelRawXYTilt";
            this.labelRawXYTilt.Size = new System.Drawing.Size(335, 17);
            this.labelRawXYTilt.TabIndex = 72;
            this.labelRawXYTilt.Text = "labelRawXYTilt string will go here to the end of here";
            // 
            // labelYAW
            // 
            this.labelYAW.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelYAW.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelYAW.Location = new System.Drawing.Point(183, 393);
            this.labelYAW.Name = "labelYAW";
            this.labelYAW.Size = new System.Drawing.Size(64, 20);
            this.labelYAW.TabIndex = 71;
            this.labelYAW.Text = "YAW(°):";
            // 
            // textBoxYAW
            // 
            this.textBoxYAW.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxYAW.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxYAW.Location = new System.Drawing.Point(247, 391);
            this.textBoxYAW.Multiline = true;
            this.textBoxYAW.Name = "textBoxYAW";
            this.textBoxYAW.Size = new System.Drawing.Size(75, 19);
            this.textBoxYAW.TabIndex = 70;
            this.textBoxYAW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelVectorDashboardSpeed
            // 
            this.panelVectorDashboardSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelVectorDashboardSpeed.Location = new System.Drawing.Point(399, 194);
            this.panelVectorDashboardSpeed.Name = "panelVectorDashboardSpeed";
            this.panelVectorDashboardSpeed.Size = new System.Drawing.Size(182, 120);
            this.panelVectorDashboardSpeed.TabIndex = 67;
            // 
            // panelVectorDashboardROT
            // 
            this.panelVectorDashboardROT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelVectorDashboardROT.Location = new System.Drawing.Point(399, 34);
            this.panelVectorDashboardROT.Name = "panelVectorDashboardROT";
            this.panelVectorDashboardROT.Size = new System.Drawing.Size(182, 120);
            this.panelVectorDashboardROT.TabIndex = 68;
            // 
            // panelVectorDashboard
            // 
            this.panelVectorDashboard.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelVectorDashboard.Location = new System.Drawing.Point(84, 34);
            this.panelVectorDashboard.Name = "panelVectorDashboard";
            this.panelVectorDashboard.Size = new System.Drawing.Size(280, 280);
            this.panelVectorDashboard.TabIndex = 69;
            // 
            // labelSpeed
            // 
            this.labelSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSpeed.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpeed.Location = new System.Drawing.Point(353, 391);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(54, 20);
            this.labelSpeed.TabIndex = 52;
            this.labelSpeed.Text = "Speed:";
            // 
            // comboBoxSpeedType
            // 
            this.comboBoxSpeedType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBoxSpeedType.Font = new System.Drawing.Font("Verdana", 7.25F);
            this.comboBoxSpeedType.Items.AddRange(new object[] {
            "m/s",
            "km/h",
            "mph",
            "knots"});
            this.comboBoxSpeedType.Location = new System.Drawing.Point(491, 390);
            this.comboBoxSpeedType.Name = "comboBoxSpeedType";
            this.comboBoxSpeedType.Size = new System.Drawing.Size(57, 20);
            this.comboBoxSpeedType.TabIndex = 59;
            // 
            // textBoxHeave
            // 
            this.textBoxHeave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxHeave.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxHeave.Location = new System.Drawing.Point(410, 372);
            this.textBoxHeave.Multiline = true;
            this.textBoxHeave.Name = "textBoxHeave";
            this.textBoxHeave.Size = new System.Drawing.Size(75, 19);
            this.textBoxHeave.TabIndex = 60;
            this.textBoxHeave.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelHeave
            // 
            this.labelHeave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelHeave.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelHeave.Location = new System.Drawing.Point(331, 372);
            this.labelHeave.Name = "labelHeave";
            this.labelHeave.Size = new System.Drawing.Size(76, 19);
            this.labelHeave.TabIndex = 61;
            this.labelHeave.Text = "Heave(m):";
            // 
            // labelRoll
            // 
            this.labelRoll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelRoll.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelRoll.Location = new System.Drawing.Point(353, 353);
            this.labelRoll.Name = "labelRoll";
            this.labelRoll.Size = new System.Drawing.Size(53, 20);
            this.labelRoll.TabIndex = 62;
            this.labelRoll.Text = "Roll(°):";
            // 
            // labelPitch
            // 
            this.labelPitch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPitch.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelPitch.Location = new System.Drawing.Point(345, 335);
            this.labelPitch.Name = "labelPitch";
            this.labelPitch.Size = new System.Drawing.Size(59, 20);
            this.labelPitch.TabIndex = 63;
            this.labelPitch.Text = "Pitch(°):";
            // 
            // labelROT
            // 
            this.labelROT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelROT.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelROT.Location = new System.Drawing.Point(174, 374);
            this.labelROT.Name = "labelROT";
            this.labelROT.Size = new System.Drawing.Size(73, 20);
            this.labelROT.TabIndex = 64;
            this.labelROT.Text = "ROT(°/s):";
            // 
            // labelCOG
            // 
            this.labelCOG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCOG.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelCOG.ForeColor = System.Drawing.Color.Orange;
            this.labelCOG.Location = new System.Drawing.Point(177, 355);
            this.labelCOG.Name = "labelCOG";
            this.labelCOG.Size = new System.Drawing.Size(64, 20);
            this.labelCOG.TabIndex = 65;
            this.labelCOG.Text = "COG(°):";
            // 
            // labelHeading
            // 
            this.labelHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.labelHeading.ForeColor = System.Drawing.Color.Blue;
            this.labelHeading.Location = new System.Drawing.Point(153, 337);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.Size = new System.Drawing.Size(88, 20);
            this.labelHeading.TabIndex = 66;
            this.labelHeading.Text = "Heading(°):";
            // 
            // textBoxRoll
            // 
            this.textBoxRoll.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxRoll.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxRoll.Location = new System.Drawing.Point(410, 353);
            this.textBoxRoll.Multiline = true;
            this.textBoxRoll.Name = "textBoxRoll";
            this.textBoxRoll.Size = new System.Drawing.Size(75, 19);
            this.textBoxRoll.TabIndex = 58;
            this.textBoxRoll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPitch
            // 
            this.textBoxPitch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxPitch.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxPitch.Location = new System.Drawing.Point(410, 335);
            this.textBoxPitch.Multiline = true;
            this.textBoxPitch.Name = "textBoxPitch";
            this.textBoxPitch.Size = new System.Drawing.Size(75, 19);
            this.textBoxPitch.TabIndex = 57;
            this.textBoxPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxSpeed
            // 
            this.textBoxSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSpeed.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxSpeed.Location = new System.Drawing.Point(410, 391);
            this.textBoxSpeed.Multiline = true;
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.Size = new System.Drawing.Size(75, 19);
            this.textBoxSpeed.TabIndex = 56;
            this.textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxROT
            // 
            this.textBoxROT.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxROT.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxROT.Location = new System.Drawing.Point(247, 372);
            this.textBoxROT.Multiline = true;
            this.textBoxROT.Name = "textBoxROT";
            this.textBoxROT.Size = new System.Drawing.Size(75, 19);
            this.textBoxROT.TabIndex = 55;
            this.textBoxROT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxCOG
            // 
            this.textBoxCOG.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxCOG.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxCOG.Location = new System.Drawing.Point(247, 354);
            this.textBoxCOG.Multiline = true;
            this.textBoxCOG.Name = "textBoxCOG";
            this.textBoxCOG.Size = new System.Drawing.Size(75, 19);
            this.textBoxCOG.TabIndex = 54;
            this.textBoxCOG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxHeading
            // 
            this.textBoxHeading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxHeading.Font = new System.Drawing.Font("Verdana", 9F);
            this.textBoxHeading.Location = new System.Drawing.Point(247, 336);
            this.textBoxHeading.Multiline = true;
            this.textBoxHeading.Name = "textBoxHeading";
            this.textBoxHeading.Size = new System.Drawing.Size(75, 19);
            this.textBoxHeading.TabIndex = 53;
            this.textBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // HeadingStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "HeadingStatusControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        protected CustomControls.CustomPanel panelVectorDashboardSpeed;
        protected CustomControls.CustomPanel panelVectorDashboardROT;
        protected CustomControls.CustomPanel panelVectorDashboard;
        private Label labelSpeed;
        /// <summary>
        /// Items are plain strings with no initial selection, so SelectedIndex starts at -1.
        /// </summary>
        protected ComboBox comboBoxSpeedType;
        protected TextBox textBoxHeave;
        private Label labelHeave;
        private Label labelRoll;
        private Label labelPitch;
        private Label labelROT;
        private Label labelCOG;
        private Label labelHeading;
        protected TextBox textBoxRoll;
        protected TextBox textBoxPitch;
        protected TextBox textBoxSpeed;
        protected TextBox textBoxROT;
        protected TextBox textBoxCOG;
        protected TextBox textBoxHeading;
        protected Panel panel2;
        private Label labelYAW;
        protected TextBox textBoxYAW;
        protected Label labelRawXYTilt;
        protected Label labelHeadingType;
        private Label labelROT_Head;
        private Label labelHeadingCOG_Head;
        private Label labelSpeed_Head;

        #endregion
    }
}
