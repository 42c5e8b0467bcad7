/*
 * Server-tree menu action captioned "Report activity" and guarded by its own permission string.
 * Running it on a server starts RemoteActivityActionLogic, which opens the form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteActivityAction : ServerTreeAction
  {
    public override string GetCaption()
    {
      return "Report activity";
    }

    protected override string Permission
    {
      get { return "Report activity (Server Explorer)"; }
    }

    protected override void Execute(IServer server)
    {
      new RemoteActivityActionLogic(server).Call();
    }
  }
}
