/*
 * Builds the plot control by running the designer-generated layout setup.
 */
namespace PM3
{
    public partial class PlotControl : System.Windows.Forms.UserControl
    {
        public PlotControl()
        {
            // Must run first, since it creates the child control fields.
            InitializeComponent();
        }
    }
}
