/*
 * Report entry for one TPokerSession transport object. It is built with the server through the
 * PokerGroupGameSessionReport base, which holds the data. This class adds only a fixed caption and
 * the ordered list of property names for the poker game sessions report.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json.Linq;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
    [ClassVersion("1.36")]
    internal class PokerGameSessionReport : PokerGroupGameSessionReport
    {
        protected PokerGameSessionReport()
        {
        }

        protected PokerGameSessionReport(TPokerSession transport, IServer server)
            : base(transport, server)
        {
        }

        public override string GetCaption()
        {
            return "Poker Game Sessions";
        }

        /// <summary>
        /// Names are plain string literals with no compile-time link to any property, so renaming a
        /// property also means editing the matching entry here. The order of the array is the order
        /// returned to callers.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Face",
                "SessionId",
                "ShortId",
                "UserLoginLink",
                "PlayerNickname",
                "StartDate",
                "FinishDate",
                "ElapsedTime",
                "MoneyType",
                "GameType",
                "StakesAnte",
                "TableName",
                "Attributes",
                "Tags",
                "Hands",
                "Rake",
                "JackpotName",
                "JackpotFee",
                "Comppoints",
                "InitialBalance",
                "BuyIn",
                "Bets",
                "Win",
                "AllInCashout",
                "WinLoss",
                "PayOff",
                "ClosingBalance",
                "IsSessionClosed",
                "IpAddresses",
                "LoginDeviceIds",
                "Clients",
                "OperatingSystems",
                "UserAgents",
                "UiReferrer",
                "Statistics"
            };
        }
    }
}
