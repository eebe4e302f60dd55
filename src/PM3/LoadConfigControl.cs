/*
 * Builds the load-config dialog: a status strip on top, the scrolling log of the config file's
 * lines, and the Close and Disconnect + Close buttons below it.
 */
using System.Windows.Forms;

namespace PM3
{
	/// <summary>
	/// Only lays out the controls; neither button gets a Click handler here.
	/// </summary>
	public class LoadConfigControl : Form
	{
		private System.ComponentModel.IContainer components;
		protected Panel panelStatus;
		protected Label labelStatus;
		protected TextBox textBoxFileData;
		protected Button buttonClose;
		protected Button buttonDisconnectClose;

		public LoadConfigControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// components is not created in this class, so the null check skips disposing a
			// container that was never made.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Fixed pixel layout in a 240 by 294 client area, scaled by DPI from 96: status strip
		/// 0–20, log 24–250, buttons 258–287.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelStatus = new System.Windows.Forms.Panel();
			this.labelStatus = new System.Windows.Forms.Label();
			this.textBoxFileData = new System.Windows.Forms.TextBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonDisconnectClose = new System.Windows.Forms.Button();
			this.panelStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStatus
			// 
			this.panelStatus.BackColor = System.Drawing.Color.Cornsilk;
			this.panelStatus.Controls.Add(this.labelStatus);
			this.panelStatus.Location = new System.Drawing.Point(0, 0);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(240, 20);
			// 
			// labelStatus
			// 
			this.labelStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.labelStatus.Location = new System.Drawing.Point(4, 3);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(232, 14);
			// 
			// textBoxFileData
			// 
			this.textBoxFileData.BackColor = System.Drawing.Color.White;
			this.textBoxFileData.Location = new System.Drawing.Point(4, 24);
			this.textBoxFileData.Multiline = true;
			this.textBoxFileData.Name = "textBoxFileData";
			this.textBoxFileData.ReadOnly = true;
			this.textBoxFileData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxFileData.Size = new System.Drawing.Size(232, 226);
			this.textBoxFileData.TabIndex = 0;
			this.textBoxFileData.WordWrap = false;
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(4, 258);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(76, 29);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			// 
			// buttonDisconnectClose
			// 
			this.buttonDisconnectClose.Location = new System.Drawing.Point(84, 258);
			this.buttonDisconnectClose.Name = "buttonDisconnectClose";
			this.buttonDisconnectClose.Size = new System.Drawing.Size(152, 29);
			this.buttonDisconnectClose.TabIndex = 2;
			this.buttonDisconnectClose.Text = "Disconnect + Close";
			// 
			// LoadConfigControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.buttonDisconnectClose);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.textBoxFileData);
			this.Controls.Add(this.panelStatus);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadConfigControl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelStatus.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
