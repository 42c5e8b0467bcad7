/*
 * Variant of the boost pool sessions filter that changes only which filter fields appear and in
 * what order. Construction, serialization and building the transport all come from the base class.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class PlayerPokerBoostPoolSessionsReportFilter : PokerBoostPoolSessionsReportFilter
    {
        protected PlayerPokerBoostPoolSessionsReportFilter()
        {
        }

        protected PlayerPokerBoostPoolSessionsReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerPokerBoostPoolSessionsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override string[] GetOrderProperties()
        {
            // Compared with the base order, this list drops Face and the player nickname, login
            // and short id fields. It adds OpponentNickname and OpponentLogin as string literals,
            // so renaming those properties will not update these entries.
            return new[]
            {
                nameof(StartDate), nameof(FinishDate), nameof(Wallets), nameof(Games), nameof(HighStakes), nameof(TableNameMask),
                nameof(Attributes), nameof(Tags), nameof(JackpotName), nameof(Hand), "OpponentNickname", "OpponentLogin",
                nameof(WinLoss), nameof(Rake), nameof(CaptchaResult), nameof(ThirdPartySoft), nameof(WasBanned), nameof(Hud),
                nameof(Statistics), nameof(GameSessionId), nameof(IpAddress), nameof(Clients), nameof(OperatingSystems), nameof(Status)
            };
        }
    }
}
