/*
 * Converts between the TGetSpecificCombinationMission transport message and the
 * GetSpecificCombinationMission model in both directions. CreateMission passes the names, game
 * type, count and combination GUID to the constructor, sets the remaining flags and the table
 * filter through an object initializer, and then applies the pocket cards only when the message
 * asks for them. CreateMissionTransport flattens the mission and its PocketCardsCombination back
 * into a single message. Inbound GUIDs go through TLConverterBase.GetBaseGUID and outbound GUIDs
 * through TLConverter.PrepareGuid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.Transport
{
   internal class GetSpecificCombinationMissionTransportConverter : MissionTransportConverter<TGetSpecificCombinationMission, GetSpecificCombinationMission>
   {
      protected override GetSpecificCombinationMission CreateMission( [NotNull] TGetSpecificCombinationMission transport,
                                                                      [NotNull] ServerConstants.BLConstants constants )
      {
         // The initializer runs after the constructor. Note that the model's MustBeRaked is filled
         // from the message's mustBeRaked field here, while the other poker table converters read
         // onlyRakedHands.
         GetSpecificCombinationMission mission = new GetSpecificCombinationMission( GetMissionNames( transport ), TLConverterBase.GetBaseGUID( transport.gameType ),
                                                                                    transport.combinationsNumber, TLConverterBase.GetBaseGUID( transport.combination ) )
                                                 {TablesFilterRuleId = TLConverterBase.GetBaseGUID( transport.tablesFilter ), BettingRound = transport.bettingRound,
                                                  PlayerMustGoToShowdown = transport.playerMustGoToShowdown, MustBeRaked = transport.mustBeRaked,
                                                  PlayerMustWin = transport.playerMustWin, MinThreeActivePlayers = transport.minThreeActivePlayers};
         // When combinationMustIncludePocketCards is false, the four pocket card fields of the
         // message are ignored. PocketCardsCombination then keeps whatever state the mission
         // constructor gave it.
         if (transport.combinationMustIncludePocketCards)
         {
            // One call passes both cards and both the paired and suited flags, so the four values
            // are applied together rather than one field at a time.
            mission.PocketCardsCombination.SetPocketCards( transport.pocketCard1, transport.pocketCard2, transport.pocketCardsPaired, transport.pocketCardsSuited );
         }
         return mission;
      }

      protected override TGetSpecificCombinationMission CreateMissionTransport( [NotNull] GetSpecificCombinationMission mission, [NotNull] ServerConstants.BLConstants constants )
      {
         // A local alias, because six of the outgoing fields are read from the same
         // PocketCardsCombination object.
         PocketCardsCombination combination = mission.PocketCardsCombination;
         // The pocket card fields are written whatever the value of
         // combinationMustIncludePocketCards. That flag is sent as well, so a reader can tell
         // whether those fields apply.
         return new TGetSpecificCombinationMission
                {
                   gameType = TLConverter.PrepareGuid( mission.GameType ), combinationsNumber = mission.CombinationsNumber, combination = TLConverter.PrepareGuid( mission.Combination ),
                   combinationMustIncludePocketCards = combination.CombinationMustIncludePocketCards, pocketCard1 = combination.PocketCard1, pocketCard2 = combination.PocketCard2,
                   pocketCardsPaired = combination.PocketCardsPaired, pocketCardsSuited = combination.PocketCardsSuited, bettingRound = mission.BettingRound,
                   playerMustGoToShowdown = mission.PlayerMustGoToShowdown, minThreeActivePlayers = mission.MinThreeActivePlayers, mustBeRaked = mission.MustBeRaked,
                   tablesFilter = TLConverter.PrepareGuid( mission.TablesFilterRuleId ), playerMustWin = mission.PlayerMustWin
                };
      }
   }
}
