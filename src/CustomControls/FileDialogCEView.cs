/*
 * Wraps a file dialog form behind IFileDialogCEView by turning its control events into public
 * events and its control state into properties. The constructor first hands the view, typed as
 * that interface, to a new FileDialogCEPresenter. It then wires the combo box, tree, list, load
 * and menu events to private relay methods. Each relay raises the matching public event with the
 * original sender and arguments, or does nothing when no one has subscribed. The Filter setter
 * turns a pipe-separated filter string into combo box entries, so FilterIndex picks a pair from
 * that string.
 */
using System;
using System.Windows.Forms;

namespace CustomControls
{
    public class FileDialogCEView : FileDialogCE, IFileDialogCEView
    {
        public FileDialogCEView()
        {
            IFileDialogCEView view = this;
            FileDialogCEPresenter presenter = new FileDialogCEPresenter(view);

            // Each relay checks for subscribers only when its control fires, so handlers added to
            // the public events before or after this wiring are still called.
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            this.Load += new System.EventHandler(this.FileDialogCEView_Load);
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
        }

        #region Controls, Events
        private void FileDialogCEView_Load(object sender, System.EventArgs e)
        {
            if (FormLoaded != null)
            { FormLoaded(sender, e); }
        }

        private void listView1_ItemActivate(object sender, System.EventArgs e)
        {
            if (listView1ItemActivate != null)
            { listView1ItemActivate(sender, e); }
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comoboBox1SelectedIndexChanged != null)
            { comoboBox1SelectedIndexChanged(sender, e); }
        }

        /// <summary>
        /// The same TreeViewCancelEventArgs goes to subscribers, so one that sets e.Cancel stops
        /// the node from expanding.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (treeView1BeforeExpand != null)
            { treeView1BeforeExpand(sender, e); }
        }

        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (treeView1AfterSelect != null)
            { treeView1AfterSelect(sender, e); }
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            if (menuItem1Click != null)
            { menuItem1Click(sender, e); }
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            if (menuItem2Click != null)
            { menuItem2Click(sender, e); }
        }

        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            if (menuItem4Click != null)
            { menuItem4Click(sender, e); }
        }
        #endregion

        #region Methods
        public void treeView1_Focus()
        {
            this.treeView1.Focus();
        }

        /// <summary>
        /// Explicit interface member, so a caller holding only IFileDialogCEView closes the form
        /// through the base class Close.
        /// </summary>
        void IFileDialogCEView.Close()
        {
            base.Close();
        }
        #endregion

        #region Properties
        /// <summary>
        /// These three only store values and are not tied to any control, unlike the properties
        /// below.
        /// </summary>
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }
        public bool CheckFileExists { get; set; }

        /// <summary>
        /// Maps straight to the form's Text, which is its title bar caption.
        /// </summary>
        public string FormTitle
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        public string menuItem1_Text
        {
            get { return menuItem1.Text; }
            set { menuItem1.Text = value; }
        }
        /// <summary>
        /// Keeps the whole filter string, including the patterns, while the combo box shows only
        /// the descriptions taken from it.
        /// </summary>
        private string _Filter;
        public string Filter
        {
            get
            {
                return _Filter;
            }
            set
            {
                _Filter = value;

                // Starts empty, so a null filter still clears the combo box but adds nothing.
                string[] sFilters = new string[0];
                int i;

                if (_Filter != null)
                {
                    // With "Text (*.txt)|*.txt|All (*.*)|*.*" the split gives four parts, and the
                    // loop takes parts 0 and 2, so the combo box lists "Text (*.txt)" and "All
                    // (*.*)".
                    sFilters = _Filter.Split('|');
                }

                // Clearing first makes each set replace the list instead of adding to it, and the
                // old selection is removed along with the items.
                comboBox1.Items.Clear();
                for (i = 0; i < sFilters.Length; i = i + 2)
                {
                    comboBox1.Items.Add(sFilters[i]);
                }
            }
        }
        /// <summary>
        /// Combo box index i stands for part 2*i in the split Filter string, and its pattern is
        /// part 2*i+1. With the example above, index 1 gives "*.*". A value of -1 means nothing is
        /// selected.
        /// </summary>
        public int FilterIndex
        {
            get { return this.comboBox1.SelectedIndex; }
            set { this.comboBox1.SelectedIndex = value; }
        }
        /// <summary>
        /// Returns the tree's live collection, so nodes added through it show up in the tree at
        /// once.
        /// </summary>
        public TreeNodeCollection treeView1_Nodes
        {
            get { return this.treeView1.Nodes; }
        }
        public TreeNode treeView1_SelectedNode
        {
            get { return this.treeView1.SelectedNode; }
            set { this.treeView1.SelectedNode = value; }
        }

        public ListView.ListViewItemCollection listView1_Items
        {
            get
            { return this.listView1.Items; }
        }

        public int listView1_SelectedIndex
        {
            // At least one list item must be selected, because indexing an empty SelectedIndices
            // collection throws. With several items selected, only the first index comes back.
            get
            { return this.listView1.SelectedIndices[0]; }
        }
        public String textBox1_Text
        {
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }
        public String textBox2_Text
        {
            get { return this.textBox2.Text; }
            set { this.textBox2.Text = value; }
        }
        public String comboBox1_Text
        {
            get { return this.comboBox1.Text; }
            set { this.comboBox1.Text = value; }
        }

        public ListView.ColumnHeaderCollection listView1_Columns
        {
            get { return this.listView1.Columns; }
        }

        /// <summary>
        /// Passes through to the base form's DialogResult, and on a modal form setting any value
        /// other than None closes it.
        /// </summary>
        System.Windows.Forms.DialogResult IFileDialogCEView.DialogResult
        {
            get
            {
                return base.DialogResult;
            }
            set
            {
                base.DialogResult = value;
            }
        }
        #endregion

        #region Events and EventHandlerss
        /// <summary>
        /// Each event is raised only by its relay method above, with the control that fired as the
        /// sender.
        /// </summary>
        public event System.Windows.Forms.TreeViewCancelEventHandler treeView1BeforeExpand;
        public event System.Windows.Forms.TreeViewEventHandler treeView1AfterSelect;
        public event System.EventHandler listView1ItemActivate;
        public event System.EventHandler comoboBox1SelectedIndexChanged;

        public event System.EventHandler FormLoaded;
        public event System.EventHandler menuItem1Click;
        public event System.EventHandler menuItem2Click;
        public event System.EventHandler menuItem4Click;
        #endregion
    }
}
