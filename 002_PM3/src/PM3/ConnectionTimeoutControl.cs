/*
 * Designer-built dialog telling the user that the receiver has stopped sending data, with a title
 * strip, message and countdown labels, and Ignore and Re-Connect buttons. ControlBox is off, so
 * the window has no close box and the two buttons are the way out.
 */
using System.Windows.Forms;
using CommonCode;
using System.Data.OleDb;

namespace PM3
{
    public class ConnectionTimeoutControl : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label4;
        /// <summary>
        /// These are protected so that the derived view can rewrite their texts and hook the
        /// buttons.
        /// </summary>
        protected Label labelReset;
        protected Label labelDataRx;
        protected Button buttonReConnect;
        protected Button buttonIgnore;
        private Label label1;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;

        public ConnectionTimeoutControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            label4 = new Label();
            labelReset = new Label();
            labelDataRx = new Label();
            buttonReConnect = new Button();
            buttonIgnore = new Button();
            label1 = new Label();
            panel1 = new System.Windows.Forms.Panel();
            labelTitle = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label4.Location = new System.Drawing.Point(127, 136);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(234, 18);
            label4.TabIndex = 0;
            label4.Text = "If possible re-connect the receiver.";
            label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelReset
            // 
            labelReset.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelReset.Location = new System.Drawing.Point(127, 213);
            labelReset.Name = "labelReset";
            labelReset.Size = new System.Drawing.Size(234, 20);
            labelReset.TabIndex = 1;
            labelReset.Text = "Resetting In:";
            labelReset.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDataRx
            // 
            labelDataRx.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelDataRx.Location = new System.Drawing.Point(130, 186);
            labelDataRx.Name = "labelDataRx";
            labelDataRx.Size = new System.Drawing.Size(234, 22);
            labelDataRx.TabIndex = 2;
            labelDataRx.Text = "No data received for x seconds";
            labelDataRx.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonReConnect
            // 
            buttonReConnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
            buttonReConnect.Location = new System.Drawing.Point(253, 276);
            buttonReConnect.Name = "buttonReConnect";
            buttonReConnect.Size = new System.Drawing.Size(99, 33);
            buttonReConnect.TabIndex = 7;
            buttonReConnect.Text = "Re-Connect";
            // 
            // buttonIgnore
            // 
            buttonIgnore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            buttonIgnore.Location = new System.Drawing.Point(137, 276);
            buttonIgnore.Name = "buttonIgnore";
            buttonIgnore.Size = new System.Drawing.Size(99, 33);
            buttonIgnore.TabIndex = 5;
            buttonIgnore.Text = "Ignore";
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(127, 91);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(234, 20);
            label1.TabIndex = 8;
            label1.Text = "Receiver Disconnected:";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            panel1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            panel1.BackColor = System.Drawing.Color.Cornsilk;
            panel1.Controls.Add(labelTitle);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(497, 25);
            panel1.TabIndex = 122;
            // 
            // labelTitle
            // 
            labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelTitle.Location = new System.Drawing.Point(4, 6);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(208, 14);
            labelTitle.TabIndex = 0;
            labelTitle.Text = "Receiver Disconnected";
            // 
            // ConnectionTimeoutControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(496, 388);
            ControlBox = false;
            Controls.Add(panel1);
            Controls.Add(label4);
            Controls.Add(labelReset);
            Controls.Add(labelDataRx);
            Controls.Add(buttonReConnect);
            Controls.Add(buttonIgnore);
            Controls.Add(label1);
            Name = "ConnectionTimeoutControl";
            Text = "PocketMax 4";
            this.panel1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
