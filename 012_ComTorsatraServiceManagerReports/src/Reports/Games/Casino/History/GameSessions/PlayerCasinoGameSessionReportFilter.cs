/*
 * A player-scoped variant of the casino game session filter. It reuses every field and the
 * transport mapping of its base, and its constructors only forward, so the server constructor
 * still seeds the default start-date range.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [Paging]
    [Serializable]
    [ClassVersion("1.1")]
    internal class PlayerCasinoGameSessionReportFilter : CasinoGameSessionReportFilter
    {
        protected PlayerCasinoGameSessionReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerCasinoGameSessionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PlayerCasinoGameSessionReportFilter()
        {
        }

        /// <summary>
        /// Unlike the base list, this one omits `Face`, `ShortId`, `PlayerLogin` and `Nickname` and
        /// adds `CoinValues` and `Comment`.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "StartDatePeriod", "FinishDatePeriod", "Wallets", "AvailabilityType", "GameType",
                "CoinValues", "RoomName", "MachineName",
                "GameSessionId", "IpAddress", "Comment", "LoginDeviceIds", "Clients", "OperatingSystems"
            };
        }
    }
}
