using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    partial class PositionControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected CustomControls.PropertiesControlView propertiesControlView1;
        protected System.Windows.Forms.Panel panelBottomControls;
        private System.Windows.Forms.Label labelCommunicationsStatus;
        protected System.Windows.Forms.Label labelGPSStatus;
        private System.Windows.Forms.Label labelDifferentialStatus;
        protected System.Windows.Forms.PictureBox pictureBoxCommsLED;
        protected System.Windows.Forms.PictureBox pictureBoxGPSLED;
        protected System.Windows.Forms.PictureBox pictureBoxDiffLED;
        protected System.Windows.Forms.PictureBox pictureBoxDGPSLED;
        protected System.Windows.Forms.PictureBox pictureBoxHeadingLED;
        protected System.Windows.Forms.Label labelHeadingStatus;
        protected System.Windows.Forms.PictureBox pictureBoxGLOLED;
        protected System.Windows.Forms.Label labelGLOStatus;
        protected System.Windows.Forms.PictureBox pictureBoxBDSLED;
        protected System.Windows.Forms.Label labelBDSStatus;
        protected System.Windows.Forms.PictureBox pictureBoxGALLED;
        protected System.Windows.Forms.Label labelGALStatus;

        protected System.Windows.Forms.Label labelDGPSStatus;
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelBottomControls = new System.Windows.Forms.Panel();
            this.pictureBoxBDSLED = new System.Windows.Forms.PictureBox();
            this.labelBDSStatus = new System.Windows.Forms.Label();
            this.pictureBoxGALLED = new System.Windows.Forms.PictureBox();
            this.labelGALStatus = new System.Windows.Forms.Label();
            this.pictureBoxGLOLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxCommsLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxGPSLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxDiffLED = new System.Windows.Forms.PictureBox();
            this.labelCommunicationsStatus = new System.Windows.Forms.Label();
            this.labelDifferentialStatus = new System.Windows.Forms.Label();
            this.pictureBoxDGPSLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxHeadingLED = new System.Windows.Forms.PictureBox();
            this.labelDGPSStatus = new System.Windows.Forms.Label();
            this.labelHeadingStatus = new System.Windows.Forms.Label();
            this.labelGLOStatus = new System.Windows.Forms.Label();
            this.labelGPSStatus = new System.Windows.Forms.Label();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.panel1.SuspendLayout();
            this.panelBottomControls.SuspendLayout();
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
            this.labelTitle.Text = "GNSS - Position";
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
            // panelBottomControls
            // 
            this.panelBottomControls.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelBottomControls.Controls.Add(this.pictureBoxBDSLED);
            this.panelBottomControls.Controls.Add(this.labelBDSStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxGALLED);
            this.panelBottomControls.Controls.Add(this.labelGALStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxGLOLED);
            this.panelBottomControls.Controls.Add(this.pictureBoxCommsLED);
            this.panelBottomControls.Controls.Add(this.pictureBoxGPSLED);
            this.panelBottomControls.Controls.Add(this.pictureBoxDiffLED);
            this.panelBottomControls.Controls.Add(this.labelCommunicationsStatus);
            this.panelBottomControls.Controls.Add(this.labelDifferentialStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxHeadingLED);
            this.panelBottomControls.Controls.Add(this.labelHeadingStatus);
            this.panelBottomControls.Controls.Add(this.labelGLOStatus);
            this.panelBottomControls.Controls.Add(this.labelGPSStatus);
            this.panelBottomControls.Location = new System.Drawing.Point(0, 235);
            this.panelBottomControls.Name = "panelBottomControls";
            this.panelBottomControls.Size = new System.Drawing.Size(240, 34);
            // 
            // pictureBoxBDSLED
            // 
            this.pictureBoxBDSLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxBDSLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBDSLED.Image")));
            this.pictureBoxBDSLED.Location = new System.Drawing.Point(221, 19);
            this.pictureBoxBDSLED.Name = "pictureBoxBDSLED";
            this.pictureBoxBDSLED.Size = new System.Drawing.Size(12, 12);
            // 
            // labelBDSStatus
            // 
            this.labelBDSStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBDSStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelBDSStatus.Location = new System.Drawing.Point(176, 19);
            this.labelBDSStatus.Name = "labelBDSStatus";
            this.labelBDSStatus.Size = new System.Drawing.Size(49, 12);
            this.labelBDSStatus.Text = "BeiDou";
            // 
            // pictureBoxGALLED
            // 
            this.pictureBoxGALLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxGALLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGALLED.Image")));
            this.pictureBoxGALLED.Location = new System.Drawing.Point(156, 19);
            this.pictureBoxGALLED.Name = "pictureBoxGALLED";
            this.pictureBoxGALLED.Size = new System.Drawing.Size(12, 12);
            // 
            // labelGALStatus
            // 
            this.labelGALStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelGALStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelGALStatus.Location = new System.Drawing.Point(112, 19);
            this.labelGALStatus.Name = "labelGALStatus";
            this.labelGALStatus.Size = new System.Drawing.Size(59, 12);
            this.labelGALStatus.Text = "Galileo";
            // 
            // pictureBoxGLOLED
            // 
            this.pictureBoxGLOLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxGLOLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGLOLED.Image")));
            this.pictureBoxGLOLED.Location = new System.Drawing.Point(93, 19);
            this.pictureBoxGLOLED.Name = "pictureBoxGLOLED";
            this.pictureBoxGLOLED.Size = new System.Drawing.Size(12, 12);
            // 
            // pictureBoxCommsLED
            // 
            this.pictureBoxCommsLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxCommsLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCommsLED.Image")));
            this.pictureBoxCommsLED.Location = new System.Drawing.Point(59, 2);
            this.pictureBoxCommsLED.Name = "pictureBoxCommsLED";
            this.pictureBoxCommsLED.Size = new System.Drawing.Size(12, 12);
            // 
            // pictureBoxGPSLED
            // 
            this.pictureBoxGPSLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxGPSLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGPSLED.Image")));
            this.pictureBoxGPSLED.Location = new System.Drawing.Point(31, 20);
            this.pictureBoxGPSLED.Name = "pictureBoxGPSLED";
            this.pictureBoxGPSLED.Size = new System.Drawing.Size(12, 12);
            // 
            // pictureBoxDiffLED
            // 
            this.pictureBoxDiffLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxDiffLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDiffLED.Image")));
            this.pictureBoxDiffLED.Location = new System.Drawing.Point(123, 2);
            this.pictureBoxDiffLED.Name = "pictureBoxDiffLED";
            this.pictureBoxDiffLED.Size = new System.Drawing.Size(12, 12);
            // 
            // labelCommunicationsStatus
            // 
            this.labelCommunicationsStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCommunicationsStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelCommunicationsStatus.Location = new System.Drawing.Point(7, 1);
            this.labelCommunicationsStatus.Name = "labelCommunicationsStatus";
            this.labelCommunicationsStatus.Size = new System.Drawing.Size(50, 16);
            this.labelCommunicationsStatus.Text = "Comms";
            // 
            // labelDifferentialStatus
            // 
            this.labelDifferentialStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDifferentialStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelDifferentialStatus.Location = new System.Drawing.Point(89, 2);
            this.labelDifferentialStatus.Name = "labelDifferentialStatus";
            this.labelDifferentialStatus.Size = new System.Drawing.Size(31, 12);
            this.labelDifferentialStatus.Text = "Diff";
            // 
            // pictureBoxDGPSLED
            // 
            this.pictureBoxDGPSLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxDGPSLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDGPSLED.Image")));
            this.pictureBoxDGPSLED.Location = new System.Drawing.Point(112, 275);
            this.pictureBoxDGPSLED.Name = "pictureBoxDGPSLED";
            this.pictureBoxDGPSLED.Size = new System.Drawing.Size(12, 12);
            // 
            // pictureBoxHeadingLED
            // 
            this.pictureBoxHeadingLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxHeadingLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeadingLED.Image")));
            this.pictureBoxHeadingLED.Location = new System.Drawing.Point(212, 2);
            this.pictureBoxHeadingLED.Name = "pictureBoxHeadingLED";
            this.pictureBoxHeadingLED.Size = new System.Drawing.Size(12, 12);
            // 
            // labelDGPSStatus
            // 
            this.labelDGPSStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDGPSStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelDGPSStatus.Location = new System.Drawing.Point(64, 275);
            this.labelDGPSStatus.Name = "labelDGPSStatus";
            this.labelDGPSStatus.Size = new System.Drawing.Size(42, 15);
            this.labelDGPSStatus.Text = "Dgps";
            // 
            // labelHeadingStatus
            // 
            this.labelHeadingStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelHeadingStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelHeadingStatus.Location = new System.Drawing.Point(160, 1);
            this.labelHeadingStatus.Name = "labelHeadingStatus";
            this.labelHeadingStatus.Size = new System.Drawing.Size(52, 14);
            this.labelHeadingStatus.Text = "Heading";
            // 
            // labelGLOStatus
            // 
            this.labelGLOStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelGLOStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelGLOStatus.Location = new System.Drawing.Point(45, 19);
            this.labelGLOStatus.Name = "labelGLOStatus";
            this.labelGLOStatus.Size = new System.Drawing.Size(59, 12);
            this.labelGLOStatus.Text = "Glonass";
            // 
            // labelGPSStatus
            // 
            this.labelGPSStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelGPSStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelGPSStatus.Location = new System.Drawing.Point(0, 19);
            this.labelGPSStatus.Name = "labelGPSStatus";
            this.labelGPSStatus.Size = new System.Drawing.Size(42, 15);
            this.labelGPSStatus.Text = " Gps";
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.propertiesControlView1.button1_Text = "Browse";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.propertiesControlView1.label1_Text = "Title";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.propertiesControlView1.Location = new System.Drawing.Point(0, 20);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(240, 215);
            this.propertiesControlView1.TabIndex = 1;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // PositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.panelBottomControls);
            this.Controls.Add(this.propertiesControlView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelDGPSStatus);
            this.Controls.Add(this.pictureBoxDGPSLED);
            this.Name = "PositionControl";
            this.Size = new System.Drawing.Size(240, 302);
            this.panel1.ResumeLayout(false);
            this.panelBottomControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
