/*
 * Maps the TGoAllInAtCashTablesMission message to GoAllInAtCashTablesMission and back, field by
 * field. Names differ in one place: the message's onlyRakedHands corresponds to the model's
 * MustBeRaked. The table filter GUID is converted with GetBaseGUID on the way in and with
 * PrepareGuid on the way out.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using JetBrains.Annotations;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.Transport
{
   internal class GoAllInAtCashTablesMissionTransportConverter : MissionTransportConverter<TGoAllInAtCashTablesMission, GoAllInAtCashTablesMission>
   {
      protected override GoAllInAtCashTablesMission CreateMission( [NotNull] TGoAllInAtCashTablesMission transport,
                                                                   [NotNull] ServerConstants.BLConstants constants )
      {
         // handsNumber goes through the constructor, so a message with a count of 0 throws
         // TorsatraException here instead of producing a mission.
         return new GoAllInAtCashTablesMission( GetMissionNames( transport ), transport.handsNumber )
                {
                   InSingleEvent = transport.inSingleEvent, MinThreeActivePlayers = transport.minThreeActivePlayers, MustBeLowerChances = transport.mustBeLowerChances,
                   MustShowdown = transport.mustShowdown, MustBeRaked = transport.onlyRakedHands, PlayerMustWin = transport.playerMustWin,
                   TablesFilterRuleId = TLConverterBase.GetBaseGUID( transport.tablesFilter )
                };
      }

      protected override TGoAllInAtCashTablesMission CreateMissionTransport( [NotNull] GoAllInAtCashTablesMission mission,
                                                                             [NotNull] ServerConstants.BLConstants constants )
      {
         // All seven mission values and the table filter are copied across. None of them depends
         // on another, so the order of assignments does not matter.
         return new TGoAllInAtCashTablesMission
                {
                   handsNumber = mission.HandsNumber, inSingleEvent = mission.InSingleEvent, minThreeActivePlayers = mission.MinThreeActivePlayers,
                   mustBeLowerChances = mission.MustBeLowerChances, mustShowdown = mission.MustShowdown, onlyRakedHands = mission.MustBeRaked,
                   playerMustWin = mission.PlayerMustWin, tablesFilter = TLConverter.PrepareGuid( mission.TablesFilterRuleId )
                };
      }
   }
}
