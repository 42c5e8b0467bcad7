/*
 * Drives the exchange-rate edit form: it opens the form, loads all settings from the server and
 * handles save and provider-rate requests started from the form through the shared bean. Loading
 * stores the loaded objects as the editable working list plus a separate snapshot of each in
 * BaseSettingsByCurrency. A successful save replaces that currency's snapshot with the server's
 * reply. Provider-rate fetches are kept in updateRateCalls, keyed by call, until they complete or
 * a save cancels them. Results go back to the form only through the bean's On… handlers.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Logging;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class EditCurrencyExchangeRateActionLogic
    {
        private readonly IServer server;
        private readonly CurrencyCode selectedCurrencyCode;
        
        /// <summary>
        /// Maps each running provider-rate request to the settings object it was started for. Save,
        /// UpdateRate and UpdateRateCompleted all use it, always under a lock on the dictionary
        /// itself.
        /// </summary>
        private readonly Dictionary<CasinoServiceMethodCall, BLCurrencyExchangeRateSettings> updateRateCalls;

        private readonly CurrencyExchangeRateBean bean = new CurrencyExchangeRateBean();

        public EditCurrencyExchangeRateActionLogic(CurrencyCode selectedCurrencyCode, IServer server)
        {
            this.server = server;
            this.selectedCurrencyCode = selectedCurrencyCode;
            // The form starts saves and rate fetches through these bean delegates, so they are
            // wired before the form is created in Call.
            bean.Save = Save;
            bean.UpdateRate = UpdateRate;
            updateRateCalls = new Dictionary<CasinoServiceMethodCall, BLCurrencyExchangeRateSettings>();
        }

        public void Call()
        {
            var sessionData = SessionDataCache.Instance[server];
            bean.DefaultCurrency = sessionData.Currencies[sessionData.Options.DefaultCurrencyCode];
            bean.CurrencyRateRetrivers = sessionData.RateRetrivers;
        
            // The form is shown before the data arrives; it is filled when LoadingCompleted fires
            // OnLoadCompleted.
            new EditCurrencyExchangeRateForm(bean).Show();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_EDIT,
                server, new object[0], LoadingCompleted);
        }
        
        private void Save()
        {
        
            var settings = bean.SelectedSettings;
            var initialSettingsByCurrency = bean.BaseSettingsByCurrency[settings.CurrencyCode];
            // If auto-update, retriever or rate differ from the snapshot, a fetch still running
            // for this same object is aborted so its result cannot overwrite the values being
            // saved. Matching is by reference, not by value equality.
            if (settings.AutoUpdatable != initialSettingsByCurrency.AutoUpdatable ||
                settings.RetriverName != initialSettingsByCurrency.RetriverName ||
                settings.Rate.Rate != initialSettingsByCurrency.Rate.Rate)
            {
                var hasRunRateUpdateRequests = false;
                lock (updateRateCalls)
                {
                    foreach (var pair in updateRateCalls)
                    {
                        if (ReferenceEquals(pair.Value, settings))
                        {
                            pair.Key.Abort();
                            updateRateCalls.Remove(pair.Key);
                            hasRunRateUpdateRequests = true;
                            // Leaving the loop right after Remove keeps the enumeration from
                            // continuing over a changed dictionary.
                            break;
                        }
                    }
                }
                if (hasRunRateUpdateRequests)
                {
                    // Tells the form the fetch ended without a rate, reported as false and zero.
                    bean.OnUpdateRateCompleted?.Invoke(false, settings, decimal.Zero);
                }
            }
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CURRENCY_EXCHANGE_RATES,
                server, new object[] { settings.CreateTransport() }, typeof(BLCurrencyExchangeRateSettings), SavingCompleted);
        }

        private void UpdateRate()
        {
            var settings = bean.SelectedSettings;
            // The call object is built before starting so it can first be registered;
            // UpdateRateCompleted receives it as sender and looks it up.
            var newUpdateRateCall = new CasinoServiceMethodCall(
                MethodIdCM.GET_CURRENCY_EXCHANGE_RATE_FROM_PROVIDER,
                new object[] { settings.RetriverName, CurrencyExtensions.ConvertToTransport(settings.CurrencyCode) },
                typeof(ExchangeRate),
                server);
            lock (updateRateCalls)
            {
                updateRateCalls.Add(newUpdateRateCall, settings);
            }
            SimplifiedServiceCall.StartAsync(newUpdateRateCall, UpdateRateCompleted);
        }

        private void LoadingCompleted(object sender, AsyncCallEventArgs result)
        {
            if (result.IsLoaded)
            {
                bean.SettingsList = new List<BLCurrencyExchangeRateSettings>(result.Objects.Count);
                bean.BaseSettingsByCurrency = new Dictionary<CurrencyCode, BLCurrencyExchangeRateSettings>(result.Objects.Count);
                // SelectedSettings and StartSettings point at the loaded object the form edits,
                // while the snapshot is a separate copy, so edits show up in HasChanges.
                // Dictionary.Add throws if two loaded settings share a currency code.
                foreach (BLCurrencyExchangeRateSettings rateSettings in result.Objects)
                {
                    bean.SettingsList.Add(rateSettings);
                    if (rateSettings.CurrencyCode.Equals(selectedCurrencyCode))
                    {
                        bean.SelectedSettings = rateSettings;
                        bean.StartSettings = rateSettings;
                    }
                    bean.BaseSettingsByCurrency.Add(rateSettings.CurrencyCode,
                        new BLCurrencyExchangeRateSettings(rateSettings));
                }
            }
            // Fires on failure too, so the form learns the load outcome either way.
            bean.OnLoadCompleted?.Invoke(result.IsLoaded);
        }
    
        private void SavingCompleted(object sender, AsyncCallEventArgs result)
        {
            if (result.IsLoaded)
            {
                var updatedSettings = result.Objects.Cast<BLCurrencyExchangeRateSettings>().First();
                // Replaces the snapshot with the server's returned object, so later change checks
                // compare against what was actually saved.
                bean.BaseSettingsByCurrency[updatedSettings.CurrencyCode] = updatedSettings;
            }
            bean.OnSaveCompleted?.Invoke(result.IsLoaded);
        }

        private void UpdateRateCompleted(object sender, AsyncCallEventArgs result)
        {
            if (result.IsLoaded)
            {
                var call = (CasinoServiceMethodCall)sender;
                BLCurrencyExchangeRateSettings settings;
                lock (updateRateCalls)
                {
                    // The sender is the call registered in UpdateRate, so the dictionary indexer
                    // finds its settings and then the entry is removed.
                    settings = updateRateCalls[call];
                    updateRateCalls.Remove(call);
                }
                
                // Single throws unless the reply holds exactly one ExchangeRate.
                var rate = result.Objects.Cast<ExchangeRate>().Single().Rate;
                bean.OnUpdateRateCompleted?.Invoke(result.IsLoaded, settings, rate);
            }
            // Logic errors are shown whether or not the fetch succeeded.
            if (result.LogicErrors.Any())
            {
                GUIUtils.ShowLogicErrorMessages(result.LogicErrors);
            }
        }
    }
}
