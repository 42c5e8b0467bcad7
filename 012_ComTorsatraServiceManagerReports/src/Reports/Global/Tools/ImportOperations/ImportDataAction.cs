/*
 * Offers the import-operations tool as a server tree action; it requires the "Import data"
 * permission and opens the import dialog for the chosen server.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class ImportDataAction : ServerTreeAction
  {
    public override string GetCaption() => "Import operations";

    protected override string Permission => "Import data";

    protected override void Execute(IServer server)
    {
      new ImportDataActionLogic(server).Call();
    }
  }
}
