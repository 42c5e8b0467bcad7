/*
 * Filter parameters for the per-player poker hand history. It extends the base hand filter with
 * selectors for captcha result, third-party soft, ban status and seat position. When the base
 * builds its transport, the InitFilter override runs after the base fill and attaches a fraud
 * filter and a position list to the same TPokerHandFilter. GetOrderProperties lays out the filter
 * editor with the player and fraud selectors after the base fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    /// <summary>
    ///     История игры для игрока в покер.
    ///     Параметры фильтра.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.6")]
    internal class BLPlayerPokerHandFilter : BLPokerHandFilter
    {
        /// <summary>
        ///     Результат капчи
        /// </summary>
        [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResult;

        /// <summary>
        ///     Блокировка аккаунта
        /// </summary>
        [BooleanSelector("Yes", "No")]
        private BooleanSelector wasBanned;

        /// <summary>
        ///     Позиция игрока за столом
        /// </summary>
        [DictionarySelector("DYID_PLAYER_POSITION", false)]
        private ListSelector playerPosition;

        /// <summary>
        /// All three constructors only pass through to the base, so the selector fields start unset
        /// and receive their values through the properties.
        /// </summary>
        protected BLPlayerPokerHandFilter(IServer server) : base(server)
        {
        }

        protected BLPlayerPokerHandFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLPlayerPokerHandFilter()
        {
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The base call fills the dates, ranges, ids, attributes and player fields first. The
            // cast holds because the base GetTransport passes a TPokerHandFilter.
            base.InitFilter(baseFilter);
            var handTransport = (TPokerHandFilter)baseFilter;
            // CaptchaResult, ThirdPartySoft and WasBanned are read directly, so all three must be
            // set before the transport is built. Each call replaces any fraud filter already on
            // the transport.
            handTransport.fraudFilter = new TFraudFilter
            {
                captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
                thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
                banned = WasBanned.Selected
            };
            // Reads the field behind PlayerPosition and converts the selection to a GUID array, in
            // the same way as the captcha results.
            handTransport.playerPositions = TLConverter.PrepareGUIDArray(playerPosition);
            return handTransport;
        }

        /// <summary>
        ///     Результат капчи
        /// </summary>
        [FilterCategory]
        [DisplayText("CAPTCHA")]
        public ListSelector CaptchaResult
        {
            get => captchaResult;
            set => captchaResult = value;
        }

        /// <summary>
        ///     Обход 3-м ПО: явное указание + попытки обхода
        /// </summary>
        [FilterCategory]
        [DisplayText("3rd-party soft")]
        public ThirdPartySoftSelector ThirdPartySoft { get; set; }

        /// <summary>
        ///     Блокировка аккаунта
        /// </summary>
        [FilterCategory]
        [DisplayText("Was banned")]
        public BooleanSelector WasBanned
        {
            get => wasBanned;
            set => wasBanned = value;
        }

        /// <summary>
        ///     Позиция игрока за столом
        /// </summary>
        [FilterCategory]
        [DisplayText("Position")]
        public ListSelector PlayerPosition
        {
            get => playerPosition;
            set => playerPosition = value;
        }

        public override string[] GetOrderProperties()
        {
            // StartDate is used here instead of the base's DatePeriod. Both properties read and
            // write the same date range field, so only the caption differs: "Start date" versus
            // "Date period".
            return new[]
            {
                nameof(StartDate), //
                nameof(PlayerNickname), //
                nameof(PlayerLogin), //
                nameof(Numbers), //
                nameof(Attributes), //
                nameof(PlayerPosition), //
                nameof(CaptchaResult), //
                nameof(ThirdPartySoft), //
                nameof(WasBanned) //
            };
        }
    }
}
