/*
 * Starts a bot import for one server by wiring a new `ImportBotsForm` and an `ImportBotsService`
 * into a presenter and showing it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import;

using BizLogic;

internal class ImportBotsActionLogic
{
    private readonly IServer server;

    public ImportBotsActionLogic(IServer server)
    {
        this.server = server;
    }

    public void Call()
    {
        // Each call builds a new form, service and presenter, so nothing is shared between
        // imports.
        new ImportBotsPresenter(new ImportBotsForm(), new ImportBotsService(server)).Show();
    }
}
