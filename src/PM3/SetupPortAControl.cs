/*
 * Hosts the Port A setup layout built by its designer partial.
 */
using System.Windows.Forms;

namespace PM3
{
    public partial class SetupPortAControl : UserControl
    {
        public SetupPortAControl()
        {
            InitializeComponent();
        }
    }
}
