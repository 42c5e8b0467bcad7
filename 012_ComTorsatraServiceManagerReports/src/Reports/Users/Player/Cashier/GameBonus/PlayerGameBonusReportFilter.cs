/*
 * The game bonus filter for a single player's report. It inherits every criterion and the
 * transport building, and changes only the displayed order. Faces, PlayerLogin and PlayerShortId
 * are left out of that order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    class PlayerGameBonusReportFilter : BLGameBonusFilter
    {
        protected PlayerGameBonusReportFilter()
        { }

        protected PlayerGameBonusReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerGameBonusReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        /// <summary>
        /// Compared with the base list, this drops Faces, PlayerLogin and PlayerShortId and keeps
        /// the remaining criteria in the same relative order.
        /// </summary>
        public override string[] GetOrderProperties() => new[]
        {
            nameof(ReportPeriodWithTime),
            nameof(StatusLastChangeRange),
            nameof(GameBonusId),
            nameof(Wallets),
            nameof(InitialAmount),
            nameof(Status),
            nameof(GamesFilter),
            nameof(Description)
        };
    }
}
