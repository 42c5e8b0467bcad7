/*
 * Single-selection action that sets the black label state to a flag fixed by the subclass
 * constructor, passing that flag, the selected object's server and the controller's current report
 * context to BlackLabelActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  public abstract class BaseBlackLabelAction : SingleSelectionAction
  {
    private readonly bool enable;

    protected BaseBlackLabelAction(bool enable)
    {
      this.enable = enable;
    }

    protected override void Execute(BLBase selectedObject, IController controller)
    {
      new BlackLabelActionLogic(enable, selectedObject.Server, controller.CurrentReportContext)
        .Call();
    }
  }
}
