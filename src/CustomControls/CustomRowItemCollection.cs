using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;

namespace CustomControls
{
    /// <summary>
    /// Collection of CustomRowItem types.  Derived from the Collection base class.
    /// </summary>
    public class CustomRowItemCollection : System.Collections.ObjectModel.Collection<CustomRowItem>
    {

        public void Add(string text)
        {
            // create a Custom Row Item
            CustomRowItem newRowItem = new CustomRowItem();
            newRowItem.MemberName = "";
            newRowItem.Text = text;
            newRowItem.BindObject = null;
            newRowItem.Editable = EditMode.ReadOnly;
            newRowItem.CompareItem = false;
            newRowItem.ComboBoxEditing = false;
            // Add the custom row item to the Items collection
            this.Items.Add(newRowItem);
        }

        public void Add(string text, System.Drawing.Font rowFont)
        {
            // create a Custom Row Item
            CustomRowItem newRowItem = new CustomRowItem();
            newRowItem.MemberName = "";
            newRowItem.Text = text;
            newRowItem.BindObject = null;
            newRowItem.Editable = EditMode.ReadOnly;
            newRowItem.CompareItem = false;
            newRowItem.ComboBoxEditing = false;
            // Add the custom row item to the Items collection
            this.Items.Add(newRowItem);
        }

        public void Add(Object BindingObject, string propertyName, EditMode EditModeType, bool compareItem)
        {
            // create a Custom Row Item
            CustomRowItem newRowItem = new CustomRowItem();
            newRowItem.BindObject = BindingObject;
            newRowItem.MemberName = propertyName;
            newRowItem.Editable = EditModeType;
            newRowItem.CompareItem = compareItem;
            // Add the custom row item to the Items collection
            this.Items.Add(newRowItem);
        }

        public void Add(Object BindingObject, string propertyName, EditMode EditModeType, string[] ComboBoxItems, bool ComboBoxListOnly, bool compareItem)
        {
            // create a Custom Row Item
            CustomRowItem newRowItem = new CustomRowItem();
            newRowItem.BindObject = BindingObject;
            newRowItem.MemberName = propertyName;
            newRowItem.Editable = EditModeType;
            newRowItem.ComboBoxItems = ComboBoxItems;
            newRowItem.ComboBoxListOnly = ComboBoxListOnly;
            newRowItem.CompareItem = compareItem;
            // Add the custom row item to the Items collection
            this.Items.Add(newRowItem);
        }
    }
}
