/*
 * Reuses the sit'n'go registration flow for regular tournaments by swapping in the Tournament
 * Explorer permission and handing the shared static Execute a tournament player type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> Register tournament player for tournament action.</para>
    /// </summary>
    internal class RegisterTournamentPlayerForTournamentAction : RegisterSitNGoPlayerForSitNGoAction
    {
        protected override string Permission => "Register player in tournament (Tournament Explorer)";
            
        protected override void Execute(BLBase selectedObject)
        {
            // Passing BLTournamentPlayers instead of the sit'n'go type is the only change to the
            // inherited behaviour besides the permission.
            RegisterSitNGoPlayerForSitNGoAction.Execute(selectedObject, typeof(BLTournamentPlayers));
        }
    }
}
