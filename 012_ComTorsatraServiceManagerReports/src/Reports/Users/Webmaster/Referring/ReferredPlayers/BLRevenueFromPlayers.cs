using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Информация об отчислениях веб-мастера, полученных от игроков.
    /// </summary>
    [ClassVersion("1.12")]
    internal class BLRevenueFromPlayers : Webmaster.Common.BLWebmasterRevenueBase, Base.INewContextObject {
        /// <summary>
        /// Игрок - реферал веб-мастера.
        /// </summary>
        private readonly Users.Common.BLPlayer referredPlayer;

        /// <summary>
        /// Главный конструктор.
        /// </summary>
        /// <param name="info">Транспортный объект, хранящий информацию об объекте.</param>
        /// <param name="server">Сервер.</param>
        protected BLRevenueFromPlayers(TransportLayer.TRevenueFromPlayers info, BizLogic.IServer server)
            : base(info, server)
        {
            // The referred player is converted from the transport once, here. PlayerGUID, Face,
            // ShortId, PlayerAccount and NickName all read this instance.
            // WebmasterReferredPlayerActivityAction sends PlayerGUID to the server.
            referredPlayer = TLConverter.GetPlayer(info.referredPlayer, server);
        }

        /// <summary>
        /// Пустой конструктор для сериализации.
        /// </summary>
        protected BLRevenueFromPlayers() {
        }

        /// <summary>
        /// Вид программы вознаграждений.
        /// </summary>
        [CommonCategory]
        [DisplayText("Campaign type")]
        public ReportsBase.Selectors.TypesSelector Program => campaign.CampaignType;

        /// <summary>
        /// Лицо.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face => referredPlayer.Face;

        /// <summary>
        /// Короткий id.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(Registrators.FeatureKeys.SHORT_ID)]
        public Reports.Common.ShortId ShortId => referredPlayer.ShortId;

        /// <summary>
        /// ID игрока - реферала веб-мастера.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerAccount
            => new PlayerExplorerLink(referredPlayer);

        /// <summary>
        /// Никнейм.
        /// </summary>
        [CommonCategory]
        [DisplayText("Nickname")]
        public string NickName {
            get {
                // With no referred player attached, the nickname column shows empty text.
                if (referredPlayer == null) {
                    return string.Empty;
                }

                return referredPlayer.NickName;
            }
        }

        /// <summary>
        /// Доход от игрока.
        /// </summary>
        [DescriptionText("Player proceeds")]
        [CommonCategory]
        [DisplayText("Proceeds")]
        public Money? Proceeds => ReferredRevenue;

        /// <summary>
        /// Дата регистрации реферала.
        /// </summary>
        [DescriptionText("Player registration date")]
        [CommonCategory]
        [DisplayText("Registration date")]
        public DateTime RegDate => base.RegDate;

        /// <summary>
        /// Игрок для которого была выполнена активация веб-мастера, гуид.
        /// </summary>
        public BizLogic.BLGUID PlayerGUID => referredPlayer.Guid;

        /// <summary>
        /// ID веб-мастера.
        /// </summary>
        public BizLogic.BLGUID ContextId => campaign?.Webmaster?.Guid;

        /// <summary>
        /// Контрол по умолчанию.
        /// </summary>
        public override string DefaultExplorer => "PlayerAccount";

        /// <summary>
        /// Заголовок.
        /// </summary>
        public override string GetCaption() {
            // The row caption is the campaign's caption, so all rows of one campaign share a
            // caption.
            return campaign.GetCaption();
        }

        /// <summary>
        /// Массив полей, отображаемых в UI. В соответсвии с порядком следования в массиве.
        /// </summary>
        /// <returns></returns>
        public override string[] GetOrderProperties() {
            // Each entry must be the name of a public property on this class or its base, such as
            // WebmasterAccount, Status and Revenue. The array order is the column order.
            return
                new[] {
                    "WebmasterAccount",
                    "Status",
                    "Revenue",
                    "Proceeds",
                    "Face",
                    "ShortId",
                    "PlayerAccount",
                    "NickName",
                    "RegDate",
                    "RefDate",
                    "CampaignName",
                    "Program",
                    "Initiator"
                };
        }
    }
}
