/*
 * Lays out a Windows Forms dialog: a tree view docked left, a detail list with Name, Date and Type
 * columns filling the rest, a read-only box docked top, a text box and filter drop-down docked
 * bottom, and a Cancel/Refresh menu; nothing handles events.
 */
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Layout of the simple file dialog: a folder tree, the files of the chosen folder,
    /// the file name, the folder path, the file type filter and its menu.
    /// </summary>
    public class FileDialogCE : Form
    {
        protected ComboBox comboBox1;
        protected TreeView treeView1;
        protected ListView listView1;
        protected TextBox textBox1;
        protected TextBox textBox2;
        protected MainMenu mainMenu1;
        protected MenuItem menuItem1;
        protected MenuItem menuItem2;
        protected MenuItem menuItem3;
        protected MenuItem menuItem4;

        public FileDialogCE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.comboBox1 = new ComboBox();
            this.treeView1 = new TreeView();
            this.listView1 = new ListView();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.mainMenu1 = new MainMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.menuItem3 = new MenuItem();
            this.menuItem4 = new MenuItem();
            this.SuspendLayout();
            // textBox2: path of the selected folder
            this.textBox2.Dock = DockStyle.Top;
            this.textBox2.ReadOnly = true;
            // treeView1
            this.treeView1.Dock = DockStyle.Left;
            this.treeView1.Width = 200;
            // listView1
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.Columns.Add("Name");
            this.listView1.Columns.Add("Date");
            this.listView1.Columns.Add("Type");
            // textBox1: file name
            this.textBox1.Dock = DockStyle.Bottom;
            // comboBox1: file type filter
            this.comboBox1.Dock = DockStyle.Bottom;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            // menus
            this.menuItem2.Text = "Cancel";
            this.menuItem4.Text = "Refresh";
            this.menuItem3.Text = "Menu";
            this.menuItem3.MenuItems.AddRange(new MenuItem[] { this.menuItem2, this.menuItem4 });
            this.mainMenu1.MenuItems.AddRange(new MenuItem[] { this.menuItem1, this.menuItem3 });
            // FileDialogCE
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Menu = this.mainMenu1;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
