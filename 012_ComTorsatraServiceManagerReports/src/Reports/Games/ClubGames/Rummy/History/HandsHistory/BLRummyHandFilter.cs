using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    /// <summary>
    /// Фильтр для отчета "Раздачи клубных игр"
    /// </summary>
    [Serializable, Paging(), ClassVersion("1.5")]
    internal class BLRummyHandFilter : BLReportBaseFilter
    {
        /// <summary> Дата начала</summary>
        private BLDateTimeRange datePeriod;
        /// <summary> Диапазон номеров раздачи </summary>
        private BLLongRange numbers;
        /// <summary> Результаты CAPTCHA</summary>
        [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResult;

        /// <summary> Идентификатор таблицы</summary>
        [NonSerialized]
        private BLBaseGUID tableId;

        /// <summary> Идентификатор игровой сессии </summary>
        [NonSerialized]
        private BLBaseGUID gameSessionId;

        /// <summary> Логин(маска) игрока в раздаче </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> loginMask;

        /// <summary> Ник(маска) игрока в раздаче </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
        private UploadFilterData<string> nicknameMask;

        /// <summary> Short ID игрока в раздаче </summary>
        [QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// Инициализирует новый объект со значениями по умолчанию.
        /// </summary>
        /// <param name="server">Сервер.</param>
        public BLRummyHandFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Инициализирует новый объект с именными особенностями.
        /// </summary>
        /// <param name="si"><see cref="SerializationInfo"/>.</param>
        /// <param name="ctx"><see cref="StreamingContext"/>.</param>
        protected BLRummyHandFilter(SerializationInfo si,
            StreamingContext ctx) : base(si, ctx) { }

        protected BLRummyHandFilter()
        {
        }

        /// <summary>
        /// Логин(маска) игрока в раздаче
        /// </summary>
        [FilterCategory, DisplayText("Player"),
        EditMaskString(EditMaskKeys.loginMaskList),
        UploadFilterDataText("logins")]
        public UploadFilterData<string> LoginMask
        {
            get
            {
                return loginMask;
            }
            set
            {
                loginMask = value;
            }
        }


        /// <summary>
        /// Ник(маска) игрока в раздаче
        /// </summary>
        [FilterCategory, DisplayText("Nickname"),
        EditMaskString(EditMaskKeys.loginMaskList),
        UploadFilterDataText("nicknames")]
        public UploadFilterData<string> NicknameMask
        {
            get
            {
                return nicknameMask;
            }
            set
            {
                nicknameMask = value;
            }
        }

        /// <summary>
        /// Маска Short ID игрока в раздаче
        /// </summary>
        [FilterCategory, DisplayText("Short ID"), Feature(FeatureKeys.SHORT_ID),
        EditMaskString(EditMaskKeys.shortIdList),
        UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get
            {
                return playerShortId;
            }
            set
            {
                playerShortId = value;
            }
        }

        /// <summary>
        /// Период
        /// </summary>
        [FilterCategory, DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get
            {
                return datePeriod;
            }
            set
            {
                datePeriod = value;
            }
        }

        /// <summary>
        /// Диапазон номеров раздачи (0-9223372036854775807)
        /// </summary>
        [FilterCategory, DisplayText("Hand number"),
        EditMaskString(EditMaskKeys.positiveIntRange)]
        public BLLongRange Numbers
        {
            get
            {
                return numbers;
            }
            set
            {
                numbers = value;
            }
        }

        /// <summary>
        /// Результаты CAPTCHA
        /// </summary>
        [FilterCategory, DisplayText("CAPTCHA")]
        public ListSelector CaptchaResult
        {
            get
            {
                return captchaResult;
            }
            set
            {
                captchaResult = value;
            }
        }

        public BLBaseGUID TableId
        {
            get
            {
                return tableId;
            }
            set
            {
                tableId = value;
            }
        }

        public BLBaseGUID GameSessionId
        {
            get
            {
                return gameSessionId;
            }
            set
            {
                gameSessionId = value;
            }
        }

        /// <summary>
        /// Возвращает признак возможности установки фильтра.
        /// </summary>
        /// <returns><see langword="true"/> - если фильтр можно установить. Иначе - <see langword="false"/>.</returns>
        public override bool IsAppliable()
        {
            // The filter can be applied only when it carries a non-empty table id or game session
            // id. Date, number and player masks alone are not enough.
            return tableId != null && !tableId.IsEmpty ||
            gameSessionId != null && !gameSessionId.IsEmpty;
        }

        /// <summary>
        /// Создаёт транспортный объект запроса.          
        /// </summary>
        /// <returns><see cref="TBaseFilter"/>.</returns>
        public override object GetTransport()
        {
            // Builds the request object. Login, nickname and short ID holders are always created,
            // even when empty, so SetUploadFilterData always has a target.
            var filter = new TRummyHandFilter
                             {
                                 period = TLConverter.PrepareDateRange(datePeriod),
                                 numbers = TLConverter.PrepareLongRange(numbers),
                                 tableId = TLConverter.PrepareGuid(tableId),
                                 gameSessionId = TLConverter.PrepareGuid(gameSessionId),
                                 fraudFilter = new TFraudFilter
                                 {
                                     captchaResults =
                                         TLConverter.PrepareGUIDArray(captchaResult)
                                 },
                                 login = new TGamerLogin(),
                                 nickname = new TGamerNickname(),
                                 shortId = new TGamerShortId()
                             };

            // The mask data is copied into the holders after the object is built, because the
            // holders must exist first.
            this.SetUploadFilterData(LoginMask, filter.login);
            this.SetUploadFilterData(NicknameMask, filter.nickname);
            this.SetUploadFilterData(PlayerShortId, filter.shortId);

            // Base filter setup runs last, after all rummy-specific fields are set.
            this.InitFilter(filter);

            return filter;
        }

        /// <summary>
        /// Возвращает упорядоченный список имен отображаемых свойств фильтра.
        /// </summary>
        /// <returns>Упорядоченный список имен отображаемых свойств фильтра.</returns>
        public override string[] GetOrderProperties()
        {
            // Table and session ids are not listed, so they are set in code and never shown as
            // editable filter fields. The names must match property names exactly.
            return new string[] 
                        { 
                    "DatePeriod", "LoginMask", "NicknameMask",
                    "PlayerShortId", "Numbers", "CaptchaResult"
                };
        }
    } //BLRummyHandFilter
}
