/*
 * Opens the cashout limits editor. It builds a view model over a repository and a session context,
 * shows the window, and then awaits loading of the limits for an optional preselected wallet type.
 * A successful save reloads the controller's current report. Errors from loading are passed to
 * MessageHelper.ProcessError.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.View;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

public class CashoutLimitsService
{
    private readonly CashoutLimitsRepository repository;
    private readonly SessionContext context;

    public CashoutLimitsService(IServer server)
    {
        repository = new CashoutLimitsRepository(server);
        context = new SessionContext(server);
    }

    /// <summary>
    /// The window is shown before the await, so it is visible while the limits load. A null
    /// controller means nothing is reloaded after saving.
    /// </summary>
    public async void Edit(BLBaseGUID selectedWalletType = null, IController controller = null)
    {
        var viewModel = new CommonCashoutLimitsViewModel(repository, context);
        viewModel.Saved += isSaved =>
        {
            if (isSaved)
            {
                controller?.CurrentReportContext.ReloadReport();
            }
        };

        var wnd = new CashoutLimitsWindow(viewModel);
        wnd.Show();
        try
        {
            await viewModel.EditLimits(selectedWalletType);
        }
        catch (Exception e)
        {
            MessageHelper.ProcessError(e);
        }
    }
}
