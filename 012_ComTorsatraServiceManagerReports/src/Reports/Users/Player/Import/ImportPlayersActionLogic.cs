/*
 * Opens the player import dialog by wiring a new form and a server-bound import service into a
 * presenter and showing it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class ImportPlayersActionLogic
    {
        private readonly IServer server;

        public ImportPlayersActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            new ImportPlayersPresenter(new ImportPlayersForm(), new ImportPlayersService(server)).Show();
        }
    }
}
