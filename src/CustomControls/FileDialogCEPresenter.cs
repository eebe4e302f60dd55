/*
 * Runs a file-open dialog through the view interface: the constructor sets a match-everything
 * filter and subscribes to the view's events, and loading the form builds a directory tree from
 * the file system root. Selecting a tree node fills the list with a ".." row, the node's
 * subfolders and the files that match the current filter. Activating a list row either moves the
 * tree selection to a folder or copies the file name into the name box. Tree nodes carry their
 * DirectoryInfo in Tag. initialDirectoryNode is filled while the tree is built and read right
 * after, so loading has to come before any selection.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CustomControls
{
    public class FileDialogCEPresenter
    {
        IFileDialogCEView view;
        /// <summary>
        /// Set by GetDirectories to the node whose full path equals view.InitialDirectory;
        /// InitializeTreeView checks it right after adding the root's children, so only a folder
        /// directly under the root can be preselected there.
        /// </summary>
        TreeNode initialDirectoryNode;

        public FileDialogCEPresenter(IFileDialogCEView View)
        {
            view = View;
            // The filter alternates description and pattern, so pattern i sits at index 2*i+1;
            // view_treeView1AfterSelect reads it that way.
            view.Filter = "All Files(*.*)|*.*";
            
            view.comoboBox1SelectedIndexChanged += new EventHandler(view_comoboBox1SelectedIndexChanged);
            view.FormLoaded += new EventHandler(view_FormLoaded);
            view.menuItem2Click += new EventHandler(view_menuItem2Click);
            view.menuItem4Click += new EventHandler(view_menuItem4Click);
            view.listView1ItemActivate += new EventHandler(view_listView1ItemActivate);
            view.treeView1BeforeExpand += new TreeViewCancelEventHandler(view_treeView1BeforeExpand);
            view.treeView1AfterSelect += new TreeViewEventHandler(view_treeView1AfterSelect);
        }

        void view_comoboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshNodeInfo();
        }

        void view_FormLoaded(object sender, EventArgs e)
        {
            // Zero-based: index 0 picks the first pair, so the pattern is read from filters[1].
            view.FilterIndex = 0;
            InitializeTreeView(view.InitialDirectory);
            view.textBox1_Text = view.FileName;
        }

        void view_menuItem2Click(object sender, EventArgs e)
        {
            // The name is cleared so that a cancelled dialog hands back no file name along with
            // the Cancel result.
            view.FileName = "";
            view.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            view.Close();
        }

        /// <summary>
        /// Rebuilds the list for the current node, for example after the filter combo box changes.
        /// The node is expanded first. The select handler is then called directly, because the
        /// selection itself does not change. When no node is selected nothing happens.
        /// </summary>
        private void RefreshNodeInfo()
        {
            TreeNode node = view.treeView1_SelectedNode;
            if (node != null)
            {
                view.treeView1_SelectedNode.Expand();
                view_treeView1AfterSelect(this, new TreeViewEventArgs(node, TreeViewAction.Unknown));
                view.treeView1_Focus();
            }
        }

        void view_menuItem4Click(object sender, EventArgs e)
        {
            RefreshNodeInfo();
        }

        /// <summary>
        /// Adds one child node for each DirectoryInfo, with the DirectoryInfo kept in Tag, where
        /// the expand and select handlers cast it back. An empty array adds nothing.
        /// </summary>
        private void GetDirectories(DirectoryInfo[] subDirs, TreeNode nodeToAddTo)
        {
            TreeNode node = new TreeNode();
            foreach (DirectoryInfo subDir in subDirs)
            {
                node = new TreeNode(subDir.Name);
                node.Tag = subDir;
                // One level only: BeforeExpand reads the next level when a node opens (a whole-tree
                // walk from the root never ends on a Unix file system)
                if (subDir.FullName == view.InitialDirectory)
                {
                    initialDirectoryNode = node;
                }
                nodeToAddTo.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Builds the root node and its direct children, then selects and expands the
        /// initial-directory node if one was found, or else the root. If the root folder does not
        /// exist, the tree stays empty.
        /// </summary>
        void InitializeTreeView(string initDir)
        {
            TreeNode node;
            DirectoryInfo pdaFolder = null;

            // A path of "\" resolves to the root of the current drive on Windows and to "/" on
            // Unix.
            pdaFolder = new DirectoryInfo(@"\");

            if (pdaFolder.Exists)
            {

                // The root is named "\" as on the device (Mono names it "/"), so the paths built from
                // FullPath below ("\\dir" -> "\dir") stay valid
                node = new TreeNode(pdaFolder.Name.Replace("/", "\\"));
                node.Tag = pdaFolder;
                // This must run before the check below, because it is what sets
                // initialDirectoryNode.
                GetDirectories(pdaFolder.GetDirectories(), node);
                view.treeView1_Nodes.Add(node);
                if (initialDirectoryNode != null)
                {
                    view.treeView1_SelectedNode = initialDirectoryNode;
                    view.treeView1_SelectedNode.Expand();

                }
                else
                {
                    view.treeView1_SelectedNode = node;
                    view.treeView1_SelectedNode.Expand();
                }
                view.treeView1_Focus();

            }
        }

        //change called to expand to read in the tree as it is clicked
        void view_treeView1BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            //get a reference of the node that is being expanded
            TreeNode node = e.Node;
            DirectoryInfo dir = (DirectoryInfo)node.Tag;
            //loop through all enities in that node
            for (int p = 0; p < node.Nodes.Count; p++)
            {
                TreeNode subNode = node.Nodes[p];
                if (subNode.Nodes.Count == 0)
                {
                    DirectoryInfo[] pdaSubDir = ((DirectoryInfo)subNode.Tag).GetDirectories();
                    if (pdaSubDir.Length != 0)
                    {
                        GetDirectories(pdaSubDir, subNode);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the list and refills it with three columns per row: name, last-write date and
        /// time, and "Directory" or "File". That third column is SubItems[2], which
        /// view_listView1ItemActivate uses to tell the row kinds apart.
        /// </summary>
        void view_treeView1AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode aNode = e.Node;
            view.listView1_Items.Clear();
            DirectoryInfo selectedFolder = (DirectoryInfo)aNode.Tag;
            ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[2];
            ListViewItem lvi = null;
            // The root gets no ".." row, so on any other node the subfolder rows start at index 1;
            // view_listView1ItemActivate subtracts that 1.
            if (aNode.Parent != null)
            {
                lvi = new ListViewItem("..");
                lvi.ImageIndex = 0;
                subItems = new ListViewItem.ListViewSubItem[2];
                lvi.SubItems.Add("");
                lvi.SubItems.Add("Directory");
                view.listView1_Items.Add(lvi);
            }
            foreach (DirectoryInfo subDir in selectedFolder.GetDirectories())
            {
                lvi = new ListViewItem(subDir.Name);
                lvi.ImageIndex = 0;
                subItems = new ListViewItem.ListViewSubItem[2];
                subItems[0] = new ListViewItem.ListViewSubItem();
                subItems[1] = new ListViewItem.ListViewSubItem();
                subItems[0].Text = subDir.LastWriteTime.ToShortDateString() + " " + subDir.LastWriteTime.ToShortTimeString();
                subItems[1].Text = "Directory";
                foreach (ListViewItem.ListViewSubItem subItem in subItems)
                {
                    lvi.SubItems.Add(subItem);
                }
                view.listView1_Items.Add(lvi);
            }
            string[] filters;
            foreach (FileInfo file in selectedFolder.GetFiles())
            {
                // The stars and dots are stripped from the pattern and the rest is used as a name
                // suffix. With the default "*.*", filters[1] becomes "", and every name ends with
                // "", so all files are listed. A pattern of "*.txt" becomes "txt".
                filters = view.Filter.Split("|".ToCharArray());
                if (file.Name.EndsWith(filters[view.FilterIndex * 2 + 1].Replace("*", "").Replace(".", "")))
                {
                    lvi = new ListViewItem(file.Name);
                    lvi.ImageIndex = 1;
                    subItems = new ListViewItem.ListViewSubItem[2];
                    subItems[0] = new ListViewItem.ListViewSubItem();
                    subItems[1] = new ListViewItem.ListViewSubItem();
                    subItems[0].Text = file.LastWriteTime.ToShortDateString() + " " + file.LastWriteTime.ToShortTimeString();
                    subItems[1].Text = "File";
                    foreach (ListViewItem.ListViewSubItem subItem in subItems)
                    {
                        lvi.SubItems.Add(subItem);
                    }
                    view.listView1_Items.Add(lvi);
                }
            }

            for (int x = 0; x < view.listView1_Columns.Count; x++)
            {
                // A width of -2 asks the WinForms list view to auto-size each column.
                view.listView1_Columns[x].Width = -2;
            }
            view.textBox1_Text = "";
            
            view.textBox2_Text = view.treeView1_SelectedNode.FullPath.Replace("\\\\", "\\");
        }

        //if item in list is double-clicked    
        void view_listView1ItemActivate(object sender, EventArgs e)
        {
            if (view.listView1_Items[view.listView1_SelectedIndex].SubItems[2].Text == "Directory")
            {
                view.textBox1_Text = "";
                if (view.listView1_Items[view.listView1_SelectedIndex].Text == "..")
                {
                    if (view.treeView1_SelectedNode.Parent != null)
                    {
                        TreeNode currentNode = view.treeView1_SelectedNode;
                        currentNode.Collapse();
                        view.treeView1_SelectedNode = currentNode.Parent;
                        view.treeView1_SelectedNode.Expand();
                        view.treeView1_Focus();
                    }
                }
                else
                {
                    TreeNode nodeobj = view.treeView1_SelectedNode;
                    // Expanding the node and each of its children runs the expand handler, so the
                    // next levels are loaded before a child is selected by index.
                    nodeobj.Expand();
                    for (int q = 0; q < nodeobj.Nodes.Count; q++)
                    {
                        nodeobj.Nodes[q].Expand();
                    }
                    if (nodeobj.Parent != null)
                    {
                        view.treeView1_SelectedNode = view.treeView1_SelectedNode.Nodes[view.listView1_SelectedIndex - 1];
                    }
                    else
                    {
                        view.treeView1_SelectedNode = view.treeView1_SelectedNode.Nodes[view.listView1_SelectedIndex];
                    }
                    view.treeView1_Focus();
                }
            }
            else if (view.listView1_Items[view.listView1_SelectedIndex].SubItems[2].Text == "File")
            {
                view.textBox1_Text = view.listView1_Items[view.listView1_SelectedIndex].Text;
            }
        }
    }
}
