/*
 * Adds a new black list record from the server tree. Execute creates an empty BLBlackListAddRecord
 * and registers this action as the saver for that model with the shared SaveAction. Only after
 * that does it open the model, which ties this action's Save to the editor. Save sends the edited
 * object to the server with SET_BLACK_LIST_RECORD.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using static Com.Torsatra.ServiceManager.CommManagers.MethodIdCM;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  public class AddBlackListRecordAction : ServerTreeAction, ISaver
  {
    public override string GetCaption()
    {
      return "Add black list record";
    }

    protected override string Permission => "Add black list record";

    protected override void Execute(IServer server)
    {
      BLBlackListAddRecord model = new BLBlackListAddRecord(server);
      ActionManager.Instance.SaveAction.RegisterSaver(model, this);
      OpenObjectManager.Instance.OpenObject(model);
    }

    public void Save(BLBase obj)
    {
      // The call is made synchronously through Call(); the edited object is passed as the only
      // argument, and BLBlackListRecord is given as the result type.
      new CasinoServiceMethodCall(SET_BLACK_LIST_RECORD, new object[1]
      {
        obj
      }, typeof (BLBlackListRecord), obj.Server).Call();
    }
  }
}
