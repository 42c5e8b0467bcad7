/*
 * Shows a bot slot machine session with the bot's nickname as a clickable link column.
 * NicknameLink wraps the inherited Bot value in an explorer link. GetOrderProperties lists it
 * between StrategyName and RoundsLink, the mirror of the bot variant, which links the strategy and
 * keeps Nickname as plain text.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [ClassVersion("1.7")]
    internal class BLBotSlotMachineSessionForStrategy : BLBotSlotMachineSession
    {
        /// <summary>
        /// Unlike the bot variant, this constructor is public and passes the transport session and
        /// server straight to the base.
        /// </summary>
        public BLBotSlotMachineSessionForStrategy(TransportLayer.TBotSlotMachineSession session, IServer server) : base(session, server)
        {

        }

        /// <summary>
        /// A new link is created from Bot on each read, so the column always follows the base
        /// value.
        /// </summary>
        [DisplayText("Nickname")]
        [ShowLinkButton]
        public BotExplorerLink NicknameLink
        {
            get
            {
                return new BotExplorerLink(this.Bot);
            }
        }

        /// <summary>
        /// Column order; StrategyName appears as plain text and NicknameLink as the linked column.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                                    "StartDate",
                                    "FinishDate",
                                    "Face",
                                    "AvailabilityTypeName",
                                    "Game",
                                    "MachineName",
                                    "RoomName",
                                    "StrategyName",
                                    "NicknameLink",
                                    "RoundsLink",
                                    "BuyIn",
                                    "Bets",
                                    "Win",
                                    "PayOff",
                                    "GainLossAmount",
                                    "GainLossPercent",
                                    "Comment"
                                };
        }

        public override string DefaultExplorer
        {
            get { return "Nickname"; }
        }

        protected BLBotSlotMachineSessionForStrategy()
        {
        }
    }
}
