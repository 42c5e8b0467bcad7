using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Asks where to export a grid to an Excel file, and exports a WinForms grid view there.
    /// </summary>
    public static class ExportUtils
    {
        private const string XLS_DIALOG_FILTER = "Excel files (*.xls)|*.xls";

        /// <summary>
        /// The chosen file name, or an empty string when the dialog is cancelled.
        /// </summary>
        public static string ShowExportToXlsDialog()
        {
            using (var dialog = new SaveFileDialog { Filter = XLS_DIALOG_FILTER, DefaultExt = "xls", OverwritePrompt = false })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        public static void ExportToXls(BaseView view)
        {
            string fileName = ShowExportToXlsDialog();
            if (!string.IsNullOrEmpty(fileName))
            {
                view.ExportToXls(fileName);
            }
        }
    }
}
