/*
 * Its constructor builds the designer layout: a title bar, a properties grid and a status LED
 * panel.
 */
using System.Windows.Forms;
using CustomControls;

namespace PM3
{
    public partial class PositionControl : UserControl
    {

        #region - constructors -


        public PositionControl()
        {
            InitializeComponent();    
        }

        #endregion


        
        
    }
}
