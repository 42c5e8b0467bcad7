/*
 * Filter for poker hand history requests. Users set nicknames, logins, short IDs, a date range,
 * hand and match number ranges and grouped table attributes through the properties. Code sets the
 * table, tournament and game session ids and the hand-or-match number pattern. GetTransport
 * creates a TPokerHandFilter and InitFilter copies every criterion into it; derived filters extend
 * this by overriding InitFilter. IsAppliable reports whether at least one of the three ids is
 * present.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    internal class BLPokerHandFilter : BLReportBaseFilter
    {
        /// <summary>
        ///     Польз. имена и логины в одном селекторе
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
        private UploadFilterData<string> playerNickname;

        /// <summary>
        ///     Логин
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> playerLogin;

        /// <summary>
        ///     Short ID
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        ///     Период
        /// </summary>
        private BLDateTimeRange datePeriodField;

        /// <summary>
        ///     Диапазон номера раздачи
        /// </summary>
        private BLLongRange numbers;

        /// <summary>
        ///     Диапазон номера мачта
        /// </summary>
        private BLLongRange matchNumbers;

        /// <summary>
        ///     Идентификатор стола
        /// </summary>
        [NonSerialized]
        private BLBaseGUID tableIdField;

        /// <summary>
        ///     Идентификатор турнира
        /// </summary>
        [NonSerialized]
        private BLBaseGUID tournamentId;

        /// <summary>
        /// The game session id is set by code rather than through the filter editor. Like the table
        /// and tournament ids, it counts toward IsAppliable.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID gameSessionId;

        /// <summary>
        ///     Атрибуты покерного стола
        /// </summary>
        [PokerTableGroupSelector(
            PokerTableAttributeGroup.GameType,
            PokerTableAttributeGroup.Gameplay,
            PokerTableAttributeGroup.Seats,
            PokerTableAttributeGroup.OfcFantasy,
            PokerTableAttributeGroup.Other)]
        private PokerTableGroupAttributesMultiSelector attributes;

        protected BLPokerHandFilter()
        {
        }

        /// <summary>
        /// The only public constructor; the other two are protected, leaving them to derived
        /// classes and deserialization.
        /// </summary>
        public BLPokerHandFilter(IServer server) : base(server)
        {
        }

        protected BLPokerHandFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #region Свойства фильтра

        /// <summary>
        ///     Польз. имена и логины в одном селекторе
        /// </summary>
        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.TextWithCaretMove)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get => playerNickname;
            set => playerNickname = value;
        }

        /// <summary>
        ///     Логин
        /// </summary>
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.TextWithCaretMove)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        /// <summary>
        ///     Short ID
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Integer)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        /// <summary>
        ///     Период времени начала/окончания игры
        /// </summary>
        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get => datePeriodField;
            set => datePeriodField = value;
        }

        /// <summary>
        ///     Период
        /// </summary>
        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            // DatePeriod and StartDate both map to datePeriodField, so setting one changes the
            // other and both captions show the same range.
            get => datePeriodField;
            set => datePeriodField = value;
        }

        /// <summary>
        ///     Атрибуты покерного стола
        /// </summary>
        [FilterCategory]
        [DisplayText("Table attributes")]
        public PokerTableGroupAttributesMultiSelector Attributes
        {
            get => attributes;
            set => attributes = value;
        }

        /// <summary>
        ///     Диапазон номера раздачи
        /// </summary>
        [FilterCategory]
        [DisplayText("Hand number")]
        [EditMaskString(EditMaskKeys.PositiveInteger)]
        public BLLongRange Numbers
        {
            get => numbers;
            set => numbers = value;
        }

        /// <summary>
        ///     Диапазон номера мачта
        /// </summary>
        [FilterCategory]
        [DisplayText("Match number")]
        [EditMaskString(EditMaskKeys.PositiveInteger)]
        public BLLongRange MatchNumbers
        {
            get => matchNumbers;
            set => matchNumbers = value;
        }

        /// <summary>
        ///     Идентификатор стола
        /// </summary>
        public BLBaseGUID TableId
        {
            get => tableIdField;
            set => tableIdField = value;
        }

        /// <summary>
        ///     Идентификатор турнира
        /// </summary>
        public BLBaseGUID TournamentId
        {
            get => tournamentId;
            set => tournamentId = value;
        }

        /// <summary>
        ///     Идентификатор сессии игры
        /// </summary>
        public BLBaseGUID GameSessionId
        {
            get => gameSessionId;
            set => gameSessionId = value;
        }

        /// <summary>
        ///     Шаблон для поиска в номере раздачи или номере матча
        /// </summary>
        public long? HandOrMatchNumberPattern { get; set; }

        #endregion

        public override bool IsAppliable()
        {
            // True when at least one of the table, tournament or game session ids is present and
            // non-empty; a null id or an empty id does not count. For example, a non-empty
            // tournament id alone gives true.
            return tableIdField?.IsEmpty == false
                   || tournamentId?.IsEmpty == false
                   || gameSessionId?.IsEmpty == false;
        }

        #region Получение транспортного объекта для запроса справочника

        public override object GetTransport()
        {
            // A TPokerHandFilter is created here, which lets InitFilter overrides in derived
            // filters cast the base filter to that type.
            var transport = new TPokerHandFilter();
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        ///     Инициализирует транспортный объект БД фильтра
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // Base fields are filled first, then the poker fields. Derived overrides call this
            // before adding their own fields.
            base.InitFilter(baseFilter);
            var handFilter = (TPokerHandFilter)baseFilter;

            // A null period leaves handFilter.period untouched. The ranges and ids below always go
            // through their Prepare calls, even when they are null.
            if (datePeriodField != null)
            {
                handFilter.period = TLConverter.PrepareDateRange(datePeriodField, false);
            }

            handFilter.numbers = TLConverter.PrepareLongRange(numbers);
            handFilter.matchNumbers = TLConverter.PrepareLongRange(matchNumbers);
            handFilter.tableId = TLConverter.PrepareGuid(tableIdField);
            handFilter.tournamentId = TLConverter.PrepareGuid(tournamentId);
            handFilter.gameSessionId = TLConverter.PrepareGuid(gameSessionId);
            handFilter.handOrMatchNumberPattern = HandOrMatchNumberPattern;
            // Attributes is read without a null check, so the attribute selector must be set
            // before the transport is built.
            handFilter.tableAttributes = TLConverter.PrepareAttributeStates(Attributes.States);
            // Each player criterion gets a new transport object, which SetUploadFilterData then
            // fills from the matching upload selector.
            handFilter.nickname = new TGamerNickname();
            this.SetUploadFilterData(PlayerNickname, handFilter.nickname);
            handFilter.login = new TGamerLogin();
            this.SetUploadFilterData(PlayerLogin, handFilter.login);
            handFilter.shortId = new TGamerShortId();
            this.SetUploadFilterData(PlayerShortId, handFilter.shortId);
            return handFilter;
        }

        #endregion

        public override string[] GetOrderProperties()
        {
            // DatePeriod is listed here, while the player filter shows the same range as
            // StartDate. TableId, TournamentId, GameSessionId and HandOrMatchNumberPattern are not
            // in this list.
            return new[] {nameof(DatePeriod), nameof(PlayerNickname), nameof(PlayerLogin), nameof(PlayerShortId), nameof(MatchNumbers), nameof(Numbers), nameof(Attributes)};
        }
    }
}
