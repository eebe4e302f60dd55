using System.Collections.ObjectModel;
using System.Drawing;

namespace CustomControls
{
    /// <summary>
    /// Collection of CustomRow types.  Derived from the Collection base class.
    /// </summary>
    public class CustomRowCollection : System.Collections.ObjectModel.Collection<CustomRow>
    {

        public void Add(string name)
        {
            // create a Custom Row
            CustomRow newRow = new CustomRow();
            newRow.Name = name;
            newRow.DefaultRowColor = Color.White;
            // Add the custom row to the Items collection
            this.Items.Add(newRow);
        }

        public void Add(string name, System.Drawing.Font font)
        {
            // create a Custom Row
            CustomRow newRow = new CustomRow();
            newRow.Name = name;
            newRow.DefaultRowColor = Color.White;
            newRow.Font = font;
            // Add the custom row to the Items collection
            this.Items.Add(newRow);
        }

        public void Add(string name, Color rowColor, Color changedColor)
        {
            // create a Custom Row
            CustomRow newRow = new CustomRow();
            newRow.Name = name;
            newRow.DefaultRowColor = rowColor;
            newRow.ChangedRowColor = changedColor;
            // Add the custom row to the Items collection
            this.Items.Add(newRow);
        }
    }
}
