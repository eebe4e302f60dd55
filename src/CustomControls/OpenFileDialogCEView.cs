/*
 * Turns the file dialog view into an open dialog. The base constructor runs first, so its
 * presenter exists and its events are wired before this constructor creates an
 * OpenFileDialogCEPresenter and sets the menu and title text.
 */
namespace CustomControls
{
    public class OpenFileDialogCEView : FileDialogCEView, IOpenFileDialogCEView, IFileDialogCEView
    {
        public OpenFileDialogCEView()
        {
            IOpenFileDialogCEView view = this;
            OpenFileDialogCEPresenter presenter = new OpenFileDialogCEPresenter(view);

            this.menuItem1_Text = "Open";
            this.FormTitle = "Open File";
        }

        #region Interface Methods
        /// <summary>
        /// Implements the interface property again in this class, still forwarding to the base
        /// DialogResult.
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
    }
}
