/*
 * Builds the main window's controls without adding behavior: a bold 24-pixel title docked at the
 * top, a close button pinned to its right end, and tabs filling the rest. It also builds a
 * four-item menu and a one-second timer.
 */
using System.Windows.Forms;

namespace PM3
{
    /// <summary>
    /// Layout of the main window: a title bar with its close button, the tabs of the
    /// receiver controls, the two main menus and the close timer.
    /// </summary>
    public class MainForm : Form
    {
        protected Label labelTitle;
        protected CustomControls.PictureBoxCloseButton pictureBoxCloseButton1;
        protected TabControl tabControl1;
        protected MainMenu pocketMaxMenu;
        protected MainMenu configMinMenu;
        protected MenuItem menuItemPM;
        protected MenuItem menuItemPMLoadProfile;
        protected MenuItem menuItemPMAllControls;
        protected MenuItem menuItemSaveSettings;
        protected MenuItem menuItemPMExit;
        protected Timer tmrClose;
        private System.ComponentModel.IContainer components;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BringToFront keeps the close button above the docked title and tabs that share its
        /// corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new Label();
            this.pictureBoxCloseButton1 = new CustomControls.PictureBoxCloseButton();
            this.tabControl1 = new TabControl();
            this.pocketMaxMenu = new MainMenu();
            this.configMinMenu = new MainMenu();
            this.menuItemPM = new MenuItem();
            this.menuItemPMLoadProfile = new MenuItem();
            this.menuItemPMAllControls = new MenuItem();
            this.menuItemSaveSettings = new MenuItem();
            this.menuItemPMExit = new MenuItem();
            this.tmrClose = new Timer(this.components);
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Height = 24;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxCloseButton1
            // 
            this.pictureBoxCloseButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxCloseButton1.Location = new System.Drawing.Point(616, 0);
            this.pictureBoxCloseButton1.Size = new System.Drawing.Size(24, 24);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = DockStyle.Fill;
            // 
            // menus
            // 
            this.menuItemPMLoadProfile.Text = "Load Profile";
            this.menuItemPMAllControls.Text = "All Controls";
            this.menuItemSaveSettings.Text = "Save Settings";
            this.menuItemPMExit.Text = "Exit";
            this.menuItemPM.Text = "Menu";
            this.menuItemPM.MenuItems.AddRange(new MenuItem[] {
                this.menuItemPMLoadProfile, this.menuItemPMAllControls, this.menuItemSaveSettings, this.menuItemPMExit });
            this.pocketMaxMenu.MenuItems.Add(this.menuItemPM);
            // 
            // tmrClose
            // 
            this.tmrClose.Interval = 1000;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pictureBoxCloseButton1);
            this.Controls.Add(this.labelTitle);
            this.pictureBoxCloseButton1.BringToFront();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
