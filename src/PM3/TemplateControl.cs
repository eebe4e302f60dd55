/*
 * A bare 240x250 user control holding only the Cornsilk title strip and X button.
 * TemplateControlView derives from it to add behavior.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class TemplateControl : UserControl
	{
		private IContainer components;
		protected Panel panel1;
		protected Label labelTitle;
		protected Button buttonClose;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = (new System.Windows.Forms.Panel());
			this.labelTitle = (new System.Windows.Forms.Label());
			this.buttonClose = (new System.Windows.Forms.Button());
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BackColor = (System.Drawing.Color.Cornsilk);
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Location = (new System.Drawing.Point(0, 0));
			this.panel1.Name = ("panel1");
			this.panel1.Size = (new System.Drawing.Size(240, 20));
			this.labelTitle.Font = (new Font("Tahoma", 8F, System.Drawing.FontStyle.Bold));
			this.labelTitle.Location = (new System.Drawing.Point(4, 3));
			this.labelTitle.Name = ("labelTitle");
			this.labelTitle.Size = (new System.Drawing.Size(208, 14));
			this.labelTitle.Text = ("Template");
			this.buttonClose.BackColor = (System.Drawing.Color.Cornsilk);
			this.buttonClose.Font = (new Font("Tahoma", 8F, System.Drawing.FontStyle.Bold));
			this.buttonClose.Location = (new System.Drawing.Point(220, 2));
			this.buttonClose.Name = ("buttonClose");
			this.buttonClose.Size = (new System.Drawing.Size(18, 16));
			this.buttonClose.TabIndex = (0);
			this.buttonClose.Text = ("X");
			this.AutoScaleDimensions = (new System.Drawing.SizeF(96F, 96F));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode.Dpi);
			this.AutoScroll = (true);
			this.Controls.Add(this.panel1);
			this.Name = ("TemplateControl");
			this.Size = (new System.Drawing.Size(240, 250));
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public TemplateControl()
		{
			this.InitializeComponent();
		}
	}
}
