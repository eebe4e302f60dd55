using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Collection of CustomColumn types.  Derived from the Collection base class.
    /// </summary>
    public class CustomColumnCollection : System.Collections.ObjectModel.Collection<CustomColumn>
    {

        public void Add(string name, string text, string tag, int width)
        {
            // create a Custom Column
            CustomColumn newColumn = new CustomColumn();
            newColumn.Name = name;
            newColumn.Text = text;
            newColumn.Width = width;
            newColumn.Tag = tag;

            // Add the custom column to the Items collection
            this.Items.Add(newColumn);
        }

        public void Add(string name, string text, int width)
        {
            // create a Custom Column
            CustomColumn newColumn = new CustomColumn();
            newColumn.Name = name;
            newColumn.Text = text;
            newColumn.Width = width;

            // Add the custom column to the Items collection
            this.Items.Add(newColumn);
        }

        public void Add(string name, string text, int width, HorizontalAlignment textAlign)
        {
            // create a Custom Column
            CustomColumn newColumn = new CustomColumn();
            newColumn.Name = name;
            newColumn.Text = text;
            newColumn.Width = width;
            newColumn.TextAlign = textAlign;

            // Add the custom column to the Items collection
            this.Items.Add(newColumn);
        }
    }

}
