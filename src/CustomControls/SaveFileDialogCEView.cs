using System.Windows.Forms;
namespace CustomControls
{
    /// <summary>
    /// This class implements the ISaveFileDialogCEView interface. For a detailed description of the interface please see the
    /// ISaveFileDialogCEView interface documentation.
    /// </summary>
    public class SaveFileDialogCEView : CustomControls.FileDialogCEView, ISaveFileDialogCEView
    {
        /// <summary>
        /// This is the constructor for the SaveFileDialogCEView class. This method instantiates the Presenter for this View
        /// and sets title and text of menu buttons.
        /// </summary>
        public SaveFileDialogCEView()
        {
            ISaveFileDialogCEView view; // Needed to remove ambiguity       
            // instantiate a presenter that implements the ISaveFileDialogCEView interface
            SaveFileDialogCEPresenter presenter = new SaveFileDialogCEPresenter(view = this);

            this.menuItem1_Text = "Save";
            this.FormTitle = "Save File";
        }

        #region ISaveFileDialogCEView Members
        /// <summary>
        /// This property sets and returns whether the the File.Save method can create a file if the specific file name does not
        /// exist, or if the file name exists should it be overwritten.
        /// </summary>
        public bool OverwritePrompt { get ; set; }
        #endregion

        #region IFileDialogCEView Members
        DialogResult IFileDialogCEView.DialogResult
        {
            get { return base.DialogResult; }
            set { base.DialogResult = value; }
        }
        #endregion
    }
}
