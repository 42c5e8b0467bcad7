#if !EXTERNAL
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha
{
    /// <summary>
    ///     Фильтр отчета о срабатывании каптчи у игрока
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class BLCaptchaReportFilter : Base.BLReportBaseFilter
    {
        /// <summary>
        ///     Стартовая дата
        /// </summary>
        private BLDateTimeRange startDate;

        /// <summary>
        ///     Логины игроков
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        private UploadFilterData<string> playerLogin;

        /// <summary>
        ///     Short ID игроков
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        ///     Результат прохождения каптчи
        /// </summary>
        [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResults;

        /// <summary>
        ///     Имя таблицы
        /// </summary>
        private string tableName;

        [NonSerialized] private BLBaseGUID gameSessionId;

        [NonSerialized] private BLBaseGUID tournamentId;

        /// <summary>
        ///     Название турнира
        /// </summary>
        private string tournamentName;

        /// <summary>
        ///     Hand #
        /// </summary>
        private long? hand;

        /// <summary>
        ///     Фильтр по лицу
        /// </summary>
        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        #region Serialization/Deserialization

        /// <summary>
        ///     Конструктор для сериализации/десериализации
        /// </summary>
        protected BLCaptchaReportFilter()
        {
        }

        /// <summary>
        ///     Конструктор фильтра на клиенте
        /// </summary>
        /// <param name="server"> Сервер, из которого получены данные </param>
        protected BLCaptchaReportFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        ///     Конструктор фильтра на клиенте
        /// </summary>
        protected BLCaptchaReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Стартовая дата
        /// </summary>
        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            get => startDate;
            set => startDate = value;
        }

        /// <summary>
        ///     Логины игроков
        /// </summary>
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Login)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        /// <summary>
        ///     Short ID игроков
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.ShortId)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get => playerShortId;
            set => playerShortId = value;
        }

        /// <summary>
        ///     Результат прохождения каптчи
        /// </summary>
        [FilterCategory]
        [DisplayText("Result")]
        public ListSelector CaptchaResults
        {
            get => captchaResults;
            set => captchaResults = value;
        }

        /// <summary>
        ///     Имя таблицы
        /// </summary>
        [FilterCategory]
        [DisplayText("Table name")]
        [EditMaskString(EditMaskKeys.Login)]
        public string TableName
        {
            get => tableName;
            set => tableName = value;
        }

        /// <summary>
        ///     Hand #
        /// </summary>
        [FilterCategory]
        [DisplayText("Hand #")]
        [EditMaskString(EditMaskKeys.LongMax13)]
        public long? Hand
        {
            get => hand;
            set => hand = value;
        }

        /// <summary>
        ///     Game session ID
        /// </summary>
        [FilterCategory]
        [DisplayText("Game session ID")]
        [EditMaskString(EditMaskKeys.Any)]
        public string GameSessionId
        {
            get => BLHelper.GuidToShortString(gameSessionId);
            set => gameSessionId = BLHelper.StringToGuid(value);
        }

        [FilterCategory]
        [DisplayText("Tournament name")]
        [EditMaskString(EditMaskKeys.Login)]
        public string TournamentName
        {
            get => tournamentName;
            set => tournamentName = value;
        }

        [FilterCategory]
        [DisplayText("Tournament ID")]
        [EditMaskString(EditMaskKeys.Any)]
        public string TournamentId
        {
            get => BLHelper.GuidToShortString(tournamentId);
            set => tournamentId = BLHelper.StringToGuid(value);
        }

        #endregion

        #region Transport/BL support

        /// <summary>
        ///     Получить содержимое транспортного объекта из фильтра
        /// </summary>
        /// <returns> Транспортный объект </returns>
        public override object GetTransport()
        {
            var transport = new TCaptchaReportFilter
            {
                startDate = TLConverter.PrepareDateRange(startDate),
                captchaResults = TLConverter.PrepareGUIDArray(captchaResults),
                tableName = TLConverter.PrepareString(tableName),
                hand = hand,
                gameSessionGuid = TLConverter.PrepareGuid(gameSessionId),
                tournamentName = TLConverter.PrepareString(tournamentName),
                tournamentId = TLConverter.PrepareGuid(tournamentId),
                faces = TLConverter.PrepareNetworkNamesArray(Face),
                login = new THistoryGamerLogin(),
                shortId = new THistoryGamerShortId()
            };
            SetUploadFilterData(PlayerLogin, transport.login);
            SetUploadFilterData(PlayerShortId, transport.shortId);

            InitFilter(transport);

            return transport;
        }

        /// <summary>
        ///     Получить список свойств, перед которыми надо добавить параметры сортировки
        /// </summary>
        /// <returns> Список свойств перед которыми добавляется сортировка по дате и времени </returns>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(StartDate), nameof(Face), nameof(PlayerLogin), nameof(PlayerShortId), nameof(CaptchaResults),
                nameof(TableName), nameof(GameSessionId), nameof(TournamentName), nameof(TournamentId), nameof(Hand)
            };
        }

        #endregion
    }
}
#endif
