/*
 * Holds the settings a percent-of-deposit bonus editor works with, adding a default currency,
 * wallet pocket types keyed by GUID, a currencies bean and an optional maximum bonus amount with
 * its currency to the base bonus settings.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    internal class PercentOfDepositBonusSettingBean : BaseBonusSettingBean
    {
        /// <summary>
        /// Both are public delegate fields, so any holder of the bean can assign or invoke them;
        /// each stays null until assigned.
        /// </summary>
        public Action LoadExchangeRates;
        public Action<bool> ExchangeRatesLoaded;
        public string DefaultCurrency { get; set; }
        public IReadOnlyDictionary<BLBaseGUID, string> PromoWalletPocketTypes { get; set; }
        public CurrenciesBean CurrenciesBean { get; set; }
        public bool DepositMaxBonusAmountEnabled { get; set; }
        public CurrencyCode DepositMaxBonusCurrencyCode { get; set; }
        public string DepositMaxBonusCurrency { get; set; }
    }
}
