/*
 * Converts Win Hands Against Combination missions between the transport type and the client model,
 * in both directions. Inbound, the GUID fields go through GetBaseGUID, handsNumber becomes the
 * combination count and onlyRakedHands becomes MustBeRaked. Outbound, the same fields are mapped
 * back, with the GUIDs going through PrepareGuid.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.Transport
{
    using ServiceManager.Reports.Common;
    using ServiceManager.Reports.Common.ServerConstants;
    using BizLogic;
    using MissionBased.Transport;
    using TransportLayer;
    using MissionName = Missions.Name.MissionName;

    internal class WinHandsAgainstCombinationTransportConverter :
        MissionTransportConverter<TWinHandsAgainstCombinationMission, WinHandsAgainstCombinationMission>
    {
        protected override WinHandsAgainstCombinationMission CreateMission(
            TWinHandsAgainstCombinationMission transport,
            BLConstants constants)
        {
            // The constructor takes names, game type, count and combination. The filter and the
            // two table conditions are set afterwards through the initializer.
            WinHandsAgainstCombinationMission mission = new WinHandsAgainstCombinationMission(
                GetMissionNames(transport),
                transport.gameType.GetBaseGUID(),
                transport.handsNumber,
                transport.combination.GetBaseGUID())
            {
                TablesFilterRuleId = transport.tablesFilter.GetBaseGUID(),
                MustBeRaked = transport.onlyRakedHands,
                MinThreeActivePlayers = transport.minThreeActivePlayers
            };

            // Pocket card fields are copied in only when this flag is set. Otherwise the mission's
            // PocketCardsCombination is left as constructed, and the four pocket fields in the
            // transport are ignored.
            if (transport.combinationMustIncludePocketCards)
            {
                mission.PocketCardsCombination.SetPocketCards(
                    transport.pocketCard1,
                    transport.pocketCard2,
                    transport.pocketCardsPaired,
                    transport.pocketCardsSuited);
            }

            return mission;
        }

        protected override TWinHandsAgainstCombinationMission CreateMissionTransport(
            WinHandsAgainstCombinationMission mission,
            BLConstants constants)
        {
            Reports.Contests.Settings.Common.CardsCombination.PocketCardsCombination combination =
                mission.PocketCardsCombination;

            // Outbound, all four pocket card fields are written together with the flag whatever
            // its value, so they are sent even when the flag is false.
            return new TWinHandsAgainstCombinationMission
            {
                combination = mission.Combination.PrepareGuid(),
                gameType = mission.GameType.PrepareGuid(),
                handsNumber = mission.CombinationsNumber,
                minThreeActivePlayers = mission.MinThreeActivePlayers,
                onlyRakedHands = mission.MustBeRaked,
                combinationMustIncludePocketCards = combination.CombinationMustIncludePocketCards,
                pocketCard1 = combination.PocketCard1,
                pocketCard2 = combination.PocketCard2,
                pocketCardsPaired = combination.PocketCardsPaired,
                pocketCardsSuited = combination.PocketCardsSuited,
                tablesFilter = mission.TablesFilterRuleId.PrepareGuid()
            };
        }
    }
}
