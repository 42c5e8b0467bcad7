/*
 * Shows a bot slot machine session with its strategy as a clickable link column. StrategyNameLink
 * wraps the inherited SimulatorStrategy value in an explorer link. DefaultExplorer names that
 * property, and GetOrderProperties places it among the columns. The strategy variant mirrors this
 * by linking the nickname instead.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    [ClassVersion("1.7")]
    internal class BLBotSlotMachineSessionForBot : BLBotSlotMachineSession
    {
        protected BLBotSlotMachineSessionForBot(TransportLayer.TBotSlotMachineSession session,
                                                IServer server)
            : base(session, server)
        {

        }


        /// <summary>
        /// A new link object is built from SimulatorStrategy on every read; nothing is cached, so
        /// it always reflects the current base value.
        /// </summary>
        [DisplayText("Strategy name")]
        [ShowLinkButton]
        public StrategyExplorerLink StrategyNameLink
        {
            get
            {
                return new StrategyExplorerLink(this.SimulatorStrategy);
            }
        }

        /// <summary>
        /// The returned text must match the property name exactly, because renaming
        /// StrategyNameLink does not update this plain string.
        /// </summary>
        public override string DefaultExplorer
        {
            get
            {
                return "StrategyNameLink";
            }
        }

        /// <summary>
        /// The strategy column here is the link (StrategyNameLink) and the nickname is plain text
        /// (Nickname), the reverse of the strategy variant's list.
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
                                    "StrategyNameLink",
                                    "Nickname",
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

        protected BLBotSlotMachineSessionForBot()
        {
        }
    }
}
