/*
 * Builds one read-only report row for a lottery ticket entry from a TLotteryTickets transport. The
 * participant is resolved through the server to fill the face, short ID and login columns.
 * Attributes on each property set the column captions, hide Face by default, gate Short ID behind
 * a feature key and sum Total tickets. GetOrderProperties gives the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets
{
    [ClassVersion("1.4")]
    internal class BLLotteryTickets : BLReportBase
    {
        protected BLLotteryTickets()
        {
        }

        protected BLLotteryTickets(TLotteryTickets transport, IServer server)
            : base(transport, server)
        {
            HandNumber = transport.handNumber;
            LotteryName = transport.lotteryName;
            // One user lookup serves all three user columns below, so the server is asked once per
            // row.
            var user = transport.participantUser.GetUser(server);
            Face = user.Face;
            ShortId = user.ShortId;
            ParticipantLogin = user.Name;
            // The two bounds are joined into display text, so a minimum of 5 and a maximum of 12
            // shows as "5 - 12".
            TicketsRange = transport.ticketsNumberMin + " - " + transport.ticketsNumberMax;
            TotalTickets = transport.totalTickets;
        }

        [CommonCategory, DisplayText("Hand #"), DisplayFormatString("#########")]
        public long HandNumber { get; }

        [CommonCategory, DisplayText("Lottery name")]
        public string LotteryName { get; }

        [CommonCategory, DisplayText("Face"), DefaultHidden]
        public string Face { get; }

        [CommonCategory, DisplayText("Short ID"), Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory, DisplayText("Player")]
        public string ParticipantLogin { get; }

        [CommonCategory, DisplayText("Tickets range")]
        public string TicketsRange { get; }

        /// <summary>
        /// The Sum summary adds this column over the rows shown, so it is the only numeric total
        /// the row offers.
        /// </summary>
        [CommonCategory, DisplayText("Total tickets"), Summary(SummaryType.Sum)]
        public int TotalTickets { get; }

        public override string GetCaption()
        {
            return "Lottery ticket";
        }

        public override string[] GetOrderProperties()
        {
            // Each entry is a property name of this class. Lottery name leads and the user columns
            // come last, which differs from the declaration order.
            return new[] { "LotteryName", "TicketsRange", "TotalTickets", "HandNumber", "Face", "ShortId", "ParticipantLogin" };
        }
    }
}
