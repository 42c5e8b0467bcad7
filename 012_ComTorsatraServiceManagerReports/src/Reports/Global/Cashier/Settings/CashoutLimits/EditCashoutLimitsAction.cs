using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

/// <summary>
/// Single-selection action that opens the cashout limits editor for the selected report row. It
/// preselects the row's wallet type and passes the controller so the report reloads after a save.
/// Only the overload that receives a controller does any work.
/// </summary>
public class EditCashoutLimitsAction : SingleSelectionAction
{
    public override string GetCaption() => "Edit cashout limits";
    protected override string Permission => "Edit cashout limits";

    protected override void Execute(BLBase selectedObject, IController controller)
    {
        // The selected row must be a CashoutLimitsReport or a type derived from it, such as
        // PlayerCashoutLimitsReport.
        var report = (CashoutLimitsReport)selectedObject;
        var service = new CashoutLimitsService(report.Server);
        service.Edit(report.WalletType, controller);
    }

    protected override void Execute(BLBase selectedObject)
    {
        throw new NotImplementedException(); // must be in report controller
    }
}
