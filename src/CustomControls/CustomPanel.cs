/*
 * A Panel whose empty OnPaintBackground override draws no background.
 */
using System.Windows.Forms;
using System.Drawing.Text;

namespace CustomControls
{
    public class CustomPanel : Panel
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            
        }
    }
}
