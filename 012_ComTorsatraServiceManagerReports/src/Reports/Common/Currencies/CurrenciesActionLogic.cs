/*
 * Loads currency data into a shared CurrenciesBean. The currency names, default code and format
 * provider come from the per-server session cache. The exchange rates are then fetched from the
 * server and stored as a code-to-rate dictionary. Callers either await CallAsync or fire Call,
 * which passes any exception to MessageHelper.ProcessError. They listen on ExchangeRatesLoaded for
 * the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies
{
    internal class CurrenciesActionLogic
    {
        private readonly IServer server;

        private readonly CurrenciesBean bean;

        public Action<bool> ExchangeRatesLoaded;

        public CurrenciesActionLogic(CurrenciesBean bean, IServer server)
        {
            this.server = server;
            this.bean = bean;
        }

        public async Task CallAsync()
        {
            var sessionData = SessionDataCache.Instance[server];
            bean.CurrencyNames = sessionData.CurrencyNames;
            // With no configured default, the first key of CurrencyNames is used, and First throws
            // if CurrencyNames is empty.
            bean.DefaultCurrencyCode = sessionData.Options.DefaultCurrencyCode ?? bean.CurrencyNames.Keys.First();
            bean.FormatProvider = sessionData.ServerFormatProvider;

            var rates = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_CALCULATION, server, typeof(BLCurrencyExchangeRate));
            CurrencyExchangeRatesLoadingCompleted(rates);
        }

        public async void Call()
        {
            try
            {
                await CallAsync();
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }


        private void CurrencyExchangeRatesLoadingCompleted(AsyncCallEventArgs result)
        {
            if (result.IsLoaded && result.Objects.Count > 0)
            {
                var ratesList = result.Objects.Cast<BLCurrencyExchangeRate>().ToList();
                // The default currency is seeded with rate 1 as the base, so Add throws if the
                // server returns that code, or any code twice.
                bean.ExchangesDictionary = new Dictionary<CurrencyCode, decimal>(ratesList.Count)
                {
                    [bean.DefaultCurrencyCode] = 1
                };

                foreach (var currencyExchangeRate in ratesList)
                {
                    bean.ExchangesDictionary.Add(currencyExchangeRate.CurrencyCode, currencyExchangeRate.Rate);
                }
            }

            // Raised whether or not loading succeeded; on failure or an empty result the bean
            // keeps its earlier dictionary.
            ExchangeRatesLoaded?.Invoke(result.IsLoaded);
        }
    }
}
