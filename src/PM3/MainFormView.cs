/*
 * Builds the application's main window on top of the shared main form and turns its menu,
 * close-button, tab and lifecycle events into view events for a presenter. The constructor first
 * attaches every control handler, then hands the view to a new MainFormPresenter, then shows a
 * splash screen for roughly three quarters of a second. When version checking is requested, a
 * second thread runs the online check while a timer polls its result and exits the application
 * once the checker asks for that. Properties expose the tab control and both menus so the
 * presenter can drive them.
 */
using CommonCode;
using CustomControls;
using PM3;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PM3
{
    public class MainFormView : PM3.MainForm, IMainFormView
    {
        public event EventHandler PictureBoxCloseClick;
        public event EventHandler MainFormLoad;
        public event CancelEventHandler MainFormClosing;
        public event EventHandler ExitMenuClick;
        public event EventHandler LoadProfileMenuClick;
        public event EventHandler LoadAllControlsMenuClick;
        public event EventHandler menuItemSaveSettingsClick;
        /// <summary>
        /// Set once from the constructor argument; it decides whether the version-check thread and
        /// the close timer are started.
        /// </summary>
        private bool m_bCheckForNewVersion = true;

        public MainFormView(bool bVersionCheck)
         {

            m_bCheckForNewVersion = bVersionCheck;

            //Set the icon of the main form
            this.Icon = Properties.Resources.PribeTro;

            //Set the title
            this.Text = Properties.Resources.ApplicationNameHGPS;

            // The header label copies the window title set just above, so this must come after the
            // Text assignment.
            this.labelTitle.Text = this.Text;

            this.Load += new EventHandler(MainFormView_Load);
            this.Closing += new CancelEventHandler(MainFormView_Closing);
            pictureBoxCloseButton1.Click += new EventHandler(pictureBoxCloseButton1_Click);
            menuItemPMExit.Click += new EventHandler(menuItemExit_Click);
            menuItemPMLoadProfile.Click += new EventHandler(menuItemLoadProfile_Click);
            menuItemPMAllControls.Click += new EventHandler(menuItemAllControls_Click);
            menuItemSaveSettings.Click += new EventHandler(menuItemSaveSettings_Click);
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            IMainFormView mainFormView = this;
            // Created only after every handler above is attached, so forwarding is in place before
            // the presenter sees the view; the presenter reference is not kept in this class.
            new MainFormPresenter(mainFormView);

            this.MdiEnabled = true;

            //show splash
             PM3.SplashScreen mySplashScreen = new PM3.SplashScreen();
             mySplashScreen.Show();
             mySplashScreen.Update();

             if (m_bCheckForNewVersion)
             {
                 // The check runs off the UI thread so the splash loop below is not held up by the
                 // network request; its result is read later through myVersion.
                 System.Threading.Thread xmlVersionCheck = new System.Threading.Thread(threadVersionCheck);
                 xmlVersionCheck.IsBackground = true;

                 xmlVersionCheck.Start();

                 // The timer polls the checker's result in tmrClose_Tick.
                 tmrClose.Tick += tmrClose_Tick;
                 tmrClose.Enabled = true;
             }

             // Blocks the constructor for at least 750 one-millisecond sleeps, calling Refresh
             // each time so the splash screen repaints while the UI thread is busy here.
             for (int i = 0; i < 750; i++)
             {
                 System.Threading.Thread.Sleep(1);
                 mySplashScreen.Refresh();
             }


             mySplashScreen.SendToBack();
             mySplashScreen.Close();
        }
        /// <summary>
        /// Assigned by the version-check thread and read by the timer; it stays null until that
        /// thread has created the checker.
        /// </summary>
        VersionControl.VersionChecker myVersion = null;
         void threadVersionCheck()
         {

             myVersion = new VersionControl.VersionChecker();


             myVersion.bXmlVersionUpdate(this.GetType().Assembly.GetName().Name,
                 this.GetType().Assembly.GetName().Version.ToString(), true, false);
         }

         void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
         {
             // Each condition guards the next: the index must lie inside the page collection and
             // the page must be non-null before its Text is compared. Only a page titled exactly
             // "Satellites" is handled, and its first child control must be a
             // SatellitesControlView or the cast throws.
             if (tabControl1.SelectedIndex >= 0 &&
                 tabControl1.TabPages.Count > 0 &&
                 tabControl1.SelectedIndex < tabControl1.TabPages.Count &&
                 tabControl1.TabPages[tabControl1.SelectedIndex] != null &&
                 tabControl1.TabPages[tabControl1.SelectedIndex].Text == "Satellites")
             {
                 ((SatellitesControlView)tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0]).UpdateContorlsWhenOpen();
             }

         }

        /// <summary>
        /// Each handler below raises its matching view event only when something has subscribed,
        /// passing the original sender and arguments unchanged.
        /// </summary>
        void menuItemSaveSettings_Click(object sender, EventArgs e)
        {
            if (menuItemSaveSettingsClick != null)
            {
                menuItemSaveSettingsClick(sender, e);
            }

        }

        void menuItemAllControls_Click(object sender, EventArgs e)
        {
            if (LoadAllControlsMenuClick != null)
            {
                LoadAllControlsMenuClick(sender, e);
            }
        }

        void menuItemLoadProfile_Click(object sender, EventArgs e)
        {
            if (LoadProfileMenuClick != null)
            {
                LoadProfileMenuClick(sender, e);
            }
        }

        void menuItemExit_Click(object sender, EventArgs e)
        {
            if (ExitMenuClick != null)
            {
                ExitMenuClick(sender, e);
            }
        }

        void pictureBoxCloseButton1_Click(object sender, EventArgs e)
        {
            if (PictureBoxCloseClick != null)
            {
                PictureBoxCloseClick(sender, e);
            }
        }

        void MainFormView_Load(object sender, EventArgs e)
        {
            if (MainFormLoad != null)
            {
                MainFormLoad(sender, e);
            }
        }

        void MainFormView_Closing(object sender, CancelEventArgs e)
        {
            // A subscriber can set e.Cancel to true to keep the window open, since the same
            // CancelEventArgs is passed on.
            if (MainFormClosing != null)
            {
                MainFormClosing(sender, e);
            }
        }

        /// <summary>
        /// Gives the presenter read and write access to the selected tab; setting it raises
        /// SelectedIndexChanged and so the Satellites refresh above.
        /// </summary>
        public int tabControl1_SelectedIndex
        {
            get { return tabControl1.SelectedIndex;  }
            set { tabControl1.SelectedIndex = value;  }
        }
        public TabControl.TabPageCollection  tabControl1_TabPages
        {
            get { return tabControl1.TabPages; }
        }

        public MainMenu pocketMaxMainMenu
        {
            get { return pocketMaxMenu; }
        }
        public MainMenu configMinMainMenu
        {
            get { return configMinMenu; }
        }

        public bool MdiEnabled  { get;  set;  }

        void tmrClose_Tick(object sender, EventArgs e)
        {
            try
            {
                // Until the check thread has assigned myVersion, this read throws
                // NullReferenceException, which is swallowed, so the timer just tries again on its
                // next tick. Once the checker reports bExitForNewVersion, the whole application is
                // shut down.
                if (myVersion.bExitForNewVersion)
                {
                    Application.Exit();
                }
                else if (!m_bCheckForNewVersion)
                {
                    tmrClose.Enabled = false;
                }
            }
            catch (NullReferenceException )
            {
            }

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainFormView
            // 

            this.ResumeLayout(false);
        }
        #region IMainFormView Members

        /// <summary>
        /// These explicit interface members forward to the Form's own Menu, Show, Hide and Close,
        /// so callers holding only IMainFormView reach the real window.
        /// </summary>
        MainMenu IMainFormView.Menu
        {
            get
            {
                return base.Menu;
            }
            set
            {
                base.Menu = value;
            }
        }

        void IMainFormView.Show()
        {
            this.Show();
        }

        void IMainFormView.Hide()
        {
            this.Hide();
        }

        void IMainFormView.Close()
        {
            this.Close();
        }

        #endregion
    }
}
