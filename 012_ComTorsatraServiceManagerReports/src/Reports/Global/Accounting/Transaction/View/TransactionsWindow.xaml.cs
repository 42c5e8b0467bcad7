/*
 * Code-behind for the transactions window that wires Excel export of the grid to routed command
 * handlers. The export command is created after InitializeComponent, because gridControl exists
 * only from then on.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands;
using DevExpress.Xpf.Grid;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View
{
    /// <summary>
    /// Interaction logic for TransactionsWindow.xaml
    /// </summary>
    internal partial class TransactionsWindow : BaseWindow
    {
        private readonly ExportToXlsCommand exportToXlsCommand;
        public TransactionsWindow(TransactionsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            exportToXlsCommand = new ExportToXlsCommand(gridControl);
        }

        private void OnExportCommandExecuted(object sender, ExecutedRoutedEventArgs e) 
            => exportToXlsCommand.Execute();

        /// <summary>
        /// The null check covers CanExecute queries that arrive before the constructor has assigned
        /// the field.
        /// </summary>
        private void OnExportCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) 
            => e.CanExecute = exportToXlsCommand != null && exportToXlsCommand.CanExecute();
    }
}
