using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha
{
    /// <summary>
    ///     Строка отчета о срабатывании каптчи у игрока
    /// </summary>
    [ClassVersion("1.4")]
    internal class BLCaptchaReportRowForPlayer : BLCaptchaReportRow
    {
        #region Serialization/Deserialization

        /// <summary>
        ///     Конструктор для сериализации/десериализации
        /// </summary>
        protected BLCaptchaReportRowForPlayer()
        {
        }

        /// <summary>
        ///     Конструктор строки отчета на сервере
        /// </summary>
        /// <param name="transport"> Транспортный объект </param>
        /// <param name="server"> Сервер, из которого получены данные </param>
        protected BLCaptchaReportRowForPlayer(TCaptchaReportRow transport, IServer server) : base(transport, server)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Игрок
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string Player
        {
            // PlayerLink is always set by the base constructor from the transport player, so this
            // text column repeats the link as plain text.
            get { return this.PlayerLink.ToString(); }
        }
        #endregion

        #region Invoke support

        /// <summary>
        ///     Получить список свойств, перед которыми надо добавить свойства "Время начала события" и "Тип события"
        /// </summary>
        /// <returns> Список свойств перед которыми добавляются свойства перед которыми добавляются</returns>
        public override string[] GetOrderProperties()
        {
            // This per-player view drops Face and the PlayerLink column and shows the plain Player
            // text instead; the list order is the column order after the start date and event
            // type.
            return new[]
            {
                nameof(Initiator), nameof(StartDate), nameof(ShortId), nameof(Player),
                nameof(Game), nameof(Result), nameof(AnswerTime), nameof(Details)
            };
        }

        #endregion
    }
}
