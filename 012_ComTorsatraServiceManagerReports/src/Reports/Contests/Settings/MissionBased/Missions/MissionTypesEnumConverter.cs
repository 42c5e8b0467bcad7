/*
 * Converts between MissionType values and the server ids of mission types by giving the base
 * converter a fixed table of pairs. The table has seventeen entries, each mapped to a field of
 * BLMissionTypes with a matching name, except that ExchangeCompPoints maps to ExchangeCp. The ids
 * are read from the given missionTypes object when the converter is constructed.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions
{
    internal class MissionTypesEnumConverter : GuidEnumConverter<MissionType>
    {
        /// <summary>
        /// A Dictionary collection initializer throws ArgumentException on a repeated key, so each
        /// MissionType can appear only once here.
        /// </summary>
        public MissionTypesEnumConverter(BLMissionTypes missionTypes) : base(new Dictionary<MissionType, BLBaseGUID>
        {
            {MissionType.EarnCompPoints, missionTypes.EarnCompPoints},
            {MissionType.PlayHands, missionTypes.PlayHands},
            {MissionType.PlayTournaments, missionTypes.PlayTournaments},
            {MissionType.KickPlayers, missionTypes.KickPlayers}, 
            {MissionType.GetSpecificCombination, missionTypes.GetSpecificCombination},
            {MissionType.ExchangeCompPoints, missionTypes.ExchangeCp},
            {MissionType.GenerateRake, missionTypes.GenerateRake},
            {MissionType.EnterLobby, missionTypes.EnterLobby},
            {MissionType.AccumulateWinningsInCasinoGames, missionTypes.AccumulateWinningsInCasinoGames},
            {MissionType.GetSpecificPrizeInSlotGames, missionTypes.GetSpecificPrizeInSlotGames},
            {MissionType.GetWinningStreakInCasinoGames, missionTypes.GetWinningStreakInCasinoGames},
            {MissionType.PlaceBetsInCasinoGames, missionTypes.PlaceBetsInCasinoGames},
            {MissionType.PlayRoundsInCasinoGames, missionTypes.PlayRoundsInCasinoGames},
            {MissionType.EarnCpLevel, missionTypes.EarnCpLevel},
            {MissionType.BluffAtCashTables, missionTypes.BluffAtCashTables},
            {MissionType.GoAllInAtCashTables, missionTypes.GoAllInAtCashTables},
            {MissionType.WinHandsAgainstCombination, missionTypes.WinHandsAgainstCombination},
        })
        {
        }
    }
}
