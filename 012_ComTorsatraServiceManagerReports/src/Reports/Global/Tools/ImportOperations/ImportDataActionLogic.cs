/*
 * Builds the import dialog and its service for one server and shows the dialog; the form gets a
 * documentation URL built from the server's address for its help link.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class ImportDataActionLogic
  {
    private readonly IServer server;

    public ImportDataActionLogic(IServer server)
    {
      this.server = server;
    }

    public void Call()
    {
      new ImportDataPresenter(new ImportDataForm(new WebDocPageUrl(server.Url)), new ImportDataService(server)).
        Show();
    }
  }
}
