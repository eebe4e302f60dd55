/*
 * Handles the save view's OK command by building a path from the selected tree node and the typed
 * name, asking before replacing an existing file when OverwritePrompt is set, then closing the
 * view with an OK result.
 */
using System.IO;
using System.Windows.Forms;

namespace CustomControls
{
    public class SaveFileDialogCEPresenter
    {
        private ISaveFileDialogCEView view;

#region Constructor
        public SaveFileDialogCEPresenter(ISaveFileDialogCEView View)
        {
            view = View;
            // The presenter responds to the view's OK menu item only through this subscription.
            view.menuItem1Click += new System.EventHandler(view_menuItem1Click);
        }
#endregion


		//begin OK menu item
		private void view_menuItem1Click(object sender, System.EventArgs e)
		{

			// Doubled backslashes in the node path collapse to single ones before the name is
			// appended, so node path "Docs" and name "a.txt" give "Docs\a.txt".
			view.FileName = view.treeView1_SelectedNode.FullPath.Replace(@"\\", "\\") + "\\" + view.textBox1_Text;
			if (view.OverwritePrompt)
			{
			    if (File.Exists(view.FileName))
			    {
				// Answering No leaves the view open with its result unset, so another name can be
				// chosen.
				if ( MessageBox.Show("File " + view.textBox1_Text + " already exists. Do you want to replace it?",
				    "Save As", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
				    view.DialogResult = DialogResult.OK;
				    view.Close();
				}
			    
			    }
			    else
			    {
				view.DialogResult = DialogResult.OK;
				view.Close();
			    }
			}
			else
			{
			    view.DialogResult = DialogResult.OK;
			    view.Close();
			}
		}
		//end OK menu item


    }
}
