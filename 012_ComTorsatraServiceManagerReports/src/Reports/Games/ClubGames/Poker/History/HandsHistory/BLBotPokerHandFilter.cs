/*
 * Pages through bot poker hands, is serializable, and is bound to a table id that the caller sets.
 * IsAppliable depends only on that table id. The user edits a date period, a hand number and an
 * opponent nickname. GetTransport copies these into a TBotPokerHandFilter, with the table id sent
 * as the game session guid.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [ClassVersion("1.1")]
    [Paging]
    [Serializable]
    class BLBotPokerHandFilter : BLReportBaseFilter
    {
        private BLDateTimeRange datePeriod;
        private long? handNumber;
        private string opponentNick;
        /// <summary>
        /// Not serialized: after deserialization this is null, so IsAppliable returns false until
        /// TableId is set again.
        /// </summary>
        [NonSerialized] private BLBaseGUID tableId;

        public BLBotPokerHandFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public BLBotPokerHandFilter(IServer server) : base(server)
        {
        }

        public BLBotPokerHandFilter()
        {
        }

        /// <summary>
        /// A null or empty table id returns false; any other value returns true, whatever the other
        /// fields hold.
        /// </summary>
        public override bool IsAppliable()
        {
            // Фильтр должен быть применён только тогда, когда это дейтствительно необходимо
            return tableId != null && !tableId.IsEmpty;
        }

        /// <summary>
        /// Precondition: tableId must be non-null, since GetGuid is called on it without a check; a
        /// filter for which IsAppliable is true meets this.
        /// </summary>
        public override object GetTransport()
        {
            TBotPokerHandFilter filter = new TBotPokerHandFilter();
            filter.datePeriod = TLConverter.PrepareDateRange(datePeriod, false);
            // A null hand number is passed through unchanged, so the transport carries no hand
            // number constraint.
            filter.handNumber = handNumber;
            filter.gameSessionGuid = tableId.GetGuid();

            // The nickname is copied only when IsTrimmedEmptyString reports it as non-empty;
            // otherwise the transport keeps its default opponentNick.
            if (!StringUtils.IsTrimmedEmptyString(opponentNick))
            {
                filter.opponentNick = opponentNick;
            }

            // The return value of InitFilter is ignored; the local filter object is what
            // GetTransport returns.
            InitFilter(filter);
            return filter;
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get => datePeriod;
            set => datePeriod = value;
        }

        [FilterCategory]
        [DisplayText("Hand number")]
        [EditMaskString(EditMaskKeys.Integer)]
        public long? HandNumber
        {
            get => handNumber;
            set => handNumber = value;
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.NotificationDataSource)]
        public string OpponentNick
        {
            get => opponentNick;
            set => opponentNick = value;
        }

        public BLBaseGUID TableId
        {
            get => tableId;
            set => tableId = value;
        }

        /// <summary>
        /// TableId is not listed, so it is not ordered among the editable filter fields.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "DatePeriod",
                "HandNumber",
                "OpponentNick"
            };
        }
    }
}
