/*
 * Command that asks for an XLS file name, keeps asking while FileHelper reports a problem with an
 * existing file, and then exports the grid view to the chosen file. Any exception is handed to
 * MessageHelper.ProcessGUIError.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using BaseUIC.CustomExport;
    using BaseUIC.GridNavigators.Grid.Wpf;
    using DevExpress.Xpf.Grid;
    using UserGUI;
    using ServiceManager.Helpers;

    public class ExportToXlsCommand
    {
        private readonly GridControl gridControl;

        public ExportToXlsCommand(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        public void Execute()
        {
            try
            {
                var file = ExportUtils.ShowExportToXlsDialog();

                // A new file name is asked for only when the file exists and a non-empty error
                // message comes back. An empty message accepts the file as is.
                while (File.Exists(file))
                {
                    var message = FileHelper.GetFileOpenErrorMessage(file);

                    if (string.IsNullOrEmpty(message))
                    {
                        break;
                    }

                    MessageDialog.Show(
                        message,
                        "Can't export",
                        MessageBoxIcon.Exclamation,
                        false,
                        new[] { "Ok" });

                    file = ExportUtils.ShowExportToXlsDialog();
                }

                // Nothing is exported when no file name is returned.
                if (!string.IsNullOrEmpty(file))
                {
                    gridControl.View.ExportToXls(file);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        /// <summary>
        /// ItemsSource must be enumerable as objects, and at least one item is required. A null
        /// source disables the command.
        /// </summary>
        public bool CanExecute() =>
            gridControl.ItemsSource != null && ((System.Collections.Generic.IEnumerable<object>) gridControl.ItemsSource).Any();
    }
}
