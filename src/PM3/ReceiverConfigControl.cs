/*
 * Builds a fixed 700 by 500 receiver settings panel: a title bar with a close button, a column of
 * seventeen signal check boxes, a properties list, a column of correction-source check boxes, two
 * reset buttons and a hidden "Resetting Receiver" notice. The constructor only lays out controls
 * and attaches no event handlers, so the protected fields are how a subclass reads the boxes,
 * fills the list and shows the notice during a reset.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CustomControls;

namespace PM3
{
    public class ReceiverConfigControl : UserControl
    {
       
        // Required designer variable.
        private IContainer components = null;
        protected PropertiesControlView propertiesControlView1;
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        private Panel panel2;
        protected Button buttonFactoryReset;
        protected Button buttonResetAlmanac;
        /// <summary>
        /// Starts hidden and sits over the properties list, so making it visible is what shows the
        /// reset notice.
        /// </summary>
        protected Panel panelResetStatus;
        protected Label label1;
        protected Label label2;
        protected CheckBox checkBoxLBAND;
        protected CheckBox checkBoxSBAS;
        protected CheckBox checkBoxROX;
        protected CheckBox checkBoxDFX;
        protected CheckBox checkBoxEDIF;
        protected CheckBox checkBoxCMR;
        protected CheckBox checkBoxRTCM3;
        protected CheckBox checkBoxRTCM2;
        protected CheckBox checkBoxBEIDOU;
        protected GroupBox groupBoxDiffIncludes;
        protected CheckBox checkBoxRTCM23;
        protected GroupBox groupBoxSignalIncludes;
        /// <summary>
        /// The signal boxes run from 1 at the top to 17 at the bottom and are created without
        /// caption text.
        /// </summary>
        protected CheckBox checkBoxSignal_2;
        protected CheckBox checkBoxSignal_1;
        protected CheckBox checkBoxSignal_17;
        protected CheckBox checkBoxSignal_16;
        protected CheckBox checkBoxSignal_15;
        protected CheckBox checkBoxSignal_14;
        protected CheckBox checkBoxSignal_13;
        protected CheckBox checkBoxSignal_12;
        protected CheckBox checkBoxSignal_11;
        protected CheckBox checkBoxSignal_10;
        protected CheckBox checkBoxSignal_9;
        protected CheckBox checkBoxSignal_8;
        protected CheckBox checkBoxSignal_7;
        protected CheckBox checkBoxSignal_6;
        protected CheckBox checkBoxSignal_5;
        protected CheckBox checkBoxSignal_4;
        protected CheckBox checkBoxSignal_3;
        protected CheckBox checkBoxATLAS;

        public ReceiverConfigControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Frees the designer container only on an explicit dispose and only when it exists;
        /// base.Dispose then releases the child controls.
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
            this.buttonFactoryReset = new System.Windows.Forms.Button();
            this.buttonResetAlmanac = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBoxSignalIncludes = new System.Windows.Forms.GroupBox();
            this.checkBoxSignal_17 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_16 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_15 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_14 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_13 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_12 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_11 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_10 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_9 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_8 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_7 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_6 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_5 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_4 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_3 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_2 = new System.Windows.Forms.CheckBox();
            this.checkBoxSignal_1 = new System.Windows.Forms.CheckBox();
            this.groupBoxDiffIncludes = new System.Windows.Forms.GroupBox();
            this.checkBoxATLAS = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM23 = new System.Windows.Forms.CheckBox();
            this.checkBoxBEIDOU = new System.Windows.Forms.CheckBox();
            this.checkBoxDFX = new System.Windows.Forms.CheckBox();
            this.checkBoxEDIF = new System.Windows.Forms.CheckBox();
            this.checkBoxCMR = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM3 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTCM2 = new System.Windows.Forms.CheckBox();
            this.checkBoxLBAND = new System.Windows.Forms.CheckBox();
            this.checkBoxSBAS = new System.Windows.Forms.CheckBox();
            this.checkBoxROX = new System.Windows.Forms.CheckBox();
            this.panelResetStatus = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.propertiesControlView1 = new CustomControls.PropertiesControlView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxSignalIncludes.SuspendLayout();
            this.groupBoxDiffIncludes.SuspendLayout();
            this.panelResetStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonFactoryReset
            // 
            this.buttonFactoryReset.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonFactoryReset.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonFactoryReset.Location = new System.Drawing.Point(92, 436);
            this.buttonFactoryReset.Name = "buttonFactoryReset";
            this.buttonFactoryReset.Size = new System.Drawing.Size(191, 26);
            this.buttonFactoryReset.TabIndex = 3;
            this.buttonFactoryReset.Text = "Factory Reset";
            // 
            // buttonResetAlmanac
            // 
            this.buttonResetAlmanac.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonResetAlmanac.Font = new System.Drawing.Font("Verdana", 9F);
            this.buttonResetAlmanac.Location = new System.Drawing.Point(343, 436);
            this.buttonResetAlmanac.Name = "buttonResetAlmanac";
            this.buttonResetAlmanac.Size = new System.Drawing.Size(191, 26);
            this.buttonResetAlmanac.TabIndex = 4;
            this.buttonResetAlmanac.Text = "Factory Reset Almanac";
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
            this.panel1.TabIndex = 123;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(4, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(208, 14);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Receiver Configuration";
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
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.groupBoxSignalIncludes);
            this.panel2.Controls.Add(this.groupBoxDiffIncludes);
            this.panel2.Controls.Add(this.panelResetStatus);
            this.panel2.Controls.Add(this.buttonResetAlmanac);
            this.panel2.Controls.Add(this.buttonFactoryReset);
            this.panel2.Controls.Add(this.propertiesControlView1);
            this.panel2.Location = new System.Drawing.Point(3, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 469);
            this.panel2.TabIndex = 124;
            // 
            // groupBoxSignalIncludes
            // 
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_17);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_16);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_15);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_14);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_13);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_12);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_11);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_10);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_9);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_8);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_7);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_6);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_5);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_4);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_3);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_2);
            this.groupBoxSignalIncludes.Controls.Add(this.checkBoxSignal_1);
            this.groupBoxSignalIncludes.Location = new System.Drawing.Point(6, 5);
            this.groupBoxSignalIncludes.Name = "groupBoxSignalIncludes";
            this.groupBoxSignalIncludes.Size = new System.Drawing.Size(123, 386);
            this.groupBoxSignalIncludes.TabIndex = 21;
            this.groupBoxSignalIncludes.TabStop = false;
            this.groupBoxSignalIncludes.Text = "Signal Includes";
            // 
            // checkBoxSignal_17
            // 
            this.checkBoxSignal_17.AutoSize = true;
            this.checkBoxSignal_17.Location = new System.Drawing.Point(12, 355);
            this.checkBoxSignal_17.Name = "checkBoxSignal_17";
            this.checkBoxSignal_17.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_17.TabIndex = 37;
            this.checkBoxSignal_17.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_16
            // 
            this.checkBoxSignal_16.AutoSize = true;
            this.checkBoxSignal_16.Location = new System.Drawing.Point(12, 335);
            this.checkBoxSignal_16.Name = "checkBoxSignal_16";
            this.checkBoxSignal_16.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_16.TabIndex = 36;
            this.checkBoxSignal_16.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_15
            // 
            this.checkBoxSignal_15.AutoSize = true;
            this.checkBoxSignal_15.Location = new System.Drawing.Point(12, 314);
            this.checkBoxSignal_15.Name = "checkBoxSignal_15";
            this.checkBoxSignal_15.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_15.TabIndex = 35;
            this.checkBoxSignal_15.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_14
            // 
            this.checkBoxSignal_14.AutoSize = true;
            this.checkBoxSignal_14.Location = new System.Drawing.Point(12, 292);
            this.checkBoxSignal_14.Name = "checkBoxSignal_14";
            this.checkBoxSignal_14.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_14.TabIndex = 34;
            this.checkBoxSignal_14.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_13
            // 
            this.checkBoxSignal_13.AutoSize = true;
            this.checkBoxSignal_13.Location = new System.Drawing.Point(12, 271);
            this.checkBoxSignal_13.Name = "checkBoxSignal_13";
            this.checkBoxSignal_13.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_13.TabIndex = 33;
            this.checkBoxSignal_13.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_12
            // 
            this.checkBoxSignal_12.AutoSize = true;
            this.checkBoxSignal_12.Location = new System.Drawing.Point(12, 251);
            this.checkBoxSignal_12.Name = "checkBoxSignal_12";
            this.checkBoxSignal_12.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_12.TabIndex = 32;
            this.checkBoxSignal_12.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_11
            // 
            this.checkBoxSignal_11.AutoSize = true;
            this.checkBoxSignal_11.Location = new System.Drawing.Point(12, 230);
            this.checkBoxSignal_11.Name = "checkBoxSignal_11";
            this.checkBoxSignal_11.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_11.TabIndex = 31;
            this.checkBoxSignal_11.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_10
            // 
            this.checkBoxSignal_10.AutoSize = true;
            this.checkBoxSignal_10.Location = new System.Drawing.Point(12, 208);
            this.checkBoxSignal_10.Name = "checkBoxSignal_10";
            this.checkBoxSignal_10.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_10.TabIndex = 30;
            this.checkBoxSignal_10.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_9
            // 
            this.checkBoxSignal_9.AutoSize = true;
            this.checkBoxSignal_9.Location = new System.Drawing.Point(12, 187);
            this.checkBoxSignal_9.Name = "checkBoxSignal_9";
            this.checkBoxSignal_9.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_9.TabIndex = 29;
            this.checkBoxSignal_9.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_8
            // 
            this.checkBoxSignal_8.AutoSize = true;
            this.checkBoxSignal_8.Location = new System.Drawing.Point(12, 167);
            this.checkBoxSignal_8.Name = "checkBoxSignal_8";
            this.checkBoxSignal_8.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_8.TabIndex = 28;
            this.checkBoxSignal_8.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_7
            // 
            this.checkBoxSignal_7.AutoSize = true;
            this.checkBoxSignal_7.Location = new System.Drawing.Point(12, 146);
            this.checkBoxSignal_7.Name = "checkBoxSignal_7";
            this.checkBoxSignal_7.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_7.TabIndex = 27;
            this.checkBoxSignal_7.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_6
            // 
            this.checkBoxSignal_6.AutoSize = true;
            this.checkBoxSignal_6.Location = new System.Drawing.Point(12, 124);
            this.checkBoxSignal_6.Name = "checkBoxSignal_6";
            this.checkBoxSignal_6.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_6.TabIndex = 26;
            this.checkBoxSignal_6.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_5
            // 
            this.checkBoxSignal_5.AutoSize = true;
            this.checkBoxSignal_5.Location = new System.Drawing.Point(12, 103);
            this.checkBoxSignal_5.Name = "checkBoxSignal_5";
            this.checkBoxSignal_5.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_5.TabIndex = 25;
            this.checkBoxSignal_5.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_4
            // 
            this.checkBoxSignal_4.AutoSize = true;
            this.checkBoxSignal_4.Location = new System.Drawing.Point(12, 83);
            this.checkBoxSignal_4.Name = "checkBoxSignal_4";
            this.checkBoxSignal_4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_4.TabIndex = 24;
            this.checkBoxSignal_4.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_3
            // 
            this.checkBoxSignal_3.AutoSize = true;
            this.checkBoxSignal_3.Location = new System.Drawing.Point(12, 62);
            this.checkBoxSignal_3.Name = "checkBoxSignal_3";
            this.checkBoxSignal_3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_3.TabIndex = 23;
            this.checkBoxSignal_3.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_2
            // 
            this.checkBoxSignal_2.AutoSize = true;
            this.checkBoxSignal_2.Location = new System.Drawing.Point(12, 40);
            this.checkBoxSignal_2.Name = "checkBoxSignal_2";
            this.checkBoxSignal_2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_2.TabIndex = 22;
            this.checkBoxSignal_2.UseVisualStyleBackColor = true;
            // 
            // checkBoxSignal_1
            // 
            this.checkBoxSignal_1.AutoSize = true;
            this.checkBoxSignal_1.Location = new System.Drawing.Point(12, 19);
            this.checkBoxSignal_1.Name = "checkBoxSignal_1";
            this.checkBoxSignal_1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSignal_1.TabIndex = 21;
            this.checkBoxSignal_1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDiffIncludes
            // 
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxATLAS);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxRTCM23);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxBEIDOU);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxDFX);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxEDIF);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxCMR);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxRTCM3);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxRTCM2);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxLBAND);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxSBAS);
            this.groupBoxDiffIncludes.Controls.Add(this.checkBoxROX);
            this.groupBoxDiffIncludes.Location = new System.Drawing.Point(561, 5);
            this.groupBoxDiffIncludes.Name = "groupBoxDiffIncludes";
            this.groupBoxDiffIncludes.Size = new System.Drawing.Size(123, 386);
            this.groupBoxDiffIncludes.TabIndex = 9;
            this.groupBoxDiffIncludes.TabStop = false;
            this.groupBoxDiffIncludes.Text = "Diff Includes";
            // 
            // checkBoxRTCM23
            // 
            this.checkBoxRTCM23.AutoSize = true;
            this.checkBoxRTCM23.Location = new System.Drawing.Point(13, 111);
            this.checkBoxRTCM23.Name = "checkBoxRTCM23";
            this.checkBoxRTCM23.Size = new System.Drawing.Size(66, 16);
            this.checkBoxRTCM23.TabIndex = 20;
            this.checkBoxRTCM23.Text = "RTCM_23";
            this.checkBoxRTCM23.UseVisualStyleBackColor = true;
            // 
            // checkBoxBEIDOU
            // 
            this.checkBoxBEIDOU.AutoSize = true;
            this.checkBoxBEIDOU.Location = new System.Drawing.Point(13, 249);
            this.checkBoxBEIDOU.Name = "checkBoxBEIDOU";
            this.checkBoxBEIDOU.Size = new System.Drawing.Size(60, 16);
            this.checkBoxBEIDOU.TabIndex = 19;
            this.checkBoxBEIDOU.Text = "BEIDOU";
            this.checkBoxBEIDOU.UseVisualStyleBackColor = true;
            // 
            // checkBoxDFX
            // 
            this.checkBoxDFX.AutoSize = true;
            this.checkBoxDFX.Location = new System.Drawing.Point(13, 180);
            this.checkBoxDFX.Name = "checkBoxDFX";
            this.checkBoxDFX.Size = new System.Drawing.Size(42, 16);
            this.checkBoxDFX.TabIndex = 18;
            this.checkBoxDFX.Text = "DFX";
            this.checkBoxDFX.UseVisualStyleBackColor = true;
            // 
            // checkBoxEDIF
            // 
            this.checkBoxEDIF.AutoSize = true;
            this.checkBoxEDIF.Location = new System.Drawing.Point(13, 157);
            this.checkBoxEDIF.Name = "checkBoxEDIF";
            this.checkBoxEDIF.Size = new System.Drawing.Size(48, 16);
            this.checkBoxEDIF.TabIndex = 17;
            this.checkBoxEDIF.Text = "EDIF";
            this.checkBoxEDIF.UseVisualStyleBackColor = true;
            // 
            // checkBoxCMR
            // 
            this.checkBoxCMR.AutoSize = true;
            this.checkBoxCMR.Location = new System.Drawing.Point(13, 203);
            this.checkBoxCMR.Name = "checkBoxCMR";
            this.checkBoxCMR.Size = new System.Drawing.Size(42, 16);
            this.checkBoxCMR.TabIndex = 16;
            this.checkBoxCMR.Text = "CMR";
            this.checkBoxCMR.UseVisualStyleBackColor = true;
            // 
            // checkBoxRTCM3
            // 
            this.checkBoxRTCM3.AutoSize = true;
            this.checkBoxRTCM3.Location = new System.Drawing.Point(13, 134);
            this.checkBoxRTCM3.Name = "checkBoxRTCM3";
            this.checkBoxRTCM3.Size = new System.Drawing.Size(54, 16);
            this.checkBoxRTCM3.TabIndex = 13;
            this.checkBoxRTCM3.Text = "RTCM3";
            this.checkBoxRTCM3.UseVisualStyleBackColor = true;
            // 
            // checkBoxRTCM2
            // 
            this.checkBoxRTCM2.AutoSize = true;
            this.checkBoxRTCM2.Location = new System.Drawing.Point(13, 88);
            this.checkBoxRTCM2.Name = "checkBoxRTCM2";
            this.checkBoxRTCM2.Size = new System.Drawing.Size(54, 16);
            this.checkBoxRTCM2.TabIndex = 12;
            this.checkBoxRTCM2.Text = "RTCM2";
            this.checkBoxRTCM2.UseVisualStyleBackColor = true;
            // 
            // checkBoxLBAND
            // 
            this.checkBoxLBAND.AutoSize = true;
            this.checkBoxLBAND.Location = new System.Drawing.Point(13, 42);
            this.checkBoxLBAND.Name = "checkBoxLBAND";
            this.checkBoxLBAND.Size = new System.Drawing.Size(54, 16);
            this.checkBoxLBAND.TabIndex = 9;
            this.checkBoxLBAND.Text = "LBAND";
            this.checkBoxLBAND.UseVisualStyleBackColor = true;
            // 
            // checkBoxSBAS
            // 
            this.checkBoxSBAS.AutoSize = true;
            this.checkBoxSBAS.Location = new System.Drawing.Point(12, 19);
            this.checkBoxSBAS.Name = "checkBoxSBAS";
            this.checkBoxSBAS.Size = new System.Drawing.Size(48, 16);
            this.checkBoxSBAS.TabIndex = 8;
            this.checkBoxSBAS.Text = "SBAS";
            this.checkBoxSBAS.UseVisualStyleBackColor = true;
            // 
            // checkBoxROX
            // 
            this.checkBoxROX.AutoSize = true;
            this.checkBoxROX.Location = new System.Drawing.Point(13, 226);
            this.checkBoxROX.Name = "checkBoxROX";
            this.checkBoxROX.Size = new System.Drawing.Size(42, 16);
            this.checkBoxROX.TabIndex = 7;
            this.checkBoxROX.Text = "ROX";
            this.checkBoxROX.UseVisualStyleBackColor = true;
            // 
            // panelResetStatus
            // 
            this.panelResetStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelResetStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelResetStatus.Controls.Add(this.label2);
            this.panelResetStatus.Controls.Add(this.label1);
            this.panelResetStatus.Location = new System.Drawing.Point(259, 130);
            this.panelResetStatus.Name = "panelResetStatus";
            this.panelResetStatus.Size = new System.Drawing.Size(200, 100);
            this.panelResetStatus.TabIndex = 5;
            this.panelResetStatus.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(63, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Please Wait";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(34, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Resetting Receiver...";
            // 
            // propertiesControlView1
            // 
            this.propertiesControlView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.propertiesControlView1.button1_Text = "Browse";
            this.propertiesControlView1.button1_Visible = false;
            this.propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertiesControlView1.comboBox1_Text = "";
            this.propertiesControlView1.comboBox1_Visible = false;
            this.propertiesControlView1.label1_Text = "Title";
            this.propertiesControlView1.label1_Visible = false;
            this.propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 9F);
            this.propertiesControlView1.Location = new System.Drawing.Point(135, 5);
            this.propertiesControlView1.Name = "propertiesControlView1";
            this.propertiesControlView1.Size = new System.Drawing.Size(420, 425);
            this.propertiesControlView1.TabIndex = 2;
            this.propertiesControlView1.textBox1_Text = "";
            this.propertiesControlView1.textBox1_Visible = false;
            // 
            // checkBoxATLAS
            // 
            this.checkBoxATLAS.AutoSize = true;
            this.checkBoxATLAS.Location = new System.Drawing.Point(13, 65);
            this.checkBoxATLAS.Name = "checkBoxATLAS";
            this.checkBoxATLAS.Size = new System.Drawing.Size(54, 16);
            this.checkBoxATLAS.TabIndex = 21;
            this.checkBoxATLAS.Text = "ATLAS";
            this.checkBoxATLAS.UseVisualStyleBackColor = true;
            // 
            // ReceiverConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ReceiverConfigControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBoxSignalIncludes.ResumeLayout(false);
            this.groupBoxSignalIncludes.PerformLayout();
            this.groupBoxDiffIncludes.ResumeLayout(false);
            this.groupBoxDiffIncludes.PerformLayout();
            this.panelResetStatus.ResumeLayout(false);
            this.panelResetStatus.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
