namespace PM3
{
    partial class PositionControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelBottomControls = new System.Windows.Forms.Panel();
            this.pictureBoxBDSLED = new System.Windows.Forms.PictureBox();
            this.labelBDSStatus = new System.Windows.Forms.Label();
            this.pictureBoxGALLED = new System.Windows.Forms.PictureBox();
            this.labelGALStatus = new System.Windows.Forms.Label();
            this.pictureBoxGLOLED = new System.Windows.Forms.PictureBox();
            this.labelGLOStatus = new System.Windows.Forms.Label();
            this.pictureBoxCommsLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxGPSLED = new System.Windows.Forms.PictureBox();
            this.pictureBoxDiffLED = new System.Windows.Forms.PictureBox();
            this.labelCommunicationsStatus = new System.Windows.Forms.Label();
            this.labelGPSStatus = new System.Windows.Forms.Label();
            this.labelDifferentialStatus = new System.Windows.Forms.Label();
            this.pictureBoxHeadingLED = new System.Windows.Forms.PictureBox();
            this.labelHeadingStatus = new System.Windows.Forms.Label();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelBottomControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBDSLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGALLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGLOLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommsLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGPSLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiffLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeadingLED)).BeginInit();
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
            this.panel1.TabIndex = 120;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "GNSS - Position";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttonClose.Location = new System.Drawing.Point(676, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(21, 20);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelBottomControls);
            this.panel2.Controls.Add(this.propertiesControlView1);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(699, 468);
            this.panel2.TabIndex = 121;
            // 
            // panelBottomControls
            // 
            this.panelBottomControls.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.panelBottomControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottomControls.Controls.Add(this.pictureBoxBDSLED);
            this.panelBottomControls.Controls.Add(this.labelBDSStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxGALLED);
            this.panelBottomControls.Controls.Add(this.labelGALStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxGLOLED);
            this.panelBottomControls.Controls.Add(this.labelGLOStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxCommsLED);
            this.panelBottomControls.Controls.Add(this.pictureBoxGPSLED);
            this.panelBottomControls.Controls.Add(this.pictureBoxDiffLED);
            this.panelBottomControls.Controls.Add(this.labelCommunicationsStatus);
            this.panelBottomControls.Controls.Add(this.labelGPSStatus);
            this.panelBottomControls.Controls.Add(this.labelDifferentialStatus);
            this.panelBottomControls.Controls.Add(this.pictureBoxHeadingLED);
            this.panelBottomControls.Controls.Add(this.labelHeadingStatus);
            this.panelBottomControls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelBottomControls.Location = new System.Drawing.Point(151, 397);
            this.panelBottomControls.Name = "panelBottomControls";
            this.panelBottomControls.Size = new System.Drawing.Size(406, 60);
            this.panelBottomControls.TabIndex = 95;
            // 
            // pictureBoxBDSLED
            // 
            this.pictureBoxBDSLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBDSLED.Image")));
            this.pictureBoxBDSLED.Location = new System.Drawing.Point(309, 37);
            this.pictureBoxBDSLED.Name = "pictureBoxBDSLED";
            this.pictureBoxBDSLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBDSLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBDSLED.TabIndex = 14;
            this.pictureBoxBDSLED.TabStop = false;
            // 
            // labelBDSStatus
            // 
            this.labelBDSStatus.AutoSize = true;
            this.labelBDSStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelBDSStatus.Location = new System.Drawing.Point(324, 37);
            this.labelBDSStatus.Name = "labelBDSStatus";
            this.labelBDSStatus.Size = new System.Drawing.Size(51, 14);
            this.labelBDSStatus.TabIndex = 15;
            this.labelBDSStatus.Text = "BeiDou";
            // 
            // pictureBoxGALLED
            // 
            this.pictureBoxGALLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGALLED.Image")));
            this.pictureBoxGALLED.Location = new System.Drawing.Point(221, 37);
            this.pictureBoxGALLED.Name = "pictureBoxGALLED";
            this.pictureBoxGALLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxGALLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGALLED.TabIndex = 12;
            this.pictureBoxGALLED.TabStop = false;
            // 
            // labelGALStatus
            // 
            this.labelGALStatus.AutoSize = true;
            this.labelGALStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelGALStatus.Location = new System.Drawing.Point(236, 37);
            this.labelGALStatus.Name = "labelGALStatus";
            this.labelGALStatus.Size = new System.Drawing.Size(49, 14);
            this.labelGALStatus.TabIndex = 13;
            this.labelGALStatus.Text = "Galileo";
            // 
            // pictureBoxGLOLED
            // 
            this.pictureBoxGLOLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGLOLED.Image")));
            this.pictureBoxGLOLED.Location = new System.Drawing.Point(126, 37);
            this.pictureBoxGLOLED.Name = "pictureBoxGLOLED";
            this.pictureBoxGLOLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxGLOLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGLOLED.TabIndex = 10;
            this.pictureBoxGLOLED.TabStop = false;
            // 
            // labelGLOStatus
            // 
            this.labelGLOStatus.AutoSize = true;
            this.labelGLOStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelGLOStatus.Location = new System.Drawing.Point(141, 37);
            this.labelGLOStatus.Name = "labelGLOStatus";
            this.labelGLOStatus.Size = new System.Drawing.Size(57, 14);
            this.labelGLOStatus.TabIndex = 11;
            this.labelGLOStatus.Text = "Glonass";
            // 
            // pictureBoxCommsLED
            // 
            this.pictureBoxCommsLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCommsLED.Image")));
            this.pictureBoxCommsLED.Location = new System.Drawing.Point(83, 7);
            this.pictureBoxCommsLED.Name = "pictureBoxCommsLED";
            this.pictureBoxCommsLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCommsLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCommsLED.TabIndex = 0;
            this.pictureBoxCommsLED.TabStop = false;
            // 
            // pictureBoxGPSLED
            // 
            this.pictureBoxGPSLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxGPSLED.Image")));
            this.pictureBoxGPSLED.Location = new System.Drawing.Point(49, 37);
            this.pictureBoxGPSLED.Name = "pictureBoxGPSLED";
            this.pictureBoxGPSLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxGPSLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxGPSLED.TabIndex = 1;
            this.pictureBoxGPSLED.TabStop = false;
            // 
            // pictureBoxDiffLED
            // 
            this.pictureBoxDiffLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDiffLED.Image")));
            this.pictureBoxDiffLED.Location = new System.Drawing.Point(187, 7);
            this.pictureBoxDiffLED.Name = "pictureBoxDiffLED";
            this.pictureBoxDiffLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDiffLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDiffLED.TabIndex = 2;
            this.pictureBoxDiffLED.TabStop = false;
            // 
            // labelCommunicationsStatus
            // 
            this.labelCommunicationsStatus.AutoSize = true;
            this.labelCommunicationsStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelCommunicationsStatus.Location = new System.Drawing.Point(100, 7);
            this.labelCommunicationsStatus.Name = "labelCommunicationsStatus";
            this.labelCommunicationsStatus.Size = new System.Drawing.Size(54, 14);
            this.labelCommunicationsStatus.TabIndex = 3;
            this.labelCommunicationsStatus.Text = "COMMS";
            // 
            // labelGPSStatus
            // 
            this.labelGPSStatus.AutoSize = true;
            this.labelGPSStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelGPSStatus.Location = new System.Drawing.Point(64, 37);
            this.labelGPSStatus.Name = "labelGPSStatus";
            this.labelGPSStatus.Size = new System.Drawing.Size(32, 14);
            this.labelGPSStatus.TabIndex = 4;
            this.labelGPSStatus.Text = "GPS";
            // 
            // labelDifferentialStatus
            // 
            this.labelDifferentialStatus.AutoSize = true;
            this.labelDifferentialStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelDifferentialStatus.Location = new System.Drawing.Point(203, 7);
            this.labelDifferentialStatus.Name = "labelDifferentialStatus";
            this.labelDifferentialStatus.Size = new System.Drawing.Size(35, 14);
            this.labelDifferentialStatus.TabIndex = 5;
            this.labelDifferentialStatus.Text = "DIFF";
            // 
            // pictureBoxHeadingLED
            // 
            this.pictureBoxHeadingLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeadingLED.Image")));
            this.pictureBoxHeadingLED.Location = new System.Drawing.Point(284, 7);
            this.pictureBoxHeadingLED.Name = "pictureBoxHeadingLED";
            this.pictureBoxHeadingLED.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxHeadingLED.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxHeadingLED.TabIndex = 7;
            this.pictureBoxHeadingLED.TabStop = false;
            // 
            // labelHeadingStatus
            // 
            this.labelHeadingStatus.AutoSize = true;
            this.labelHeadingStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.labelHeadingStatus.Location = new System.Drawing.Point(300, 7);
            this.labelHeadingStatus.Name = "labelHeadingStatus";
            this.labelHeadingStatus.Size = new System.Drawing.Size(34, 14);
            this.labelHeadingStatus.TabIndex = 9;
            this.labelHeadingStatus.Text = "HDG";
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.propertiesControlView1.button1_Text = "Browse";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.propertiesControlView1.label1_Text = "Title";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 9F);
            this.propertiesControlView1.Location = new System.Drawing.Point(151, 3);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(406, 381);
            this.propertiesControlView1.TabIndex = 1;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // PositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "PositionControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelBottomControls.ResumeLayout(false);
            this.panelBottomControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBDSLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGALLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGLOLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommsLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGPSLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiffLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeadingLED)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Winform Control Declerations
        protected CustomControls.PropertiesControlView propertiesControlView1;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panelBottomControls;
        protected System.Windows.Forms.PictureBox pictureBoxCommsLED;
        protected System.Windows.Forms.PictureBox pictureBoxGPSLED;
        protected System.Windows.Forms.PictureBox pictureBoxDiffLED;
        private System.Windows.Forms.Label labelCommunicationsStatus;
        private System.Windows.Forms.Label labelDifferentialStatus;
        protected System.Windows.Forms.PictureBox pictureBoxHeadingLED;
        protected System.Windows.Forms.Label labelHeadingStatus;
        protected System.Windows.Forms.PictureBox pictureBoxBDSLED;
        protected System.Windows.Forms.PictureBox pictureBoxGALLED;
        protected System.Windows.Forms.PictureBox pictureBoxGLOLED;
        protected System.Windows.Forms.Label labelGPSStatus;
        protected System.Windows.Forms.Label labelGLOStatus;
        protected System.Windows.Forms.Label labelGALStatus;
        protected System.Windows.Forms.Label labelBDSStatus;
        #endregion
    }
}
