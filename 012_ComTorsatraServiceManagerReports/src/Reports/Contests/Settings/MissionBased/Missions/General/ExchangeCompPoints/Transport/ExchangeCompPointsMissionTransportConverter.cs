/*
 * Maps the exchange-comp-points mission to and from TExchangeCpMission, translating target pockets
 * between WalletPocket values and GUIDs through a WalletPocketEnumConverter built from the wallet
 * pocket constants. The amount is passed through without conversion, and the single-event flag is
 * copied after construction because the constructor does not take it.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.Wallet;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.ExchangeCompPoints.Transport
{
    internal class
        ExchangeCompPointsMissionTransportConverter : MissionTransportConverter<TExchangeCpMission,
        ExchangeCompPointsMission>
    {
        protected override ExchangeCompPointsMission CreateMission(TExchangeCpMission transport, BLConstants constants)
        {
            var converter = new WalletPocketEnumConverter(constants.WalletPocket);
            // If cp is zero or the converted pocket list is null or empty, the mission constructor
            // throws here.
            var mission = new ExchangeCompPointsMission(GetMissionNames(transport), transport.cp,
                converter.CreateEnumList(transport.targetPockets));
            mission.InSingleEvent = transport.inSingleEvent;

            return mission;
        }

        protected override TExchangeCpMission CreateMissionTransport(ExchangeCompPointsMission mission,
            BLConstants constants)
        {
            var converter = new WalletPocketEnumConverter(constants.WalletPocket);

            return new TExchangeCpMission
            {
                cp = mission.CompPoints,
                inSingleEvent = mission.InSingleEvent,
                targetPockets = TLConverter.PrepareGuidArray(converter.CreateIdsList(mission.TargetPockets))
            };
        }
    }
}
