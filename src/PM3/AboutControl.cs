/*
 * Builds the About screen: a cornsilk title strip with a close button, the manufacturer and
 * application logos with the version label, and one read-only row per receiver version or
 * subscription value. The subscriptions box sits below a blank row so it can grow upward.
 */
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// The fields are protected, so a derived class can reach every label and text box. The control
    /// is 240 by 340 pixels and scrolls when its content does not fit.
    /// </summary>
    public class AboutControl : UserControl
    {
        /// <summary>
        /// Nothing in this class assigns components. The null check in Dispose covers that case.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.PictureBox pictureBoxHemisphereLogo;
        protected System.Windows.Forms.PictureBox pictureBoxPocketMaxBean;
        protected System.Windows.Forms.Label labelPocketMaxVersionInfo;
        protected System.Windows.Forms.Label labelApplication1;
        protected System.Windows.Forms.TextBox textBoxApplication1;
        protected System.Windows.Forms.Label labelApplication2;
        protected System.Windows.Forms.TextBox textBoxApplication2;
        protected System.Windows.Forms.Label labelSerialNumber;
        protected System.Windows.Forms.TextBox textBoxSerialNumber;
        protected System.Windows.Forms.Label labelSysver;
        protected System.Windows.Forms.TextBox textBoxSysver;
        protected System.Windows.Forms.Label labelReceiverEngine;
        protected System.Windows.Forms.TextBox textBoxReceiverEngine;
        protected System.Windows.Forms.Label labelDeviceVersion;
        protected System.Windows.Forms.TextBox textBoxControlSoftware;
        protected System.Windows.Forms.Label labelDSPVersion;
        protected System.Windows.Forms.TextBox textBoxDSPVersion;
        protected System.Windows.Forms.Label labelBeaconEngine;
        protected System.Windows.Forms.TextBox textBoxBeaconEngine;
        protected System.Windows.Forms.Label labelRxSubscriptions;
        protected System.Windows.Forms.TextBox textBoxRxSubscriptions;

        /// <summary>
        /// Every child control exists and is placed only after InitializeComponent returns.
        /// </summary>
        public AboutControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Components are released only on explicit disposal (disposing is true). The base class
        /// then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are set up and resumed at the end. Rows step 21
        /// pixels, for example labels at y 125, 146 and so on up to 272. Each box sits 3 pixels
        /// above its label and at x 106. The Subscriptions row at 314 skips one step (293). Dpi
        /// scaling from a base of 96 resizes all of this on other screens.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pictureBoxHemisphereLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxPocketMaxBean = new System.Windows.Forms.PictureBox();
            this.labelPocketMaxVersionInfo = new System.Windows.Forms.Label();
            this.labelApplication1 = new System.Windows.Forms.Label();
            this.textBoxApplication1 = new System.Windows.Forms.TextBox();
            this.labelApplication2 = new System.Windows.Forms.Label();
            this.textBoxApplication2 = new System.Windows.Forms.TextBox();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.labelSysver = new System.Windows.Forms.Label();
            this.textBoxSysver = new System.Windows.Forms.TextBox();
            this.labelReceiverEngine = new System.Windows.Forms.Label();
            this.textBoxReceiverEngine = new System.Windows.Forms.TextBox();
            this.labelDeviceVersion = new System.Windows.Forms.Label();
            this.textBoxControlSoftware = new System.Windows.Forms.TextBox();
            this.labelDSPVersion = new System.Windows.Forms.Label();
            this.textBoxDSPVersion = new System.Windows.Forms.TextBox();
            this.labelBeaconEngine = new System.Windows.Forms.Label();
            this.textBoxBeaconEngine = new System.Windows.Forms.TextBox();
            this.labelRxSubscriptions = new System.Windows.Forms.Label();
            this.textBoxRxSubscriptions = new System.Windows.Forms.TextBox();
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
            this.labelTitle.Text = "About";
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
            // pictureBoxHemisphereLogo
            // 
            this.pictureBoxHemisphereLogo.Location = new System.Drawing.Point(20, 26);
            this.pictureBoxHemisphereLogo.Name = "pictureBoxHemisphereLogo";
            this.pictureBoxHemisphereLogo.Size = new System.Drawing.Size(200, 50);
            this.pictureBoxHemisphereLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pictureBoxPocketMaxBean
            // 
            this.pictureBoxPocketMaxBean.Location = new System.Drawing.Point(4, 80);
            this.pictureBoxPocketMaxBean.Name = "pictureBoxPocketMaxBean";
            this.pictureBoxPocketMaxBean.Size = new System.Drawing.Size(48, 36);
            this.pictureBoxPocketMaxBean.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelPocketMaxVersionInfo
            // 
            this.labelPocketMaxVersionInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.labelPocketMaxVersionInfo.Location = new System.Drawing.Point(56, 90);
            this.labelPocketMaxVersionInfo.Name = "labelPocketMaxVersionInfo";
            this.labelPocketMaxVersionInfo.Size = new System.Drawing.Size(180, 16);
            // 
            // labelApplication1
            // 
            this.labelApplication1.Location = new System.Drawing.Point(4, 125);
            this.labelApplication1.Name = "labelApplication1";
            this.labelApplication1.Size = new System.Drawing.Size(100, 14);
            this.labelApplication1.Text = "Application 1:";
            // 
            // textBoxApplication1
            // 
            this.textBoxApplication1.BackColor = System.Drawing.Color.White;
            this.textBoxApplication1.Location = new System.Drawing.Point(106, 122);
            this.textBoxApplication1.Name = "textBoxApplication1";
            this.textBoxApplication1.ReadOnly = true;
            this.textBoxApplication1.Size = new System.Drawing.Size(130, 20);
            this.textBoxApplication1.TabIndex = 2;
            // 
            // labelApplication2
            // 
            this.labelApplication2.Location = new System.Drawing.Point(4, 146);
            this.labelApplication2.Name = "labelApplication2";
            this.labelApplication2.Size = new System.Drawing.Size(100, 14);
            this.labelApplication2.Text = "Application 2:";
            // 
            // textBoxApplication2
            // 
            this.textBoxApplication2.BackColor = System.Drawing.Color.White;
            this.textBoxApplication2.Location = new System.Drawing.Point(106, 143);
            this.textBoxApplication2.Name = "textBoxApplication2";
            this.textBoxApplication2.ReadOnly = true;
            this.textBoxApplication2.Size = new System.Drawing.Size(130, 20);
            this.textBoxApplication2.TabIndex = 3;
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.Location = new System.Drawing.Point(4, 167);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(100, 14);
            this.labelSerialNumber.Text = "Serial Number:";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.BackColor = System.Drawing.Color.White;
            this.textBoxSerialNumber.Location = new System.Drawing.Point(106, 164);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(130, 20);
            this.textBoxSerialNumber.TabIndex = 4;
            // 
            // labelSysver
            // 
            this.labelSysver.Location = new System.Drawing.Point(4, 188);
            this.labelSysver.Name = "labelSysver";
            this.labelSysver.Size = new System.Drawing.Size(100, 14);
            this.labelSysver.Text = "System Version:";
            // 
            // textBoxSysver
            // 
            this.textBoxSysver.BackColor = System.Drawing.Color.White;
            this.textBoxSysver.Location = new System.Drawing.Point(106, 185);
            this.textBoxSysver.Name = "textBoxSysver";
            this.textBoxSysver.ReadOnly = true;
            this.textBoxSysver.Size = new System.Drawing.Size(130, 20);
            this.textBoxSysver.TabIndex = 5;
            // 
            // labelReceiverEngine
            // 
            this.labelReceiverEngine.Location = new System.Drawing.Point(4, 209);
            this.labelReceiverEngine.Name = "labelReceiverEngine";
            this.labelReceiverEngine.Size = new System.Drawing.Size(100, 14);
            this.labelReceiverEngine.Text = "Receiver Engine:";
            // 
            // textBoxReceiverEngine
            // 
            this.textBoxReceiverEngine.BackColor = System.Drawing.Color.White;
            this.textBoxReceiverEngine.Location = new System.Drawing.Point(106, 206);
            this.textBoxReceiverEngine.Name = "textBoxReceiverEngine";
            this.textBoxReceiverEngine.ReadOnly = true;
            this.textBoxReceiverEngine.Size = new System.Drawing.Size(130, 20);
            this.textBoxReceiverEngine.TabIndex = 6;
            // 
            // labelDeviceVersion
            // 
            this.labelDeviceVersion.Location = new System.Drawing.Point(4, 230);
            this.labelDeviceVersion.Name = "labelDeviceVersion";
            this.labelDeviceVersion.Size = new System.Drawing.Size(100, 14);
            this.labelDeviceVersion.Text = "Control Software:";
            // 
            // textBoxControlSoftware
            // 
            this.textBoxControlSoftware.BackColor = System.Drawing.Color.White;
            this.textBoxControlSoftware.Location = new System.Drawing.Point(106, 227);
            this.textBoxControlSoftware.Name = "textBoxControlSoftware";
            this.textBoxControlSoftware.ReadOnly = true;
            this.textBoxControlSoftware.Size = new System.Drawing.Size(130, 20);
            this.textBoxControlSoftware.TabIndex = 7;
            // 
            // labelDSPVersion
            // 
            this.labelDSPVersion.Location = new System.Drawing.Point(4, 251);
            this.labelDSPVersion.Name = "labelDSPVersion";
            this.labelDSPVersion.Size = new System.Drawing.Size(100, 14);
            this.labelDSPVersion.Text = "DSP Version:";
            // 
            // textBoxDSPVersion
            // 
            this.textBoxDSPVersion.BackColor = System.Drawing.Color.White;
            this.textBoxDSPVersion.Location = new System.Drawing.Point(106, 248);
            this.textBoxDSPVersion.Name = "textBoxDSPVersion";
            this.textBoxDSPVersion.ReadOnly = true;
            this.textBoxDSPVersion.Size = new System.Drawing.Size(130, 20);
            this.textBoxDSPVersion.TabIndex = 8;
            // 
            // labelBeaconEngine
            // 
            this.labelBeaconEngine.Location = new System.Drawing.Point(4, 272);
            this.labelBeaconEngine.Name = "labelBeaconEngine";
            this.labelBeaconEngine.Size = new System.Drawing.Size(100, 14);
            this.labelBeaconEngine.Text = "Beacon Engine:";
            // 
            // textBoxBeaconEngine
            // 
            this.textBoxBeaconEngine.BackColor = System.Drawing.Color.White;
            this.textBoxBeaconEngine.Location = new System.Drawing.Point(106, 269);
            this.textBoxBeaconEngine.Name = "textBoxBeaconEngine";
            this.textBoxBeaconEngine.ReadOnly = true;
            this.textBoxBeaconEngine.Size = new System.Drawing.Size(130, 20);
            this.textBoxBeaconEngine.TabIndex = 9;
            // 
            // labelRxSubscriptions
            // 
            this.labelRxSubscriptions.Location = new System.Drawing.Point(4, 314);
            this.labelRxSubscriptions.Name = "labelRxSubscriptions";
            this.labelRxSubscriptions.Size = new System.Drawing.Size(100, 14);
            this.labelRxSubscriptions.Text = "Subscriptions:";
            // 
            // textBoxRxSubscriptions
            // 
            this.textBoxRxSubscriptions.BackColor = System.Drawing.Color.White;
            this.textBoxRxSubscriptions.Location = new System.Drawing.Point(106, 311);
            this.textBoxRxSubscriptions.Name = "textBoxRxSubscriptions";
            this.textBoxRxSubscriptions.ReadOnly = true;
            this.textBoxRxSubscriptions.Size = new System.Drawing.Size(130, 20);
            this.textBoxRxSubscriptions.TabIndex = 10;
            // 
            // AboutControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Controls.Add(this.textBoxApplication1);
            this.Controls.Add(this.labelApplication1);
            this.Controls.Add(this.textBoxApplication2);
            this.Controls.Add(this.labelApplication2);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.labelSerialNumber);
            this.Controls.Add(this.textBoxSysver);
            this.Controls.Add(this.labelSysver);
            this.Controls.Add(this.textBoxReceiverEngine);
            this.Controls.Add(this.labelReceiverEngine);
            this.Controls.Add(this.textBoxControlSoftware);
            this.Controls.Add(this.labelDeviceVersion);
            this.Controls.Add(this.textBoxDSPVersion);
            this.Controls.Add(this.labelDSPVersion);
            this.Controls.Add(this.textBoxBeaconEngine);
            this.Controls.Add(this.labelBeaconEngine);
            this.Controls.Add(this.textBoxRxSubscriptions);
            this.Controls.Add(this.labelRxSubscriptions);
            this.Controls.Add(this.labelPocketMaxVersionInfo);
            this.Controls.Add(this.pictureBoxPocketMaxBean);
            this.Controls.Add(this.pictureBoxHemisphereLogo);
            this.Controls.Add(this.panel1);
            this.Name = "AboutControl";
            this.Size = new System.Drawing.Size(240, 340);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
