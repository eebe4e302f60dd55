using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Column info used when drawing a action plus column headers and widths
    /// </summary>
    public class CustomColumn
    {
        /// <summary>
        /// Gets/Sets the custom column name
        /// </summary>
        /// <value>Name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets/Sets the custom column text
        /// </summary>
        /// <value>Text.</value>
        public string Text { get; set; }

        /// <summary>
        /// Gets/Sets the custom column tag
        /// </summary>
        /// <value>Tag.</value>
        public string Tag { get; set; }

        /// <summary>
        /// Gets/Sets the custom column width size - in pixels
        /// </summary>
        /// <value>Width.</value>
        public int Width { get; set; }

        /// <summary>
        /// Gets/Sets the custom column text alignment
        /// </summary>
        /// <value>Text Align</value>
        public HorizontalAlignment TextAlign { get; set; }

    }
}
