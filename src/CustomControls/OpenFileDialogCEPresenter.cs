/*
 * Handles the Open menu item of a simple file dialog. It builds a full path from the selected
 * folder node and the typed name, then closes with OK, first checking that the file exists when
 * CheckFileExists is set.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CustomControls
{
    public class OpenFileDialogCEPresenter
    {
        private IOpenFileDialogCEView view;

        public OpenFileDialogCEPresenter(IOpenFileDialogCEView View)
        {
            view = View;
            view.menuItem1Click += new EventHandler(view_menuItem1Click);
        }


        public void view_menuItem1Click(object sender, EventArgs e)
        {
            // Double backslashes are collapsed before joining. For example, a FullPath of \\My
            // Documents with the name a.txt gives \My Documents\a.txt.
            view.FileName = view.treeView1_SelectedNode.FullPath.Replace("\\\\", "\\") + "\\" + view.textBox1_Text;
            if (view.CheckFileExists)
            {
                // When the file is missing, it warns and returns, so the dialog stays open with
                // FileName still set to the rejected path.
                if (!File.Exists(view.FileName))
                {
                    MessageBox.Show("File " + view.textBox1_Text + " does not exist. Cannot open file.", "Open", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                view.DialogResult = DialogResult.OK;
                view.Close();
            }
            else
            {
                view.DialogResult = DialogResult.OK;
                view.Close();
            }
        }
    }
}
