/*
 * A fixed 240×294 dialog with no control box: a title strip, explanatory labels, placeholder
 * countdown and data-received texts, and Ignore and Re-Connect buttons, which get no Click
 * handlers here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class ConnectionTimeoutControl : Form
	{
		private IContainer components = null;
		protected Panel panel1;
		protected Label labelTitle;
		private Label label4;
		protected Label labelReset;
		protected Label labelDataRx;
		protected Button buttonReConnect;
		protected Button buttonIgnore;
		private Label label1;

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

		/// <summary>
		/// The panel is added last, so it sits behind the labels and buttons in the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.labelTitle = new Label();
			this.label4 = new Label();
			this.labelReset = new Label();
			this.labelDataRx = new Label();
			this.buttonReConnect = new Button();
			this.buttonIgnore = new Button();
			this.label1 = new Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.Cornsilk;
			this.panel1.Controls.Add(this.labelTitle);
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(240, 20);
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new Font("Tahoma", 8F, FontStyle.Bold);
			this.labelTitle.Location = new Point(4, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new Size(208, 14);
			this.labelTitle.Text = "Connection Timeout";
			// 
			// label4
			// 
			this.label4.Anchor = AnchorStyles.Top;
			this.label4.Location = new Point(3, 71);
			this.label4.Name = "label4";
			this.label4.Size = new Size(234, 18);
			this.label4.Text = "If possible re-connect the receiver.";
			this.label4.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelReset
			// 
			this.labelReset.Anchor = AnchorStyles.Top;
			this.labelReset.Location = new Point(3, 148);
			this.labelReset.Name = "labelReset";
			this.labelReset.Size = new Size(234, 20);
			this.labelReset.Text = "Resetting In:";
			this.labelReset.TextAlign = ContentAlignment.TopCenter;
			// 
			// labelDataRx
			// 
			this.labelDataRx.Anchor = AnchorStyles.Top;
			this.labelDataRx.Location = new Point(6, 121);
			this.labelDataRx.Name = "labelDataRx";
			this.labelDataRx.Size = new Size(234, 22);
			this.labelDataRx.Text = "No data received for x seconds";
			this.labelDataRx.TextAlign = ContentAlignment.TopCenter;
			// 
			// buttonReConnect
			// 
			this.buttonReConnect.Anchor = AnchorStyles.Top;
			this.buttonReConnect.Location = new Point(129, 211);
			this.buttonReConnect.Name = "buttonReConnect";
			this.buttonReConnect.Size = new Size(99, 33);
			this.buttonReConnect.TabIndex = 7;
			this.buttonReConnect.Text = "Re-Connect";
			// 
			// buttonIgnore
			// 
			this.buttonIgnore.Anchor = AnchorStyles.Top;
			this.buttonIgnore.Location = new Point(13, 211);
			this.buttonIgnore.Name = "buttonIgnore";
			this.buttonIgnore.Size = new Size(99, 33);
			this.buttonIgnore.TabIndex = 5;
			this.buttonIgnore.Text = "Ignore";
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Top;
			this.label1.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.label1.Location = new Point(3, 26);
			this.label1.Name = "label1";
			this.label1.Size = new Size(234, 20);
			this.label1.Text = "Receiver Disconnected:";
			this.label1.TextAlign = ContentAlignment.TopCenter;
			// 
			// ConnectionTimeoutControl
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelReset);
			this.Controls.Add(this.labelDataRx);
			this.Controls.Add(this.buttonReConnect);
			this.Controls.Add(this.buttonIgnore);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Name = "ConnectionTimeoutControl";
			this.Text = "PocketMax 4";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
