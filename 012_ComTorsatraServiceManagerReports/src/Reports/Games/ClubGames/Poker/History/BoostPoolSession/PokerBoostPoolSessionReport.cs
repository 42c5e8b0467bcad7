/*
 * Row type for the boost pool sessions report. It reuses the group game session report, built from
 * a TPokerSession, and adds only a caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession
{
    [ClassVersion("1.16")]
    internal class PokerBoostPoolSessionReport : PokerGroupGameSessionReport
    {
        protected PokerBoostPoolSessionReport()
        {
        }

        protected PokerBoostPoolSessionReport(TPokerSession transport, IServer server)
            : base(transport, server)
        {
        }

        /// <summary>
        /// The caption is a fixed string and does not depend on the transport data.
        /// </summary>
        public override string GetCaption() => "Poker Boost Pool Sessions";

        public override string[] GetOrderProperties()
        {
            // This array sets the display order of the columns. Each nameof must resolve to a
            // member visible here, so a renamed or removed property stops the build instead of
            // silently dropping a column.
            return new[]
            {
                nameof(Face), nameof(SessionId), nameof(ShortId), nameof(UserLoginLink), nameof(PlayerNickname), nameof(StartDate), nameof(FinishDate), nameof(ElapsedTime),
                nameof(MoneyType), nameof(GameType), nameof(StakesAnte), nameof(TableName), nameof(Attributes), nameof(Tags), nameof(Hands),
                nameof(Rake), nameof(JackpotName), nameof(JackpotFee), nameof(Comppoints), nameof(InitialBalance), nameof(BuyIn), nameof(Bets),
                nameof(Win), nameof(AllInCashout), nameof(WinLoss), nameof(PayOff), nameof(ClosingBalance),  nameof(IsSessionClosed), nameof(IpAddresses), 
                nameof(LoginDeviceIds), nameof(Clients), nameof(OperatingSystems), nameof(UserAgents), nameof(UiReferrer), nameof(Statistics)
            };
        }
    }
}
