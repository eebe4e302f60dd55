/*
 * Builds a fixed 240x294 options form: a Cornsilk title strip with an X button, six 210-pixel
 * action buttons stacked 45 pixels apart, and a status panel. SaveSettingsControlView derives from
 * it and adds the behavior.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
	public class SaveSettingsControl : Form
	{

		private System.ComponentModel.IContainer components;
		protected Panel panel1;
		protected Label labelTitle;
		protected Button buttonClose;
		protected Button buttonSave;
		protected Button buttonSaveProfile;
		protected Button buttonSaveDisconnect;
		protected Button buttonDisconnect;
		protected Button buttonCancel;
		protected Panel panelStatus;
		protected Label labelStatus;
		protected Label label1;
		protected Button buttonSwapApps;
		public SaveSettingsControl ()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panelStatus spans y 104 to 200 and is added to Controls first, which puts it in front.
		/// Whenever it is visible it covers the Save Config File and Disconnect buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonSaveProfile = new System.Windows.Forms.Button();
			this.buttonSaveDisconnect = new System.Windows.Forms.Button();
			this.buttonDisconnect = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelStatus = new System.Windows.Forms.Panel();
			this.labelStatus = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonSwapApps = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panelStatus.SuspendLayout();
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
			this.labelTitle.Text = "Options";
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
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonSave.Location = new System.Drawing.Point(17, 28);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(210, 29);
			this.buttonSave.TabIndex = 2;
			this.buttonSave.Text = "Save Settings";
			// 
			// buttonSaveProfile
			// 
			this.buttonSaveProfile.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonSaveProfile.Location = new System.Drawing.Point(17, 118);
			this.buttonSaveProfile.Name = "buttonSaveProfile";
			this.buttonSaveProfile.Size = new System.Drawing.Size(210, 29);
			this.buttonSaveProfile.TabIndex = 3;
			this.buttonSaveProfile.Text = "Save Config File + Disconnect";
			// 
			// buttonSaveDisconnect
			// 
			this.buttonSaveDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonSaveDisconnect.Location = new System.Drawing.Point(17, 73);
			this.buttonSaveDisconnect.Name = "buttonSaveDisconnect";
			this.buttonSaveDisconnect.Size = new System.Drawing.Size(210, 29);
			this.buttonSaveDisconnect.TabIndex = 4;
			this.buttonSaveDisconnect.Text = "Save Settings + Disconnect";
			// 
			// buttonDisconnect
			// 
			this.buttonDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonDisconnect.Location = new System.Drawing.Point(17, 163);
			this.buttonDisconnect.Name = "buttonDisconnect";
			this.buttonDisconnect.Size = new System.Drawing.Size(210, 29);
			this.buttonDisconnect.TabIndex = 5;
			this.buttonDisconnect.Text = "Disconnect w/o Save";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonCancel.Location = new System.Drawing.Point(17, 253);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(210, 29);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			// 
			// panelStatus
			// 
			this.panelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.panelStatus.Controls.Add(this.labelStatus);
			this.panelStatus.Controls.Add(this.label1);
			this.panelStatus.Location = new System.Drawing.Point(4, 104);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(233, 96);
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(2, 42);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(231, 21);
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(2, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 20);
			this.label1.Text = "Status:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// buttonSwapApps
			// 
			this.buttonSwapApps.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.buttonSwapApps.Location = new System.Drawing.Point(17, 208);
			this.buttonSwapApps.Name = "buttonSwapApps";
			this.buttonSwapApps.Size = new System.Drawing.Size(210, 29);
			this.buttonSwapApps.TabIndex = 8;
			this.buttonSwapApps.Text = "Swap Receiver Apps";
			// 
			// SaveSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.panelStatus);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonDisconnect);
			this.Controls.Add(this.buttonSaveDisconnect);
			this.Controls.Add(this.buttonSaveProfile);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonSwapApps);
			this.Name = "SaveSettingsControl";
			this.Text = "PocketMax 4";
			this.panel1.ResumeLayout(false);
			this.panelStatus.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
