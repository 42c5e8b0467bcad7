/*
 * Converts a BluffAtCashTables mission between its transport form TBluffAtCashTablesMission and
 * the BluffAtCashTablesMission model. Both directions carry the hands count, the single-event
 * flag, the three-active-players flag, the raked-hands flag and the tables filter rule ID. When
 * reading, names come through the base helper GetMissionNames. The transport field onlyRakedHands
 * maps to the model's MustBeRaked.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.Transport
{
    internal class BluffAtCashTablesMissionTransportConverter : MissionTransportConverter<TBluffAtCashTablesMission, BluffAtCashTablesMission>
    {
        /// <summary>
        /// The constructor checks the hands count, so a transport with handsNumber zero throws
        /// before the initializer runs; the other four fields are set afterwards.
        /// </summary>
        protected override BluffAtCashTablesMission CreateMission(TBluffAtCashTablesMission transport, BLConstants constants)
        {
            return new BluffAtCashTablesMission(GetMissionNames(transport), transport.handsNumber)
            {
                InSingleEvent = transport.inSingleEvent,
                MinThreeActivePlayers = transport.minThreeActivePlayers,
                MustBeRaked = transport.onlyRakedHands,
                TablesFilterRuleId = transport.tablesFilter.GetBaseGUID()
            };
        }

        /// <summary>
        /// The constants argument is not read, and this method writes no names.
        /// </summary>
        protected override TBluffAtCashTablesMission CreateMissionTransport(BluffAtCashTablesMission mission, BLConstants constants)
        {
            return new TBluffAtCashTablesMission
            {
                handsNumber = mission.HandsNumber,
                inSingleEvent = mission.InSingleEvent,
                minThreeActivePlayers = mission.MinThreeActivePlayers,
                onlyRakedHands = mission.MustBeRaked,
                tablesFilter = mission.TablesFilterRuleId.PrepareGuid()
            };
        }
    }
}
