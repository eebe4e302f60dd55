/*
 * Wraps a picture box as a close button that shows a pressed image while the mouse button is held
 * down and raises its own Click when the picture is clicked. Image 0 of the image list is the
 * resting image and image 1 the pressed one; both are loaded in InitializeComponent before the
 * constructor attaches the mouse handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace CustomControls
{
	/// <summary>
	/// Summary description for PictureBoxCloseButton.
	/// </summary>
	public class PictureBoxCloseButton : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.ImageList imageList1;
        public PictureBoxCloseButton()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // These handlers take plain EventArgs, which the mouse delegates accept because
            // MouseEventArgs derives from it.
            this.pictureBoxClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxClose_MouseDown);
            this.pictureBoxClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxClose_MouseUp);
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);

            this.pictureBoxClose.Image = imageList1.Images[0];

		}


        private void pictureBoxClose_Click(object sender, System.EventArgs e)
        {
            // Re-raises the inner picture box's click as this control's own Click, so code
            // subscribing to the user control receives it.
            this.OnClick(e);
        }

        private void pictureBoxClose_MouseDown(object sender, System.EventArgs e)
        {
            // The pressed image stays until MouseUp puts image 0 back.
            this.pictureBoxClose.Image = this.imageList1.Images[1];
        }

        private void pictureBoxClose_MouseUp(object sender, System.EventArgs e)
        {
            this.pictureBoxClose.Image = this.imageList1.Images[0];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureBoxCloseButton));
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pictureBoxClose.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(36, 36);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // PictureBoxCloseButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pictureBoxClose);
            this.Name = "PictureBoxCloseButton";
            this.Size = new System.Drawing.Size(40, 40);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
