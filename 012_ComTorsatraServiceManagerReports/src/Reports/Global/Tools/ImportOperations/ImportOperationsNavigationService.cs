/*
 * Opens the import-operations dialog for the stored server by delegating to ImportDataActionLogic,
 * the same path that the tree action takes.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class ImportOperationsNavigationService
  {
    private readonly IServer server;

    public ImportOperationsNavigationService(IServer server)
    {
      this.server = server;
    }

    public void Show()
    {
      new ImportDataActionLogic(server).Call();
    }
  }
}
