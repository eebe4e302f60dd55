/*
 * User control whose constructor builds the layout defined in the designer.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class SetupPortBT2Control : UserControl
    {
        public SetupPortBT2Control()
        {
            InitializeComponent();
        }
    }
}
