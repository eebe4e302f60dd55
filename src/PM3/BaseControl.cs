/*
 * Builds the "Base - Setup" panel; the constructor only creates its designer-laid controls.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class BaseControl : UserControl
    {
        public BaseControl()
        {
            InitializeComponent();
        }
    }
}
