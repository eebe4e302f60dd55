/*
 * Builds a 240 by 250 correction-status screen: a title strip with a close button, then a
 * distance-to-base label over a value box and an m/ft unit selector.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PM3
{
	public class RTKControl : UserControl
	{
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected System.Windows.Forms.ComboBox comboBoxDistance;
        /// <summary>
        /// The value box spans x 43 to 119 and the unit combo starts at 120, so value and unit sit
        /// side by side beneath the label spanning 43 to 186.
        /// </summary>
        protected System.Windows.Forms.TextBox textBoxDistanceToBase;
        private System.Windows.Forms.Label labelDistanceToBase;
		public RTKControl()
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
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            labelTitle = new System.Windows.Forms.Label();
            buttonClose = new System.Windows.Forms.Button();
            comboBoxDistance = new System.Windows.Forms.ComboBox();
            textBoxDistanceToBase = new System.Windows.Forms.TextBox();
            labelDistanceToBase = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            base.SuspendLayout();
            panel1.BackColor = System.Drawing.Color.Cornsilk;
            panel1.Controls.Add(labelTitle);
            panel1.Controls.Add(buttonClose);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(240, 20);
            labelTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            labelTitle.Location = new System.Drawing.Point(4, 3);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(208, 14);
            labelTitle.Text = "RTK - Staus";
            buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            buttonClose.Location = new System.Drawing.Point(220, 2);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(18, 16);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "X";
            comboBoxDistance.Anchor = System.Windows.Forms.AnchorStyles.Top;
            comboBoxDistance.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            comboBoxDistance.Items.Add("m");
            comboBoxDistance.Items.Add("ft");
            comboBoxDistance.Location = new System.Drawing.Point(120, 108);
            comboBoxDistance.Name = "comboBoxDistance";
            comboBoxDistance.Size = new System.Drawing.Size(66, 20);
            comboBoxDistance.TabIndex = 5;
            textBoxDistanceToBase.Anchor = System.Windows.Forms.AnchorStyles.Top;
            textBoxDistanceToBase.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular);
            textBoxDistanceToBase.Location = new System.Drawing.Point(43, 108);
            textBoxDistanceToBase.Multiline = true;
            textBoxDistanceToBase.Name = "textBoxDistanceToBase";
            textBoxDistanceToBase.Size = new System.Drawing.Size(76, 19);
            textBoxDistanceToBase.TabIndex = 4;
            labelDistanceToBase.Anchor = System.Windows.Forms.AnchorStyles.Top;
            labelDistanceToBase.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            labelDistanceToBase.Location = new System.Drawing.Point(43, 85);
            labelDistanceToBase.Name = "labelDistanceToBase";
            labelDistanceToBase.Size = new System.Drawing.Size(143, 20);
            labelDistanceToBase.Text = "Distance To Base: ";
            labelDistanceToBase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.Controls.Add(comboBoxDistance);
            base.Controls.Add(textBoxDistanceToBase);
            base.Controls.Add(labelDistanceToBase);
            base.Controls.Add(panel1);
            base.Name = "RTKControl";
            base.Size = new System.Drawing.Size(240, 250);
            panel1.ResumeLayout(false);
            base.ResumeLayout(false);

        }
	}
}
