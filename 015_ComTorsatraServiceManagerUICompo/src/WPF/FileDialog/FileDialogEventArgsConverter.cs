using System.Windows;
using DevExpress.Mvvm.UI;
using Microsoft.Win32;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.FileDialog
{
    /// <summary>
    /// Base class for converters that opens file dialogs.
    /// </summary>
    public abstract class FileDialogEventArgsConverter : EventArgsConverterBase<RoutedEventArgs>
    {
        public string Extension { get; set; }

        public string Filter { get; set; }

        protected override object Convert(object sender, RoutedEventArgs args)
        {
            string filePath = ShowFileDialog(CreateDialog());
            // A blank path, including a cancelled dialog, becomes null, so the bound command
            // receives either a real path or null.
            return !string.IsNullOrWhiteSpace(filePath) ? filePath : null;
        }

        /// <summary>
        /// When inheriting this type it is possible to implement the child class
        /// and create different types of file dialogs.
        /// Good practice is to call a system library function
        /// and do not create everything from scratch.
        /// </summary>
        /// <returns>Instance of dialog that is inherited from <see cref="Microsoft.Win32.FileDialog"/>.</returns>
        protected abstract Microsoft.Win32.FileDialog CreateDialog();

        /// <summary>
        /// Opens a specific instance of file dialog.
        /// </summary>
        /// <param name="fileDialog">Instance of file dialog.</param>
        /// <returns>Path to the chosen file or <see langword="null"/> if no file was chosen.</returns>
        private string ShowFileDialog(Microsoft.Win32.FileDialog fileDialog)
        {
            // A blank Extension or Filter leaves the dialog defaults unchanged.
            if (!string.IsNullOrWhiteSpace(Extension))
            {
                fileDialog.DefaultExt = Extension;
                fileDialog.AddExtension = true;
            }

            if (!string.IsNullOrWhiteSpace(Filter))
            {
                fileDialog.Filter = Filter;
            }

            bool? result = fileDialog.ShowDialog();

            // ShowDialog returns null or false when the user cancels; only true yields the file
            // name.
            return result == true ? fileDialog.FileName : null;
        }
    }
}
