/*
 * A borderless startup form that plays an animated splash on small screens and shows a still image
 * on larger ones. After InitializeComponent, the constructor does all the work. It pauses, adds an
 * AnimateCtl over the picture box and places it by the primary screen's working area. Last, it
 * centers the product-name image on top.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using PM3.Properties;

namespace PM3
{
        public class SplashScreen : System.Windows.Forms.Form
        {
                protected System.Windows.Forms.PictureBox pictureBoxSplash;

        private System.Windows.Forms.PictureBox pictureBoxProductName;

        private AnimateCtl animCtl;

                        private System.ComponentModel.IContainer components = null;
                

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code
		
        private void InitializeComponent()
        {
            this.pictureBoxSplash = new System.Windows.Forms.PictureBox();
            this.pictureBoxProductName = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();

            // 
            // pictureBoxSplash
            // 
            this.pictureBoxSplash.Location = new Point(0, 0);
            this.pictureBoxSplash.Name = "pictureBoxSplash";
            this.pictureBoxSplash.Size = new System.Drawing.Size(240, 294);

            this.pictureBoxProductName.Anchor = AnchorStyles.Bottom;
            this.pictureBoxProductName.Image = ((System.Drawing.Image)(Resources.PocketMAX4_deepcut));
            this.pictureBoxProductName.Location = new System.Drawing.Point(12, 241);
            this.pictureBoxProductName.Name = "pictureBoxProductName";
            this.pictureBoxProductName.Size = new System.Drawing.Size(224, 29);
            this.pictureBoxProductName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

            // 
            // Splashscreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.Controls.Add(this.pictureBoxProductName);
            this.Controls.Add(this.pictureBoxSplash);
            this.Name = "SplashScreen";
            this.Text = "PocketMax 4";
            this.ResumeLayout(false);
        }
        #endregion

        public SplashScreen()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.None;

            // Blocks the constructing thread for 500 ms before the animation control is created.
            Thread.Sleep(500);

            pictureBoxSplash.Visible = false;
            animCtl = new AnimateCtl();
			
            animCtl.Bitmap = new Bitmap(global::PM3.Properties.Resources.PribeTro_SplashScreen_320x240_QVGA_Storyboard);
            animCtl.Location = new Point(-60, 0);
            this.Controls.Add(animCtl);

            animCtl.BringToFront();
                        animCtl.StartAnimation(20 * 16, 25, -1);

            int top = 0;
            int left = -60;
            // Working areas up to 640 wide keep the animation and center it. For example, 480x640
            // gives left -60 + 240 - 120 = 60 and top 320 - 120 = 200.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 640)
            {
                if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height > 320)
                {
                    top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - 120;
                }

                if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width > 240)
                {
                    left = left + System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - 120;
                }

                animCtl.Location = new Point(left, top);
            }
            else
            {
                // Wider screens use the VGA still image and size the form to it, 11 pixels
                // narrower and 17 pixels shorter.
                this.pictureBoxSplash.Image = ((System.Drawing.Image)(global::PM3.Properties.Resources.PribeTro_SplashScreen_640x480_VGA));

                this.pictureBoxSplash.Width = this.pictureBoxSplash.Image.Width;
                this.pictureBoxSplash.Height = this.pictureBoxSplash.Image.Height;
                this.Width = this.pictureBoxSplash.Width - 11;
                this.Height = this.pictureBoxSplash.Height - 17;
            }

            // Centers the product name horizontally on the final form width, 5 pixels to the
            // right, and raises it above the animation.
            this.pictureBoxProductName.Left = this.Width / 2 - this.pictureBoxProductName.Width / 2 + 5;
            this.pictureBoxProductName.BringToFront();

            this.pictureBoxSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;

        }

    }
}
