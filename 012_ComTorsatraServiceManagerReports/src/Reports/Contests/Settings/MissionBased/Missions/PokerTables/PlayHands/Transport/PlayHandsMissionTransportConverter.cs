/*
 * Maps the TPlayHandsMission message to PlayHandsMission and back, field by field. The message's
 * onlyRakedHands corresponds to the model's MustBeRaked. The table filter GUID is converted with
 * GetBaseGUID on the way in and with PrepareGuid on the way out.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.Transport
{
   internal class PlayHandsMissionTransportConverter : MissionTransportConverter<TPlayHandsMission, PlayHandsMission>
   {
      protected override PlayHandsMission CreateMission( [NotNull] TPlayHandsMission transport,
                                                         [NotNull] ServerConstants.BLConstants constants )
      {
         // handsNumber goes through the constructor, so a message with a count of 0 throws
         // TorsatraException before the initializer runs.
         return new PlayHandsMission( GetMissionNames( transport ), transport.handsNumber )
                {
                   TablesFilterRuleId = TLConverterBase.GetBaseGUID( transport.tablesFilter ), MustBeRaked = transport.onlyRakedHands, MinThreeActivePlayers = transport.minThreeActivePlayers,
                   InSingleEvent = transport.inSingleEvent, HandsMustBeWinInRow = transport.handsMustBeWinInRow, PlayerMustPlaceBet = transport.playerMustPlaceBet, PlayerMustPlaceBetOnAllStreets = transport.playerMustPlaceBetOnAllStreets,
                   PlayerMustShowdown = transport.playerMustShowdown,
                   PlayerMustWin = transport.playerMustWin
                };
      }

      protected override TPlayHandsMission CreateMissionTransport( [NotNull] PlayHandsMission mission,
                                                                   [NotNull] ServerConstants.BLConstants constants )
      {
         // Every flag is copied as stored. Dependencies between flags are enforced only by the
         // editor view model, not here.
         return new TPlayHandsMission
                {
                   handsNumber = mission.HandsNumber, onlyRakedHands = mission.MustBeRaked, minThreeActivePlayers = mission.MinThreeActivePlayers, inSingleEvent = mission.InSingleEvent,
                   tablesFilter = TLConverter.PrepareGuid( mission.TablesFilterRuleId ), handsMustBeWinInRow = mission.HandsMustBeWinInRow, playerMustPlaceBet = mission.PlayerMustPlaceBet,
                   playerMustPlaceBetOnAllStreets = mission.PlayerMustPlaceBetOnAllStreets, playerMustShowdown = mission.PlayerMustShowdown, playerMustWin = mission.PlayerMustWin
                };
      }
   }
}
