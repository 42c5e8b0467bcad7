/*
 * Represents one row of the game bonus exchange report, built from a TGameBonusExchange transport
 * record. The constructor converts each transport field into a display value. Along the way it
 * looks up the player, the initiator name, the wallet currency and the operation type name.
 * GetCaption gives the report title and GetOrderProperties gives the column order.
 */
using System;
using CSF = CSharpFunctionalExtensions;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [ClassVersion("1.1")]
    class BLGameBonusForPlayerExchanges : BLReportBase
    {
        #region properties

        /// <summary>
        /// Shown as a link whose text is the short form of the bonus GUID.
        /// </summary>
        [CommonCategory()]
        [DisplayText("Game bonus ID")]
        [ShowLinkButton(LinkConsts.GO_TO_GAME_BONUSES)]
        public LinkValue GameBonusId { get; }

        [CommonCategory()]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory()]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory()]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory()]
        [DisplayText("Player")]
        public string Player { get; }

        [CommonCategory()]
        [DisplayText("Currency")]
        public string Currency { get; }

        [CommonCategory()]
        [DisplayText("Amount")]
        public Money Amount { get; }

        [CommonCategory()]
        [DisplayText("Operation type")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public string OperationType { get; set; }

        [CommonCategory()]
        [DisplayText("Comment")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public string Comment { get; set; }

        /// <summary>
        /// Has no display attributes. It keeps the same short text that the GameBonusId link shows,
        /// as a plain string.
        /// </summary>
        public string GameBonusIdString { get; }

        #endregion

        #region constructor

        protected BLGameBonusForPlayerExchanges() { }

        protected BLGameBonusForPlayerExchanges(TGameBonusExchange transport, IServer server)
            : base(transport, server)
        {
            // The short ID is computed once and reused for the link, so the two properties always
            // carry the same text.
            GameBonusIdString = TLConverterBase.GetBaseGUID(transport.gameBonusId).ToShortString();
            GameBonusId = new LinkValue(GameBonusIdString, true);

            Date = TLConverterBase.GetDateTime(transport.date);

            // A record with no initiator is shown with the SYSTEM resource text instead of an
            // initiator name.
            Initiator = transport.initiator == null
                ? Resources.SYSTEM
                : TLConverter.GetInitiator(transport.initiator).Name;
            // Amount must be converted before Currency, because the currency code is looked up
            // from the pocket and wallet carried by this Money value.
            Amount = TLConverter.GetMoney(transport.amount, false);
            Currency = SessionData.GetPocketWalletCurrencyCode(Amount.Pocket, Amount.Wallet);
            // The player is converted once, and both ShortId and the account name are read from
            // that single object.
            BLPlayer player = TLConverter.GetPlayer(transport.player, server);
            ShortId = player.ShortId;
            Player = player.Account;
            // The raw operation type key is resolved to its display value by name in the
            // DYID_GAME_BONUS_EXCHANGE_TYPE dictionary on the given server.
            OperationType = TLConverter.GetDictionaryValueByKey("DYID_GAME_BONUS_EXCHANGE_TYPE"
                , transport.operationType, server);
            Comment = transport.comment;
        }

        #endregion

        #region methods

        public override string GetCaption()
        {
            return "Game bonus exchanges";
        }

        /// <summary>
        /// The column order differs from the declaration order: OperationType is placed before
        /// Currency and Amount.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                MemberName<BLGameBonusForPlayerExchanges>(x => x.GameBonusId),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.Date),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.Initiator),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.ShortId),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.Player),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.OperationType),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.Currency),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.Amount),
                MemberName<BLGameBonusForPlayerExchanges>(x => x.Comment),
            };
        }

        #endregion
    }
}
