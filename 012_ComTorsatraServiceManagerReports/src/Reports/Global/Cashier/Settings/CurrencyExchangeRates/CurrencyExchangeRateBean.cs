/*
 * Shared state and callbacks between the exchange-rate edit form and its action logic. The logic
 * fills Save and UpdateRate with its own methods, and the form sets the On… handlers to learn
 * about completed loads, saves and rate fetches. The settings list holds the working objects the
 * form edits, while BaseSettingsByCurrency holds saved snapshots to compare against.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class CurrencyExchangeRateBean
    {
        public SimpleHandler Save;
        public SimpleHandler UpdateRate;

        /// <summary>
        /// isLoaded is false with newRate zero when a pending fetch is cancelled by a save.
        /// </summary>
        public delegate void UpdateRateCompletedHandler(bool isLoaded, BLCurrencyExchangeRateSettings settings, decimal newRate);

        public BoolHandler OnSaveCompleted;
        public BoolHandler OnLoadCompleted;
        public UpdateRateCompletedHandler OnUpdateRateCompleted;
        public List<BLCurrencyExchangeRateSettings> SettingsList { get; set; }
        public Currency DefaultCurrency { get; set; }
        public IDictionary<string, BLCurrencyRateRetriver> CurrencyRateRetrivers { get; set; }
        public BLCurrencyExchangeRateSettings SelectedSettings { get; set; }
        public IDictionary<CurrencyCode, BLCurrencyExchangeRateSettings> BaseSettingsByCurrency { get; set; }
        
        public BLCurrencyExchangeRateSettings StartSettings { get; set; }

        /// <summary>
        /// Compares the edited object with its saved snapshot by value equality. The dictionary
        /// indexer throws if the currency is not a key, so this is only valid after loading has
        /// filled the snapshots.
        /// </summary>
        public bool HasChanges(BLCurrencyExchangeRateSettings settings)
        {
            return !BaseSettingsByCurrency[settings.CurrencyCode].Equals(settings);
        }
    }
}
