/*
 * Adds a server tree command that opens the tournament jackpot form in create mode; it shows the
 * CREATE_TOURNAMENT_JACKPOT resource caption and declares its permission string. Execute wires the
 * form and a service for the server into a presenter and shows it, passing null for the service's
 * last two arguments.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal class CreateTournamentJackpotAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return Resources.CREATE_TOURNAMENT_JACKPOT;
        }

        protected override string Permission => "Create tournament jackpot";

        protected override void Execute(IServer server)
        {
            TournamentJackpotForm view = new TournamentJackpotForm(OperationType.Create);
            TournamentJackpotService service = new TournamentJackpotService(server, null, null);
            TournamentJackpotPresenter presenter = new TournamentJackpotPresenter(view, service);
            presenter.Show();
        }
    }
}
