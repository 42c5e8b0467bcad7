#if !EXTERNAL
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha
{
    [ClassVersion("1.3")]
    internal class BLCaptchaReportRow : BLReportBase
    {
        protected BLCaptchaReportRow()
        {
        }

        protected BLCaptchaReportRow(TCaptchaReportRow transport, IServer server) : base(transport, server)
        {
            BLInitiator initiator = TLConverter.GetInitiator(transport.initiator);
            Initiator = UserHelper.GetLoginOrSystem(initiator);
            StartDate = TLConverterBase.GetDateTime(transport.startDate);

            BLPublicPlayerInfo player = TLConverter.GetPublicPlayerInfo(transport.player, server);
            Face = player.Face;
            ShortId = player.ShortId;
            PlayerLink = new PlayerExplorerLink(player, true);

            if (transport.tournamentCaption != null)
            {
                Tournament = new TournamentCaptionData(transport.tournamentCaption, server);
                TournamentPlayerId = TLConverterBase.GetBaseGUID(transport.tournamentPlayerGuid);
                Game = new LinkValue(Tournament);
            }
            else
            {
                GameSessionId = TLConverterBase.GetBaseGUID(transport.gameSessionGuid);
                bool isClosable = new GameMetaTypeEnumConverter(Constants.GameMetaTypes).CreateEnum(
                                      TLConverterBase.GetBaseGUID(
                                          transport.gameMetaType)) != GameMetaType.Rummy;

                Game = new LinkValue(new BanCaptchaTableInfo(GameSessionId, transport.tableName), isClosable);
            }

            var captchaResult = TLConverterBase.GetBaseGUID(transport.captchaResult);
            var dictCaptchaResults = ServerDictionaries.GetDictionary("DYID_CAPTCHA_RESULT");
            Result = dictCaptchaResults[captchaResult];
            if (!Constants.CaptchaResults.InProgress.Equals(captchaResult))
            {
                AnswerTime = transport.answerTime.HasValue ? $"{transport.answerTime} sec" : "Timed out";
            }

            string answer = string.IsNullOrEmpty(transport.answer) ? "no answer" : transport.answer;
            Details = transport.question + "/" + answer;

            IsBoost = transport.boost;
        }

        /// <summary>
        ///     Инициатор
        /// </summary>
        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        /// <summary>
        ///     Время начала события
        /// </summary>
        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        /// <summary>
        ///     Face
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face { get; }

        /// <summary>
        ///     Short Id
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        /// <summary>
        ///     Логин игрока
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLink { get; }

        /// <summary>
        ///     Игра
        /// </summary>
        [CommonCategory]
        [DisplayText("Game")]
        [ShowLinkButton("POKER_GAME_SESSION_LINK")]
        public LinkValue Game { get; }

        /// <summary>
        ///     Результат
        /// </summary>
        [CommonCategory]
        [DisplayText("Result")]
        public string Result { get; }

        /// <summary>
        ///     Время ответа
        /// </summary>
        [CommonCategory]
        [DisplayText("Answer time")]
        public string AnswerTime { get; }

        [CommonCategory]
        [DisplayText("Details")]
        public string Details { get; }

        public bool IsBoost { get; }

        public BLBaseGUID GameSessionId { get; }

        public TournamentCaptionData Tournament { get; }

        public BLBaseGUID TournamentPlayerId { get; }

        public override string GetCaption()
        {
            return "Captcha";
        }

        /// <summary>
        ///     Получить список свойств, перед которыми надо добавить свойства "Время начала события" и "Тип события"
        /// </summary>
        /// <returns> Список свойств перед которыми добавляются свойства перед которыми добавляются</returns>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Initiator), nameof(StartDate), nameof(Face), nameof(ShortId), nameof(PlayerLink),
                nameof(Game), nameof(Result), nameof(AnswerTime), nameof(Details)
            };
        }
    }
}
#endif
