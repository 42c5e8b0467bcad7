using Microsoft.Win32;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.FileDialog
{
    /// <summary>
    /// Opens a dialog for the "Save" command.
    /// </summary>
    public class SaveDialogEventArgsConverter : FileDialogEventArgsConverter
    {
        protected override Microsoft.Win32.FileDialog CreateDialog()
        {
            return new SaveFileDialog();
        }
    }
}
