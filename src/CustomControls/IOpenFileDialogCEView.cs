/*
 * Declares a view interface that adds no members beyond IFileDialogCEView.
 */
namespace CustomControls
{
    public interface IOpenFileDialogCEView : IFileDialogCEView
    {
    }
}
