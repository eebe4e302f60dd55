/*
 * Adds OverwritePrompt to the file dialog view for save dialogs.
 */
namespace CustomControls
{
    public interface ISaveFileDialogCEView : IFileDialogCEView
    {
        bool OverwritePrompt { get; set; }
    }
}
