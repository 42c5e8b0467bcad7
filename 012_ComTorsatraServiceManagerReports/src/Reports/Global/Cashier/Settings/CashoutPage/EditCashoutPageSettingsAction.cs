/*
 * Grid action, restricted by its permission string, that opens the cashout page settings editor
 * for the face of the selected report row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage
{
  public class EditCashoutPageSettingsAction : SingleSelectionAction
  {
    protected override string Permission => "Edit cashout page settings";

    public override string GetCaption() => "Edit cashout page settings";

    protected override void Execute( BLBase selectedObject )
    {
      // The cast expects a CashoutPageSettingsReport, and any other BLBase type throws
      // InvalidCastException.
      CashoutPageSettingsReport settingsReport = ( CashoutPageSettingsReport )selectedObject;
      new CashoutPageSettingsService( settingsReport.Server ).Edit( settingsReport.Face );
    }
  }
}
