/*
 * Turns one transport-level wallet exchange record into a read-only report row. The protected
 * constructor converts every value once, and the get-only properties marked with display
 * attributes are the row's columns. GetOrderProperties gives the column order by property name,
 * and DefaultExplorer names the column that opens the linked user. The agent and player subclasses
 * reuse this constructor unchanged and override only the column order.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges
{
    [ClassVersion("1.3")]
    internal class BLCurrencyExchange : BLReportBase
    {
        protected BLCurrencyExchange()
        {
        }

        /// <summary>
        /// Each property is get-only, so this constructor is the only place row values are set;
        /// after it runs the row cannot change.
        /// </summary>
        protected BLCurrencyExchange(TWalletExchange currencyExchange, IServer server) : base(currencyExchange, server)
        {
            Date = TLConverterBase.GetDateTime(currencyExchange.date);
            SourceAmount = TLConverter.GetMoney(currencyExchange.sourceAmount);
            // The currency code is looked up from the wallet inside the converted Money, so
            // SourceAmount must be assigned before this line, and TargetAmount before the matching
            // target lookup.
            SourceCurrencyCode = SessionData.GetWalletCurrencyCode(SourceAmount.Wallet);
            TargetAmount = TLConverter.GetMoney(currencyExchange.targetAmount);
            TargetCurrencyCode = SessionData.GetWalletCurrencyCode(TargetAmount.Wallet);

            var user = TLConverter.GetUser(currencyExchange.user, server);
            Face = user.Face;
            // ShortId is filled only for players; for any other user it keeps its default value.
            if (user.IsPlayer)
            {
                ShortId = user.ShortId;
            }
            UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, user.UserType, true);
            UserLogin = new UserExplorerLink(user);
            PlayerLogin = UserHelper.GetLogin(user);
            ExchangeType = TLConverter.GetTypesSelector("DYID_CURRENCY_EXCHANGE_POCKET_TYPE", server, currencyExchange.exchangeType);
            var initiator = TLConverter.GetInitiator(currencyExchange.initiator);
            InitiatorLogin = UserHelper.GetLoginOrSystem(initiator);

            // The details text has its line endings processed by StringUtils.ReplaceEndsOfLines
            // before it is stored.
            Details = StringUtils.ReplaceEndsOfLines(currencyExchange.details);
        }

        [CommonCategory]
        [DisplayText("Source wallet")]
        public string SourceCurrencyCode { get; }

        [CommonCategory]
        [DisplayText("Source amount")]
        public Money SourceAmount { get; }

        [CommonCategory]
        [DisplayText("Target wallet")]
        public string TargetCurrencyCode { get; }

        [CommonCategory]
        [DisplayText("Target amount")]
        public Money TargetAmount { get; }

        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin { get; }

        /// <summary>
        /// Has no storage of its own: each read calls ToString on the UserLogin link, so it always
        /// shows the same user as the User column, as plain text.
        /// </summary>
        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin => UserLogin.ToString();

        [CommonCategory]
        [DisplayText("User type")]
        public TypesSelector UserType { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Money type")]
        public TypesSelector ExchangeType { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string InitiatorLogin { get; }

        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        public string Details { get; }

        /// <summary>
        /// nameof keeps this string in step if UserLogin is renamed, unlike the name strings in
        /// GetOrderProperties.
        /// </summary>
        public override string DefaultExplorer => nameof(UserLogin);

        public override string GetCaption()
        {
            return "Currency Exchange";
        }

        /// <summary>
        /// Entries are property names as plain strings, so renaming a property means editing this
        /// list. PlayerLogin and AgentLogin are not in it; the player and agent subclasses list
        /// them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "Date", "InitiatorLogin", "Face", "ShortId", "UserLogin", "UserType", "ExchangeType", "SourceCurrencyCode", "SourceAmount", "TargetCurrencyCode", "TargetAmount", "Details" };
        }
    }
}
