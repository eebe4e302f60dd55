/*
 * A position panel user control whose layout, including the status lights and the properties list,
 * is built wholly by InitializeComponent; the constructor only calls it and adds no behaviour.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class PositionControl : UserControl
    {
        #region Private Members
        #endregion

        #region Protected Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public PositionControl()
        {
            // NOTE: For a Complete Resize of the user control, it is required to resize all the components of the user control,
            // NOTE: for which Anchor and Dock was used for each component
            this.InitializeComponent();
        }
        #endregion
    }
}
