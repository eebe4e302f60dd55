/*
 * Builds a borderless splash form sized to the primary screen. A small working area gets a picture
 * box that fills it, with the QVGA image centred inside. A larger one gets the VGA logo image at
 * its own size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PM3
{
    public class SplashScreen : Form
    {
        System.ComponentModel.IContainer components;
        protected PictureBox pictureBoxSplash;
        private PictureBox pictureBoxProductName;
        public SplashScreen()
        {
            InitializeComponent();

            FormBorderStyle = FormBorderStyle.None;
            pictureBoxProductName.Visible = false;

            Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

            // A working area 640 px wide or narrower counts as small, so exactly 640 takes this
            // branch.
            if (r.Width <= 640)
            {
                pictureBoxSplash.Image = Properties.Resources.PribeTro_SplashScreen_320x240_QVGA;
                pictureBoxSplash.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                pictureBoxSplash.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            }
            else
            {
                pictureBoxSplash.Image = Properties.Resources.PribeTro_SplashScreen_Logo_640x480_VGA;
                pictureBoxSplash.Width = pictureBoxSplash.Image.Width;
                pictureBoxSplash.Height = pictureBoxSplash.Image.Height;
                this.Width = pictureBoxSplash.Width;
                this.Height = pictureBoxSplash.Height;
            }

            // Centres the product name picture horizontally, nudged 5 px right, though it stays
            // hidden.
            pictureBoxProductName.Left = this.Width / 2 - pictureBoxProductName.Width / 2+5;

            pictureBoxProductName.BringToFront();

            // CenterImage keeps the image at its own size in the middle of the box, which matters
            // when the box fills a screen larger than the image.
            pictureBoxSplash.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        /// <summary>
        /// Disposes the components container when there is one, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxSplash = new System.Windows.Forms.PictureBox();
            this.pictureBoxProductName = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBoxSplash
            // 
            this.pictureBoxSplash.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSplash.Name = "pictureBoxSplash";
            this.pictureBoxSplash.Size = new System.Drawing.Size(240, 294);
            // 
            // pictureBoxProductName
            // 
            this.pictureBoxProductName.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pictureBoxProductName.Image = global::PM3.Properties.Resources.PocketMax3_Logo_small;
            this.pictureBoxProductName.Location = new System.Drawing.Point(12, 241);
            this.pictureBoxProductName.Name = "pictureBoxProductName";
            this.pictureBoxProductName.Size = new System.Drawing.Size(224, 29);
            this.pictureBoxProductName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // SplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxProductName);
            this.Controls.Add(this.pictureBoxSplash);
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.Text = "PocketMax 4";
            this.ResumeLayout(false);

        }
    }
}
