/*
 * Carries everything the distribute-prizes call needs: the tournament, the chosen rule with its
 * settings, the minutes before the tournament is hidden, and whether it stays shown in the lobby.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal class DistributePrizesArgs
    {
        public DistributePrizesArgs(
            BLBaseGUID tournamentId, PrizesDistributionRule rule, RuleConfig config,
            int minutesBeforeHiding, bool showTournamentInLobby)
        {
            TournamentId = tournamentId;
            Rule = rule;
            Config = config;
            MinutesBeforeHiding = minutesBeforeHiding;
            ShowTournamentInLobby = showTournamentInLobby;
        }

        public BLBaseGUID TournamentId { get; }

        public PrizesDistributionRule Rule { get; }

        public RuleConfig Config { get; }

        public int MinutesBeforeHiding { get; }

        public bool ShowTournamentInLobby { get; }
    }
}
