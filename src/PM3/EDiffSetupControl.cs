/*
 * Lays out a fixed 240 by 250 pixel eDif setup panel. It has a title bar with a close button and
 * three groups of action buttons: multiple run with an unknown control point, multiple run with a
 * known control point plus Lat, Lon and Hgt entry boxes, and single run. A status row at the
 * bottom holds an LED picture and a text line. No events are wired here; the controls are
 * protected fields so a derived class can attach handlers and read or set their contents.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    public class EDiffSetupControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public EDiffSetupControl()
        {
            InitializeComponent();
        }

        //Required by the Control Designer
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is released here; the base class disposes the
            // child controls held in the Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EDiffSetupControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelStatusInformation = new System.Windows.Forms.Label();
            this.pictureBoxeDifLED = new System.Windows.Forms.PictureBox();
            this.labeleDifStatus = new System.Windows.Forms.Label();
            this.buttonSRInitialize = new System.Windows.Forms.Button();
            this.labelSingleRun = new System.Windows.Forms.Label();
            this.buttonMRKCPRecalibrate = new System.Windows.Forms.Button();
            this.buttonMRKCPInitialize = new System.Windows.Forms.Button();
            this.textBoxHgt = new System.Windows.Forms.TextBox();
            this.textBoxLon = new System.Windows.Forms.TextBox();
            this.textBoxLat = new System.Windows.Forms.TextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelLon = new System.Windows.Forms.Label();
            this.labelLat = new System.Windows.Forms.Label();
            this.labelMultipleRunKnownControlPoint = new System.Windows.Forms.Label();
            this.buttonMRUCPRecalibrate = new System.Windows.Forms.Button();
            this.buttonMRUCPInitialize = new System.Windows.Forms.Button();
            this.labelMultipleRunUnknownControlPoint = new System.Windows.Forms.Label();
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
            this.labelTitle.Text = "EDiff - Setup";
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
            // labelStatusInformation
            // 
            this.labelStatusInformation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelStatusInformation.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelStatusInformation.Location = new System.Drawing.Point(3, 229);
            this.labelStatusInformation.Name = "labelStatusInformation";
            this.labelStatusInformation.Size = new System.Drawing.Size(234, 18);
            this.labelStatusInformation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxeDifLED
            // 
            this.pictureBoxeDifLED.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBoxeDifLED.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxeDifLED.Image")));
            this.pictureBoxeDifLED.Location = new System.Drawing.Point(82, 213);
            this.pictureBoxeDifLED.Name = "pictureBoxeDifLED";
            this.pictureBoxeDifLED.Size = new System.Drawing.Size(12, 12);
            // 
            // labeleDifStatus
            // 
            this.labeleDifStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labeleDifStatus.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labeleDifStatus.Location = new System.Drawing.Point(7, 211);
            this.labeleDifStatus.Name = "labeleDifStatus";
            this.labeleDifStatus.Size = new System.Drawing.Size(81, 18);
            this.labeleDifStatus.Text = "eDif Status:";
            // 
            // buttonSRInitialize
            // 
            this.buttonSRInitialize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSRInitialize.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonSRInitialize.Location = new System.Drawing.Point(43, 179);
            this.buttonSRInitialize.Name = "buttonSRInitialize";
            this.buttonSRInitialize.Size = new System.Drawing.Size(84, 20);
            this.buttonSRInitialize.TabIndex = 35;
            this.buttonSRInitialize.Text = "Initialize";
            // 
            // labelSingleRun
            // 
            this.labelSingleRun.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSingleRun.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelSingleRun.Location = new System.Drawing.Point(7, 158);
            this.labelSingleRun.Name = "labelSingleRun";
            this.labelSingleRun.Size = new System.Drawing.Size(226, 18);
            this.labelSingleRun.Text = "Single Run";
            // 
            // buttonMRKCPRecalibrate
            // 
            this.buttonMRKCPRecalibrate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonMRKCPRecalibrate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonMRKCPRecalibrate.Location = new System.Drawing.Point(149, 123);
            this.buttonMRKCPRecalibrate.Name = "buttonMRKCPRecalibrate";
            this.buttonMRKCPRecalibrate.Size = new System.Drawing.Size(84, 20);
            this.buttonMRKCPRecalibrate.TabIndex = 34;
            this.buttonMRKCPRecalibrate.Text = "Recalibrate";
            // 
            // buttonMRKCPInitialize
            // 
            this.buttonMRKCPInitialize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonMRKCPInitialize.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonMRKCPInitialize.Location = new System.Drawing.Point(149, 97);
            this.buttonMRKCPInitialize.Name = "buttonMRKCPInitialize";
            this.buttonMRKCPInitialize.Size = new System.Drawing.Size(84, 20);
            this.buttonMRKCPInitialize.TabIndex = 33;
            this.buttonMRKCPInitialize.Text = "Initialize";
            // 
            // textBoxHgt
            // 
            this.textBoxHgt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxHgt.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxHgt.Location = new System.Drawing.Point(43, 128);
            this.textBoxHgt.Multiline = true;
            this.textBoxHgt.Name = "textBoxHgt";
            this.textBoxHgt.Size = new System.Drawing.Size(100, 19);
            this.textBoxHgt.TabIndex = 32;
            this.textBoxHgt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLon
            // 
            this.textBoxLon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxLon.Location = new System.Drawing.Point(43, 110);
            this.textBoxLon.Multiline = true;
            this.textBoxLon.Name = "textBoxLon";
            this.textBoxLon.Size = new System.Drawing.Size(100, 19);
            this.textBoxLon.TabIndex = 31;
            this.textBoxLon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLat
            // 
            this.textBoxLat.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBoxLat.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxLat.Location = new System.Drawing.Point(43, 92);
            this.textBoxLat.Multiline = true;
            this.textBoxLat.Name = "textBoxLat";
            this.textBoxLat.Size = new System.Drawing.Size(100, 19);
            this.textBoxLat.TabIndex = 30;
            this.textBoxLat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelHeight
            // 
            this.labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelHeight.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelHeight.Location = new System.Drawing.Point(7, 130);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(32, 18);
            this.labelHeight.Text = "Hgt";
            // 
            // labelLon
            // 
            this.labelLon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelLon.Location = new System.Drawing.Point(7, 112);
            this.labelLon.Name = "labelLon";
            this.labelLon.Size = new System.Drawing.Size(32, 18);
            this.labelLon.Text = "Lon";
            // 
            // labelLat
            // 
            this.labelLat.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLat.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelLat.Location = new System.Drawing.Point(7, 94);
            this.labelLat.Name = "labelLat";
            this.labelLat.Size = new System.Drawing.Size(32, 18);
            this.labelLat.Text = "Lat";
            // 
            // labelMultipleRunKnownControlPoint
            // 
            this.labelMultipleRunKnownControlPoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelMultipleRunKnownControlPoint.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelMultipleRunKnownControlPoint.Location = new System.Drawing.Point(7, 76);
            this.labelMultipleRunKnownControlPoint.Name = "labelMultipleRunKnownControlPoint";
            this.labelMultipleRunKnownControlPoint.Size = new System.Drawing.Size(226, 18);
            this.labelMultipleRunKnownControlPoint.Text = "Multiple Run - Known Control Point";
            // 
            // buttonMRUCPRecalibrate
            // 
            this.buttonMRUCPRecalibrate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonMRUCPRecalibrate.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonMRUCPRecalibrate.Location = new System.Drawing.Point(124, 45);
            this.buttonMRUCPRecalibrate.Name = "buttonMRUCPRecalibrate";
            this.buttonMRUCPRecalibrate.Size = new System.Drawing.Size(84, 20);
            this.buttonMRUCPRecalibrate.TabIndex = 27;
            this.buttonMRUCPRecalibrate.Text = "Recalibrate";
            // 
            // buttonMRUCPInitialize
            // 
            this.buttonMRUCPInitialize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonMRUCPInitialize.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.buttonMRUCPInitialize.Location = new System.Drawing.Point(22, 45);
            this.buttonMRUCPInitialize.Name = "buttonMRUCPInitialize";
            this.buttonMRUCPInitialize.Size = new System.Drawing.Size(84, 20);
            this.buttonMRUCPInitialize.TabIndex = 25;
            this.buttonMRUCPInitialize.Text = "Initialize";
            // 
            // labelMultipleRunUnknownControlPoint
            // 
            this.labelMultipleRunUnknownControlPoint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelMultipleRunUnknownControlPoint.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            this.labelMultipleRunUnknownControlPoint.Location = new System.Drawing.Point(7, 24);
            this.labelMultipleRunUnknownControlPoint.Name = "labelMultipleRunUnknownControlPoint";
            this.labelMultipleRunUnknownControlPoint.Size = new System.Drawing.Size(226, 18);
            this.labelMultipleRunUnknownControlPoint.Text = "Multiple Run - Unknown Control Point";
            // 
            // EDiffSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.labelStatusInformation);
            this.Controls.Add(this.pictureBoxeDifLED);
            this.Controls.Add(this.labeleDifStatus);
            this.Controls.Add(this.buttonSRInitialize);
            this.Controls.Add(this.labelSingleRun);
            this.Controls.Add(this.buttonMRKCPRecalibrate);
            this.Controls.Add(this.buttonMRKCPInitialize);
            this.Controls.Add(this.textBoxHgt);
            this.Controls.Add(this.textBoxLon);
            this.Controls.Add(this.textBoxLat);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.labelLon);
            this.Controls.Add(this.labelLat);
            this.Controls.Add(this.labelMultipleRunKnownControlPoint);
            this.Controls.Add(this.buttonMRUCPRecalibrate);
            this.Controls.Add(this.buttonMRUCPInitialize);
            this.Controls.Add(this.labelMultipleRunUnknownControlPoint);
            this.Controls.Add(this.panel1);
            this.Name = "EDiffSetupControl";
            this.Size = new System.Drawing.Size(240, 250);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.Label labelStatusInformation;
        protected System.Windows.Forms.PictureBox pictureBoxeDifLED;
        protected System.Windows.Forms.Label labeleDifStatus;
        protected System.Windows.Forms.Button buttonSRInitialize;
        protected System.Windows.Forms.Label labelSingleRun;
        protected System.Windows.Forms.Button buttonMRKCPRecalibrate;
        protected System.Windows.Forms.Button buttonMRKCPInitialize;
        protected System.Windows.Forms.TextBox textBoxHgt;
        protected System.Windows.Forms.TextBox textBoxLon;
        protected System.Windows.Forms.TextBox textBoxLat;
        protected System.Windows.Forms.Label labelHeight;
        protected System.Windows.Forms.Label labelLon;
        protected System.Windows.Forms.Label labelLat;
        protected System.Windows.Forms.Label labelMultipleRunKnownControlPoint;
        protected System.Windows.Forms.Button buttonMRUCPRecalibrate;
        protected System.Windows.Forms.Button buttonMRUCPInitialize;
        protected System.Windows.Forms.Label labelMultipleRunUnknownControlPoint;
    }
}
