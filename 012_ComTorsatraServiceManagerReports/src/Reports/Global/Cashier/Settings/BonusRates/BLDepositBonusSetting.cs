/*
 * Read-only report row for one deposit bonus setting, built from a transport row that has a
 * first-deposit part and a next-deposit part. The constructor resolves the payment system into a
 * selector and the currency into a name from session data. It formats both minimum deposit amounts
 * as currency strings with the server's format provider, wraps the two reward memos as text
 * sources and resolves the player. The attributed properties carry the display texts, and
 * GetOrderProperties fixes the order of six of them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
    [ClassVersion("1.12")]
    internal class BLDepositBonusSetting: BLReportBase
    {
        /// <summary>
        /// The payment system, the currency name and the player come from the first part only. From
        /// the next part it reads just its amount, its currency and its memo.
        /// </summary>
        protected BLDepositBonusSetting(TDepositBonusSettingsRow settings, IServer server): base(settings, server)
        {
            var depositBonusSettings = settings.first;
            // The selector is built over the SYNTH_PAYMENT_SYSTEMS dictionary with the row's
            // payment system preselected. The action logic later casts Selected back to a GUID.
            this.PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS",
                                                              server, depositBonusSettings.paymentSystem);
            this.CurrencyCode = depositBonusSettings.currency.Create();
            // The first minimum amount is paired with the row currency, so the string carries that
            // currency's formatting.
            var firstMinDeposit = new CurrencyMoney(TLConverter.GetDecimal(depositBonusSettings.minDepositAmount), this.CurrencyCode);
            this.FirstMinDepositString = firstMinDeposit.ToString(this.ServerFormatProvider);
            this.CurrencyName = this.SessionData.Currencies[this.CurrencyCode].Name;
            this.FirstDepositBonus = new BLTextSources(depositBonusSettings.rewardsMemo, server);
            this.Player = TLConverter.GetPlayer(depositBonusSettings.player, server);
            // Empty string when no player is attached, such as for a common setting.
            this.PlayerName = this.Player != null ? this.Player.IdentifyName : string.Empty;
            var nextDepositBonusSettings = settings.next;
            // The next amount is formatted with the next part's own currency, not with
            // CurrencyCode.
            var nextMinDeposit = new CurrencyMoney(TLConverter.GetDecimal(nextDepositBonusSettings.minDepositAmount),
                                                   nextDepositBonusSettings.currency.Create());
            this.NextMinDepositString = nextMinDeposit.ToString(this.ServerFormatProvider);
            this.NextDepositBonus =
                    new BLTextSources(nextDepositBonusSettings.rewardsMemo, server);
        }

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        protected BLDepositBonusSetting()
        {
        }

        [CommonCategory, DisplayText("Payment system")]
        public TypesSelector PaymentSystem
        {
            get;
        }
		
		[CommonCategory, DisplayText("Currency")]
        public string CurrencyName
        {
            get;
        }

        [CommonCategory, DisplayText("First deposit min amount")]
        public string FirstMinDepositString
        {
            get;
        }

        [CommonCategory, DisplayText("Next deposit min amount")]
        public string NextMinDepositString
        {
            get;
        }

        [CommonCategory, DisplayText("First deposit bonus")]
        public BLTextSources FirstDepositBonus
        {
            get;
        }

        [CommonCategory, DisplayText("Next deposits bonus")]
        public BLTextSources NextDepositBonus
        {
            get;
        }

        [CommonCategory, DisplayText("Player")]
        public string PlayerName
        {
            get;
        }

        public BLPlayer Player
        {
            get;
        }

        public CurrencyCode CurrencyCode
        {
            get;
        }

        public override string GetCaption()
        {
            return "Deposit Bonus Settings";
        }

        /// <summary>
        /// PlayerName is not in this list even though it carries a display text.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                           "PaymentSystem",
                           "CurrencyName",
                           "FirstMinDepositString",
                           "FirstDepositBonus",
                           "NextMinDepositString",
                           "NextDepositBonus"
                   };
        }
    }
}
