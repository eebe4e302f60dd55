using System;
using System.Windows.Forms;
using System.Reflection;

namespace CustomControls
{
    /// <summary>
    /// Object that defines an item on a row.
    /// </summary>
    public class CustomRowItem
    {
        public CustomRowItem()
        {
        }

        #region Private Member Variables
        private object src;
        private string[] _comboboxItems;
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets/Sets the custom row's bound object
        /// </summary>
        /// <value>Binding Object.</value>
        public Object BindObject
        {
            get { return src; }
            set { src = value; }
        }

        /// <summary>
        /// Gets/Sets the custom row's compare list.
        /// </summary>
        /// <value>Get/Set compare list.</value>
        public bool CompareItem { get; set; }

        /// <summary>
        /// Gets/Sets the name of the bound object's property
        /// </summary>
        /// <value>Member Name.</value>
        public string MemberName { get; set; }

        /// <summary>
        /// Gets/Sets the custom row's edit mode
        /// </summary>
        /// <value>Editable.</value>
        public EditMode Editable { get; set; }

        /// <summary>
        /// Gets/Sets the custom row type
        /// </summary>
        /// <value>ComboBox only.</value>
        public bool ComboBoxListOnly { get; set; }

        /// <summary>
        /// Gets/Sets the custom row's combo box items
        /// </summary>
        /// <value>Combo Box items.</value>
        public string[] ComboBoxItems
        {
            get { return _comboboxItems; }
            set { _comboboxItems = value; }
        }

        /// <summary>
        /// Gets/Sets the combobox editing state.
        /// </summary>
        /// <value>Gets/Sets the combobox editing state.</value>
        public bool ComboBoxEditing { get; set; }

        /// <summary>
        /// Gets/Sets the custom cell's tag
        /// </summary>
        /// <value>Cell tag.</value>
        public string Tag { get; set; }

        /// <summary>
        /// Gets/Sets the custom cell's text
        /// </summary>
        /// <value>Row item text.</value>
        public string Text
        {
            get {
                if (src != null && MemberName != "")
                {
                    PropertyInfo myPropertyInfo = src.GetType().GetProperty(MemberName);
                    object value = myPropertyInfo.GetValue(src, null);
                    return value == null ? "" : value.ToString();
                }
                return _text; 
            }
            set
            {
                if (src != null && MemberName != "")
                {
                    PropertyInfo myPropertyInfo = src.GetType().GetProperty(MemberName);
                    myPropertyInfo.SetValue(src, value, null);
                }
                else
                {
                    _text = value;
                }
            }
        }
        /// <summary>
        /// Private member to hold our cell's text
        /// </summary>
        private string _text = "";

        #endregion
    }
}
