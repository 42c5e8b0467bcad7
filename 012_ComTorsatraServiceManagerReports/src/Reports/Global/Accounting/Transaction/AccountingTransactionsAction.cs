using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction
{
    /// <summary>
    /// Opens the accounting transactions window for the selected server. Like the other actions
    /// beside it in the top panel, it needs SM_APPLICATION_START and is test-only.
    /// </summary>
    internal class AccountingTransactionsAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Accounting transactions";
        }

        protected override string Permission => "SM_APPLICATION_START";

        public override bool IsTestOnly()
        {
            return true;
        }

        protected override void Execute(IServer server)
        {
            var viewModel = new TransactionsViewModel(new TransactionRepository(server), new SessionContext(server));
            new TransactionsWindow(viewModel).Show();
        }
    }
}
