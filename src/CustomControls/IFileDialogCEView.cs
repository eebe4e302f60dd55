/*
 * Defines the view of a file dialog built from a folder tree, a file list, two text boxes and a
 * filter combo box. The view raises its controls' events, and the caller reads and sets their
 * state along with the dialog's filter, folder and file name. EditMode numbers the ways a value
 * can be edited.
 */
using System;
using System.Windows.Forms;

namespace CustomControls
{
    public interface IFileDialogCEView
    {
        #region events
        event TreeViewCancelEventHandler treeView1BeforeExpand;
        event TreeViewEventHandler treeView1AfterSelect;
        event EventHandler listView1ItemActivate;
        event EventHandler comoboBox1SelectedIndexChanged;
        event EventHandler FormLoaded;
        event EventHandler menuItem1Click;
        event EventHandler menuItem2Click;
        event EventHandler menuItem4Click;
        #endregion
        #region FileDialog properties
        string InitialDirectory {get; set; }
        int FilterIndex { get; set; }
        string Filter { get; set; }
        #endregion
        TreeNodeCollection treeView1_Nodes { get; }
        DialogResult DialogResult {get; set;}
        TreeNode treeView1_SelectedNode { get;set;}
        ListView.ListViewItemCollection listView1_Items { get;}
        int listView1_SelectedIndex { get; }
        string textBox1_Text { get; set;}
        string textBox2_Text { get; set; }
        string comboBox1_Text { get; set; }
        ListView.ColumnHeaderCollection listView1_Columns { get; }
        string FileName { get; set; }
        bool CheckFileExists { get; set; }
        void Close();
        void treeView1_Focus();
        string FormTitle { get; set;}
        string menuItem1_Text { get; set;}

    }

    /// <summary>
    /// Values 0 to 4 are the five distinct modes. The six aliases below all equal ComboBox (2), so
    /// a switch cannot list two of them as separate cases, and ToString on 2 may return any of
    /// those names; compare by value.
    /// </summary>
    public enum EditMode
    {
        ReadOnly,       //0
        TextBox,        //1
        ComboBox,       //2
        SaveFileDialog, //3
        OpenFileDialog, //4
        // names the callers use for a ComboBox item
        ComboBoxEdit = ComboBox,
        Editable = ComboBox,
        DropDownList = ComboBox,
        Combo = ComboBox,
        List = ComboBox,
        Select = ComboBox
    }
   
   
}
