/*
 * Registers a player from a tournament history row in the windfall explorer rather than from a
 * setting row. It reuses the same registration logic as the server-explorer action and feeds it
 * the history's SettingsId, tourney type and wallet. The player is therefore registered against
 * the setting behind that tournament.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class RegisterPokerWindfallPlayerForWidnfallRootAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Register player";
    }

    protected override string Permission
    {
        get
        {
            return "Register player in windfall (Windfall Explorer)";
        }
    }
    protected override bool CheckState(BLBase selectedObject)
    {
        var tournamentHistory = (ITournamentHistory)selectedObject; 
        // The command is available only for the four listed statuses. For example, a tournament in
        // Registering passes, while any status outside this array disables the command.
        return new[]
        {
            TournamentStatus.Announced,
            TournamentStatus.Registering,
            TournamentStatus.Seating,
            TournamentStatus.LateRegistration
        }.Contains(tournamentHistory.Status);
    }

    protected override void Execute(BLBase selectedObject)
    {
        var tournamentHistory = (ITournamentHistory)selectedObject;
        IServer server = tournamentHistory.Server;
        new RegisterPokerWindfallPlayerActionLogic(tournamentHistory.SettingsId, tournamentHistory.TourneyType, 
            tournamentHistory.WalletId, 
            server).Call();
    }
}
