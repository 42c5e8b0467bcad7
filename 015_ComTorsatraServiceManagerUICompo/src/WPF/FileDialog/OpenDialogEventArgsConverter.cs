using Microsoft.Win32;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.FileDialog
{
    /// <summary>
    /// Opens a dialog for the "Open" command.
    /// </summary>
    public class OpenDialogEventArgsConverter : FileDialogEventArgsConverter
    {
        protected override Microsoft.Win32.FileDialog CreateDialog()
        {
            return new OpenFileDialog();
        }
    }
}
