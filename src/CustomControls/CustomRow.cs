using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace CustomControls
{
    /// <summary>
    /// Object that defines a row, or collection of custom items, with Custom Column Definitions.
    /// </summary>
    public class CustomRow
    {
        #region Private Member Variables

        /// <summary>
        /// Reference to the Collection of row items
        /// </summary>
        private CustomRowItemCollection _rowItems = new CustomRowItemCollection();

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets/Sets the custom row name
        /// </summary>
        /// <value>Name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets/Sets the custom row tag
        /// </summary>
        /// <value>Tag.</value>
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Gets/Sets Row color
        /// </summary>
        /// <value>Row color.</value>
        public Color DefaultRowColor
        {
            get { return _rowColor; }
            set { _rowColor = value; }
        }

        /// <summary>
        /// Gets/Sets Changed Row color
        /// </summary>
        /// <value>Changed row color.</value>
        public Color ChangedRowColor
        {
            get { return _changedRowColor; }
            set { _changedRowColor = value; }
        }

        /// <summary>
        /// Gets/Sets Row font
        /// </summary>
        /// <value>Row font.</value>
        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        /// <summary>
        /// Gets a collection of items that make up this row
        /// </summary>
        /// <value>CustomRowItemCollection.</value>
        public CustomRowItemCollection Items
        {
            get { return _rowItems; }
        }

        /// <summary>
        /// Gets/Sets Custom Row tooltip
        /// </summary>
        /// <value>Custom Row tooltip.</value>
        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; }
        }

        #endregion

        #region Public Method
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <value>Instance of the CustomRow class.</value>
        public CustomRow()
        {
            DefaultRowColor = Color.White;
            ChangedRowColor = Color.Moccasin;
            ToolTipText = "";
        }

        /// <summary>
        /// Constructor that takes a custom row name.
        /// </summary>
        /// <param name="name">Row Name</param>
        /// <returns>Instance of the CustomRow class.</returns>
        public CustomRow(string name)
        {
            Name = name;
            DefaultRowColor = Color.White;
            ChangedRowColor = Color.Moccasin;
            ToolTipText = "";
        }

        /// <summary>
        /// Constructor that takes a custom row name and font.
        /// </summary>
        /// <param name="name">Row Name</param>    
        /// <param name="rowFont">Row Font</param>    
        /// <returns>Instance of the CustomRow class.</returns>
        public CustomRow(string name, Font rowFont)
        {
            Name = name;
            DefaultRowColor = Color.White;
            ChangedRowColor = Color.Moccasin;
            Font = rowFont;
            ToolTipText = "";
        }
        #endregion
        #region Private Member Variables
        private string _name;
        private string _tag;
        private Color _rowColor;
        private Color _changedRowColor;
        private Font _font;
        private string _toolTipText;
        #endregion

    }
}
