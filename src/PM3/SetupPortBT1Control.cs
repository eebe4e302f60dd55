/*
 * Builds a fixed 240 by 250 port-setup screen: a cornsilk title strip with a close button, an "All
 * Off" button below it, and a property list view filling the rest.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PM3
{
	public class SetupPortBT1Control : UserControl
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected, so subclasses can reach these child controls directly.
        /// </summary>
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.Button buttonClose;
        protected CustomControls.PropertiesControlView propertiesControlView1;
        protected System.Windows.Forms.Button buttonAllOff;
		public SetupPortBT1Control()
		{
			InitializeComponent();
		}
		/// <summary>
		/// InitializeComponent never assigns components, so here only the base class disposal runs.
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
        /// Stacks the children vertically: the title panel at y 0 to 20, All Off at y 20 to 38, and
        /// the list view from y 40 with height 210, ending at the control's 250 height. Layout
        /// stays suspended until every size is set, so no intermediate relayout runs.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            labelTitle = new System.Windows.Forms.Label();
            buttonClose = new System.Windows.Forms.Button();
            propertiesControlView1 = new CustomControls.PropertiesControlView();
            buttonAllOff = new System.Windows.Forms.Button();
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
            labelTitle.Text = "Setup - Port BT1";
            buttonClose.BackColor = System.Drawing.Color.Cornsilk;
            buttonClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            buttonClose.Location = new System.Drawing.Point(220, 2);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(18, 16);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "X";
            propertiesControlView1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            propertiesControlView1.button1_Text = "Browse";
            propertiesControlView1.button1_Visible = false;
            propertiesControlView1.comboBox1_DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            propertiesControlView1.comboBox1_Text = "";
            propertiesControlView1.comboBox1_Visible = false;
            propertiesControlView1.label1_Text = "Title";
            propertiesControlView1.label1_Visible = false;
            propertiesControlView1.ListViewFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            propertiesControlView1.Location = new System.Drawing.Point(0, 40);
            propertiesControlView1.Name = "propertiesControlView1";
            propertiesControlView1.Size = new System.Drawing.Size(240, 210);
            propertiesControlView1.TabIndex = 1;
            propertiesControlView1.textBox1_Text = "";
            propertiesControlView1.textBox1_Visible = false;
            buttonAllOff.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            buttonAllOff.Location = new System.Drawing.Point(0, 20);
            buttonAllOff.Name = "buttonAllOff";
            buttonAllOff.Size = new System.Drawing.Size(69, 18);
            buttonAllOff.TabIndex = 4;
            buttonAllOff.Text = "All Off";
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.Controls.Add(buttonAllOff);
            base.Controls.Add(propertiesControlView1);
            base.Controls.Add(panel1);
            base.Name = "SetupPortBT1Control";
            base.Size = new System.Drawing.Size(240, 250);
            panel1.ResumeLayout(false);
            base.ResumeLayout(false);

        }

	}
}
