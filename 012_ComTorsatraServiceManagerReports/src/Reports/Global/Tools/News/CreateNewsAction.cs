/*
 * Tree action that opens a new NewsActionLogic editor in create mode on the given server and
 * declares the "Add news record" permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News
{
  internal class CreateNewsAction : ServerTreeAction
  {
    public override string GetCaption()
    {
      return "Add news record";
    }

    protected override string Permission => "Add news record";

    protected override void Execute(IServer server)
    {
      new NewsActionLogic(server).Create();
    }
  }
}
