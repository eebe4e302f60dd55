/*
 * Lays out the subscription screen: a title strip with a close button, then labelled text boxes
 * for begin date, expiry date, type, library version and serial number, at fixed positions on a
 * 240 by 250 surface. The boxes and close button are protected so a derived view can fill them and
 * hook the button.
 */
using System;
using System.Windows.Forms;

namespace PM3
{
    public class LBandSubscriptionControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fields
        /// </summary>
        protected Panel panel1;
        protected Label labelTitle;
        protected Button buttonClose;
        protected TextBox textBoxSerialNumber;
        private Label label1;
        protected TextBox textBoxLibraryVersion;
        protected TextBox textBoxOmnistarType;
        protected TextBox textBoxEndDate;
        protected TextBox textBoxBeginDate;
        private Label labelLibrary;
        private Label labelType;
        private Label labelExpiryDate;
        private Label labelBeginDate;
        private Label labelSubscriptionInfo;

        public LBandSubscriptionControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so only base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLibraryVersion = new System.Windows.Forms.TextBox();
            this.textBoxOmnistarType = new System.Windows.Forms.TextBox();
            this.textBoxEndDate = new System.Windows.Forms.TextBox();
            this.textBoxBeginDate = new System.Windows.Forms.TextBox();
            this.labelLibrary = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelExpiryDate = new System.Windows.Forms.Label();
            this.labelBeginDate = new System.Windows.Forms.Label();
            this.labelSubscriptionInfo = new System.Windows.Forms.Label();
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
            this.labelTitle.Text = "L-Band - Subscription";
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
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxSerialNumber.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSerialNumber.Location = new System.Drawing.Point(128, 152);
            this.textBoxSerialNumber.Multiline = true;
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(101, 19);
            this.textBoxSerialNumber.TabIndex = 31;
            this.textBoxSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(11, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 17);
            this.label1.Text = "Serial Number:";
            // 
            // textBoxLibraryVersion
            // 
            this.textBoxLibraryVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLibraryVersion.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxLibraryVersion.Location = new System.Drawing.Point(128, 129);
            this.textBoxLibraryVersion.Multiline = true;
            this.textBoxLibraryVersion.Name = "textBoxLibraryVersion";
            this.textBoxLibraryVersion.Size = new System.Drawing.Size(101, 19);
            this.textBoxLibraryVersion.TabIndex = 27;
            this.textBoxLibraryVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxOmnistarType
            // 
            this.textBoxOmnistarType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxOmnistarType.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxOmnistarType.Location = new System.Drawing.Point(128, 106);
            this.textBoxOmnistarType.Multiline = true;
            this.textBoxOmnistarType.Name = "textBoxOmnistarType";
            this.textBoxOmnistarType.Size = new System.Drawing.Size(101, 19);
            this.textBoxOmnistarType.TabIndex = 28;
            this.textBoxOmnistarType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxEndDate
            // 
            this.textBoxEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxEndDate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxEndDate.Location = new System.Drawing.Point(128, 83);
            this.textBoxEndDate.Multiline = true;
            this.textBoxEndDate.Name = "textBoxEndDate";
            this.textBoxEndDate.Size = new System.Drawing.Size(101, 19);
            this.textBoxEndDate.TabIndex = 29;
            this.textBoxEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxBeginDate
            // 
            this.textBoxBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxBeginDate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxBeginDate.Location = new System.Drawing.Point(128, 60);
            this.textBoxBeginDate.Multiline = true;
            this.textBoxBeginDate.Name = "textBoxBeginDate";
            this.textBoxBeginDate.Size = new System.Drawing.Size(101, 19);
            this.textBoxBeginDate.TabIndex = 30;
            this.textBoxBeginDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelLibrary
            // 
            this.labelLibrary.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLibrary.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelLibrary.Location = new System.Drawing.Point(11, 131);
            this.labelLibrary.Name = "labelLibrary";
            this.labelLibrary.Size = new System.Drawing.Size(111, 17);
            this.labelLibrary.Text = "Library Version:";
            // 
            // labelType
            // 
            this.labelType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelType.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelType.Location = new System.Drawing.Point(11, 108);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(95, 17);
            this.labelType.Text = "Type:";
            // 
            // labelExpiryDate
            // 
            this.labelExpiryDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelExpiryDate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelExpiryDate.Location = new System.Drawing.Point(11, 85);
            this.labelExpiryDate.Name = "labelExpiryDate";
            this.labelExpiryDate.Size = new System.Drawing.Size(84, 17);
            this.labelExpiryDate.Text = "Expiry Date:";
            // 
            // labelBeginDate
            // 
            this.labelBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelBeginDate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelBeginDate.Location = new System.Drawing.Point(11, 62);
            this.labelBeginDate.Name = "labelBeginDate";
            this.labelBeginDate.Size = new System.Drawing.Size(84, 17);
            this.labelBeginDate.Text = "Begin Date:";
            // 
            // labelSubscriptionInfo
            // 
            this.labelSubscriptionInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSubscriptionInfo.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.labelSubscriptionInfo.Location = new System.Drawing.Point(4, 34);
            this.labelSubscriptionInfo.Name = "labelSubscriptionInfo";
            this.labelSubscriptionInfo.Size = new System.Drawing.Size(226, 17);
            this.labelSubscriptionInfo.Text = "Subscription Information:";
            // 
            // LBandSubscriptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxLibraryVersion);
            this.Controls.Add(this.textBoxOmnistarType);
            this.Controls.Add(this.textBoxEndDate);
            this.Controls.Add(this.textBoxBeginDate);
            this.Controls.Add(this.labelLibrary);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelExpiryDate);
            this.Controls.Add(this.labelBeginDate);
            this.Controls.Add(this.labelSubscriptionInfo);
            this.Controls.Add(this.panel1);
            this.Name = "LBandSubscriptionControl";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
