/*
 * Builds a fixed heading-status layout: a title bar with a close button above a scrolling panel
 * holding three custom drawing panels and text boxes for heading, COG, ROT, pitch, roll, yaw,
 * heave and speed; this class sets no values and wires no events.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace PM3
{
    public class HeadingStatusControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected controls are reachable from derived classes; the private labels only carry
        /// fixed captions.
        /// </summary>
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        protected CustomControls.CustomPanel panelVectorDashboardSpeed;
        protected CustomControls.CustomPanel panelVectorDashboardROT;
        protected CustomControls.CustomPanel panelVectorDashboard;
        protected TextBox textBoxHeave;
        private Label labelHeave;
        private Label labelRoll;
        private Label labelPitch;
        private Label labelROT;
        private Label labelCOG;
        private Label labelHeading;
        protected TextBox textBoxRoll;
        protected TextBox textBoxPitch;
        protected TextBox textBoxROT;
        protected TextBox textBoxHeading;
        protected ComboBox comboBoxSpeedType;
        protected TextBox textBoxSpeed;
        protected TextBox textBoxCOG;
        protected Panel panel2;
        protected TextBox textBoxYAW;
        private Label labelYAW;
        private Label label1;
        private Label labelROT_Head;
        private Label labelHeadingCOG_Head;
        private Label labelSpeed_Head;

        public HeadingStatusControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the container only on an explicit Dispose, not during finalization, then lets
        /// the base release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while children are placed, then resumes without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.labelTitle = new Label();
            this.buttonClose = new Button();
            this.comboBoxSpeedType = new ComboBox();
            this.textBoxHeave = new TextBox();
            this.labelHeave = new Label();
            this.labelRoll = new Label();
            this.labelPitch = new Label();
            this.labelROT = new Label();
            this.labelCOG = new Label();
            this.labelHeading = new Label();
            this.textBoxRoll = new TextBox();
            this.textBoxPitch = new TextBox();
            this.textBoxSpeed = new TextBox();
            this.textBoxROT = new TextBox();
            this.textBoxCOG = new TextBox();
            this.textBoxHeading = new TextBox();
            this.panel2 = new Panel();
            this.labelSpeed_Head = new Label();
            this.labelROT_Head = new Label();
            this.labelHeadingCOG_Head = new Label();
            this.panelVectorDashboardSpeed = new CustomControls.CustomPanel();
            this.panelVectorDashboard = new CustomControls.CustomPanel();
            this.panelVectorDashboardROT = new CustomControls.CustomPanel();
            this.textBoxYAW = new TextBox();
            this.label1 = new Label();
            this.labelYAW = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Cornsilk;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(283, 20);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.labelTitle.Location = new Point(4, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(208, 14);
            this.labelTitle.Text = "Heading - Status";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = Color.Cornsilk;
            this.buttonClose.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.buttonClose.Location = new Point(260, 1);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(18, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            // 
            // comboBoxSpeedType
            // 
            this.comboBoxSpeedType.Font = new Font("Verdana", 7.25F, FontStyle.Regular);
            this.comboBoxSpeedType.Items.Add("m/s");
            this.comboBoxSpeedType.Items.Add("km/h");
            this.comboBoxSpeedType.Items.Add("mph");
            this.comboBoxSpeedType.Items.Add("knots");
            this.comboBoxSpeedType.Location = new Point(149, 247);
            this.comboBoxSpeedType.Name = "comboBoxSpeedType";
            this.comboBoxSpeedType.Size = new Size(55, 18);
            this.comboBoxSpeedType.TabIndex = 44;
            // 
            // textBoxHeave
            // 
            this.textBoxHeave.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxHeave.Location = new Point(93, 222);
            this.textBoxHeave.Multiline = true;
            this.textBoxHeave.Name = "textBoxHeave";
            this.textBoxHeave.Size = new Size(58, 19);
            this.textBoxHeave.TabIndex = 45;
            this.textBoxHeave.TextAlign = HorizontalAlignment.Right;
            // 
            // labelHeave
            // 
            this.labelHeave.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.labelHeave.Location = new Point(16, 222);
            this.labelHeave.Name = "labelHeave";
            this.labelHeave.Size = new Size(101, 19);
            this.labelHeave.Text = "Heave(m):";
            // 
            // labelRoll
            // 
            this.labelRoll.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.labelRoll.Location = new Point(165, 188);
            this.labelRoll.Name = "labelRoll";
            this.labelRoll.Size = new Size(74, 20);
            this.labelRoll.Text = "Roll(°):";
            // 
            // labelPitch
            // 
            this.labelPitch.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.labelPitch.Location = new Point(160, 168);
            this.labelPitch.Name = "labelPitch";
            this.labelPitch.Size = new Size(73, 20);
            this.labelPitch.Text = "Pitch(°):";
            // 
            // labelROT
            // 
            this.labelROT.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.labelROT.Location = new Point(21, 205);
            this.labelROT.Name = "labelROT";
            this.labelROT.Size = new Size(81, 20);
            this.labelROT.Text = "ROT(°/s):";
            // 
            // labelCOG
            // 
            this.labelCOG.Font = new Font("Verdana", 8F, FontStyle.Bold);
            this.labelCOG.ForeColor = Color.Orange;
            this.labelCOG.Location = new Point(27, 188);
            this.labelCOG.Name = "labelCOG";
            this.labelCOG.Size = new Size(83, 20);
            this.labelCOG.Text = "COG(°):";
            // 
            // labelHeading
            // 
            this.labelHeading.Font = new Font("Verdana", 8F, FontStyle.Bold);
            this.labelHeading.ForeColor = Color.Blue;
            this.labelHeading.Location = new Point(3, 170);
            this.labelHeading.Name = "labelHeading";
            this.labelHeading.Size = new Size(106, 20);
            this.labelHeading.Text = "Heading(°):";
            // 
            // textBoxRoll
            // 
            this.textBoxRoll.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxRoll.Location = new Point(221, 187);
            this.textBoxRoll.Multiline = true;
            this.textBoxRoll.Name = "textBoxRoll";
            this.textBoxRoll.Size = new Size(58, 19);
            this.textBoxRoll.TabIndex = 43;
            this.textBoxRoll.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxPitch
            // 
            this.textBoxPitch.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxPitch.Location = new Point(221, 169);
            this.textBoxPitch.Multiline = true;
            this.textBoxPitch.Name = "textBoxPitch";
            this.textBoxPitch.Size = new Size(58, 19);
            this.textBoxPitch.TabIndex = 42;
            this.textBoxPitch.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxSpeed
            // 
            this.textBoxSpeed.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxSpeed.Location = new Point(88, 247);
            this.textBoxSpeed.Multiline = true;
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.Size = new Size(60, 19);
            this.textBoxSpeed.TabIndex = 40;
            this.textBoxSpeed.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxROT
            // 
            this.textBoxROT.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxROT.Location = new Point(93, 205);
            this.textBoxROT.Multiline = true;
            this.textBoxROT.Name = "textBoxROT";
            this.textBoxROT.Size = new Size(58, 19);
            this.textBoxROT.TabIndex = 39;
            this.textBoxROT.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxCOG
            // 
            this.textBoxCOG.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxCOG.Location = new Point(93, 187);
            this.textBoxCOG.Multiline = true;
            this.textBoxCOG.Name = "textBoxCOG";
            this.textBoxCOG.Size = new Size(58, 19);
            this.textBoxCOG.TabIndex = 37;
            this.textBoxCOG.TextAlign = HorizontalAlignment.Right;
            // 
            // textBoxHeading
            // 
            this.textBoxHeading.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxHeading.Location = new Point(93, 169);
            this.textBoxHeading.Multiline = true;
            this.textBoxHeading.Name = "textBoxHeading";
            this.textBoxHeading.Size = new Size(58, 19);
            this.textBoxHeading.TabIndex = 35;
            this.textBoxHeading.TextAlign = HorizontalAlignment.Right;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top;
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.textBoxSpeed);
            this.panel2.Controls.Add(this.labelSpeed_Head);
            this.panel2.Controls.Add(this.labelROT_Head);
            this.panel2.Controls.Add(this.labelHeadingCOG_Head);
            this.panel2.Controls.Add(this.panelVectorDashboardSpeed);
            this.panel2.Controls.Add(this.panelVectorDashboard);
            this.panel2.Controls.Add(this.panelVectorDashboardROT);
            this.panel2.Controls.Add(this.textBoxHeave);
            this.panel2.Controls.Add(this.textBoxRoll);
            this.panel2.Controls.Add(this.textBoxPitch);
            this.panel2.Controls.Add(this.textBoxYAW);
            this.panel2.Controls.Add(this.textBoxROT);
            this.panel2.Controls.Add(this.textBoxCOG);
            this.panel2.Controls.Add(this.textBoxHeading);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.labelYAW);
            this.panel2.Controls.Add(this.comboBoxSpeedType);
            this.panel2.Controls.Add(this.labelHeave);
            this.panel2.Controls.Add(this.labelRoll);
            this.panel2.Controls.Add(this.labelPitch);
            this.panel2.Controls.Add(this.labelROT);
            this.panel2.Controls.Add(this.labelCOG);
            this.panel2.Controls.Add(this.labelHeading);
            this.panel2.Location = new Point(0, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(285, 274);
            // 
            // labelSpeed_Head
            // 
            this.labelSpeed_Head.Font = new Font("Courier New", 9F, FontStyle.Regular);
            this.labelSpeed_Head.Location = new Point(173, 87);
            this.labelSpeed_Head.Name = "labelSpeed_Head";
            this.labelSpeed_Head.Size = new Size(82, 13);
            this.labelSpeed_Head.Text = "Speed(m/s)";
            // 
            // labelROT_Head
            // 
            this.labelROT_Head.Font = new Font("Courier New", 9F, FontStyle.Regular);
            this.labelROT_Head.Location = new Point(180, 2);
            this.labelROT_Head.Name = "labelROT_Head";
            this.labelROT_Head.Size = new Size(82, 13);
            this.labelROT_Head.Text = "ROT(°/s)";
            // 
            // labelHeadingCOG_Head
            // 
            this.labelHeadingCOG_Head.Font = new Font("Courier New", 9F, FontStyle.Regular);
            this.labelHeadingCOG_Head.Location = new Point(29, 2);
            this.labelHeadingCOG_Head.Name = "labelHeadingCOG_Head";
            this.labelHeadingCOG_Head.Size = new Size(113, 15);
            this.labelHeadingCOG_Head.Text = "Heading/COG(°)";
            // 
            // panelVectorDashboardSpeed
            // 
            this.panelVectorDashboardSpeed.Location = new Point(164, 103);
            this.panelVectorDashboardSpeed.Name = "panelVectorDashboardSpeed";
            this.panelVectorDashboardSpeed.Size = new Size(91, 60);
            // 
            // panelVectorDashboard
            // 
            this.panelVectorDashboard.Location = new Point(12, 18);
            this.panelVectorDashboard.Name = "panelVectorDashboard";
            this.panelVectorDashboard.Size = new Size(145, 145);
            // 
            // panelVectorDashboardROT
            // 
            this.panelVectorDashboardROT.Location = new Point(164, 19);
            this.panelVectorDashboardROT.Name = "panelVectorDashboardROT";
            this.panelVectorDashboardROT.Size = new Size(91, 60);
            // 
            // textBoxYAW
            // 
            this.textBoxYAW.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.textBoxYAW.Location = new Point(221, 205);
            this.textBoxYAW.Multiline = true;
            this.textBoxYAW.Name = "textBoxYAW";
            this.textBoxYAW.Size = new Size(58, 19);
            this.textBoxYAW.TabIndex = 52;
            this.textBoxYAW.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.label1.Location = new Point(37, 249);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 20);
            this.label1.Text = "Speed:";
            // 
            // labelYAW
            // 
            this.labelYAW.Font = new Font("Verdana", 8F, FontStyle.Regular);
            this.labelYAW.Location = new Point(161, 207);
            this.labelYAW.Name = "labelYAW";
            this.labelYAW.Size = new Size(74, 19);
            this.labelYAW.Text = "YAW(°):";
            // 
            // HeadingStatusControl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "HeadingStatusControl";
            this.Size = new Size(285, 297);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
