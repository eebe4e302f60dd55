/*
 * Acts as the beacon status view: it creates its presenter, forwards the close button's Click and
 * its own Disposed as interface events, and passes the presenter through to the properties grid
 * and the four vertical progress bars without exposing those controls.
 */
using System;
using System.Windows.Forms;
using CustomControls;

namespace PM3
{
    public class BeaconStatusControlView : BeaconStatusControl, IBeaconStatusControlView
    {
        public event EventHandler ControlLoaded;
        public event EventHandler ControlDisposed;
        public event EventHandler buttonCloseClick;

        public BeaconStatusControlView()
        {
            // The presenter is created before the handlers below are wired, and no reference to it
            // is kept here.
            new BeaconStatusControlPresenter(this);
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            this.Disposed += new EventHandler(BeaconStatusControlView_Disposed);
            // This is raised inside the constructor, so only a handler attached during
            // construction, such as by the presenter created above, can receive it.
            if (ControlLoaded != null)
                ControlLoaded(this, new EventArgs());
        }

        private void BeaconStatusControlView_Disposed(object sender, EventArgs e)
        {
            if (ControlDisposed != null)
                ControlDisposed(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (buttonCloseClick != null)
                buttonCloseClick(sender, e);
        }

        #region BeaconStatusControlView Members
        /// <summary>
        /// The pass-throughs let the presenter fill and refresh propertiesControlView1 without
        /// depending on its control type.
        /// </summary>
        public void propertiesControlView1_Bind()
        {
            propertiesControlView1.Bind();
        }

        public CustomRowCollection propertiesControlView1_Rows
        {
            get { return propertiesControlView1.Rows; }
        }

        public CustomColumnCollection propertiesControlView1_Columns
        {
            get { return propertiesControlView1.Columns; }
        }

        public void propertiesControlView1_UpdateRows()
        {
            propertiesControlView1.UpdateRows();
        }

        /// <summary>
        /// The setter redraws the bar only when the value actually changes, so repeated updates
        /// with the same number cause no repaint. The other three bars use the same pattern.
        /// </summary>
        public int verticalProgressBar1_Value1
        {
            get
            {
                return verticalProgressBar1.Value1;
            }
            set
            {
                if (verticalProgressBar1.Value1 != value)
                {
                    verticalProgressBar1.Value1 = value;
                    verticalProgressBar1.Refresh();
                }
            }
        }

        public int verticalProgressBar2_Value1
        {
            get
            {
                return verticalProgressBar2.Value1;
            }
            set
            {
                if (verticalProgressBar2.Value1 != value)
                {
                    verticalProgressBar2.Value1 = value;
                    verticalProgressBar2.Refresh();
                }
            }
        }

        public int verticalProgressBar3_Value1
        {
            get
            {
                return verticalProgressBar3.Value1;
            }
            set
            {
                if (verticalProgressBar3.Value1 != value)
                {
                    verticalProgressBar3.Value1 = value;
                    verticalProgressBar3.Refresh();
                }
            }
        }

        public int verticalProgressBar4_Value1
        {
            get
            {
                return verticalProgressBar4.Value1;
            }
            set
            {
                if (verticalProgressBar4.Value1 != value)
                {
                    verticalProgressBar4.Value1 = value;
                    verticalProgressBar4.Refresh();
                }
            }
        }
        #endregion
    }
}
