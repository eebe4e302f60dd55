/*
 * Hosts the Port B setup layout built by its designer partial.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class SetupPortBControl : UserControl
    {
        public SetupPortBControl()
        {
            InitializeComponent();
        }
    }
}
