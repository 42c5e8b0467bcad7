/*
 * Maps each listed member of the PlayTournamentsMissionPlayerMust enum to the GUID that the
 * business-logic constants assign to it, then hands that table to GuidEnumConverter. The GUIDs
 * come from the BLPlayTournamentsMissionPlayerMust instance passed in, so each converter builds
 * its own mapping.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTournaments.PlayTournaments
{
    using System.Collections.Generic;
    using BizLogic;
    using ServiceManager.Reports.Common.ServerConstants;

    internal class PlayTournamentsMissionPlayerMustEnumConverter : GuidEnumConverter<PlayTournamentsMissionPlayerMust>
    {
        public PlayTournamentsMissionPlayerMustEnumConverter(
            BLPlayTournamentsMissionPlayerMust playTournamentsMissionPlayerMust)
            : base(
                new Dictionary<PlayTournamentsMissionPlayerMust, BLBaseGUID>
                    {
                        [PlayTournamentsMissionPlayerMust.EliminatedFirst] = playTournamentsMissionPlayerMust.EliminatedFirst,
                        [PlayTournamentsMissionPlayerMust.EliminatedOnBubble] = playTournamentsMissionPlayerMust.EliminatedOnBubble,
                        [PlayTournamentsMissionPlayerMust.ReachPrizes] = playTournamentsMissionPlayerMust.ReachPrizes,
                        [PlayTournamentsMissionPlayerMust.ReachTop] = playTournamentsMissionPlayerMust.ReachTop,
                        [PlayTournamentsMissionPlayerMust.ReachedFinalTable] = playTournamentsMissionPlayerMust.ReachedFinalTable,
                        [PlayTournamentsMissionPlayerMust.TakePlace] = playTournamentsMissionPlayerMust.TakePlace,
                        [PlayTournamentsMissionPlayerMust.WonTicket] = playTournamentsMissionPlayerMust.WonTicket,
                        [PlayTournamentsMissionPlayerMust.WinNothing] = playTournamentsMissionPlayerMust.WinNothing,
                        [PlayTournamentsMissionPlayerMust.EliminatedBeforePrizes] = playTournamentsMissionPlayerMust.EliminatedBeforePrizes
                    })
        {
        }
    }
}
