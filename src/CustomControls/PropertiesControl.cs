/*
 * Base control whose constructor builds a details list view, with hidden title, text box, combo
 * box and button above it.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace CustomControls
{
    public partial class PropertiesControl : UserControl 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components = null;

        public PropertiesControl()
        {
            InitializeComponent();
        }
    }
}
