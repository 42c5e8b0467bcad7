/*
 * Runs the dialog for editing comp points exchange rates. Show sets up and opens the form, then
 * loads the settings for one face and wallet asynchronously. Each loaded setting gets its own tab
 * and sub-presenter, and the exchange type decides which kind. The form calls back into Open,
 * Save, Close and ShowCompPointsExchangeRateSets. Save checks every sub-presenter in tab order,
 * then sends back the same rateSettings collection that was loaded, so edits must land in those
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    internal class CPExchangeRateSettingsPresenter
    {
        private readonly EditExchangeRatesForm view;
        private readonly CompPointsExchangeRatesService compPointsExchangeRatesService;
        /// <summary>
        /// Settings from the load, also the collection passed to SaveRateSettings; it stays null if
        /// the load returned no settings.
        /// </summary>
        private ICollection<BLCompPointsExchangeRateSettings> rateSettings;
        /// <summary>
        /// Level names keyed by id, handed to each sub-presenter's Init before its setting is
        /// applied.
        /// </summary>
        private IReadOnlyDictionary<BLBaseGUID,string> levels;
        /// <summary>
        /// One sub-presenter per tab, in the order the tabs were added; Validate walks them in this
        /// order.
        /// </summary>
        private readonly ICollection<RateSettings.SingleCPExchangeRateSettingPresenter> settingPresenters;
        
        public CPExchangeRateSettingsPresenter(EditExchangeRatesForm view, CompPointsExchangeRatesService compPointsExchangeRatesService)
        {
            this.view = view;
            // The form keeps this back-reference because its button and link handlers call the
            // presenter directly.
            this.view.SetPresenter(this);
            this.compPointsExchangeRatesService = compPointsExchangeRatesService;
            settingPresenters = new List<RateSettings.SingleCPExchangeRateSettingPresenter>();
        }

        /// <summary>
        /// The level button is hidden and Save disabled before the form appears, and loading starts
        /// only after the form is shown.
        /// </summary>
        public void Show(string face, BLBaseGUID walletId)
        {
            view.ShowDifferByLevel(false);
            view.SetCaption(face, compPointsExchangeRatesService.GetWalletCurrencyCode(walletId));
            view.SetFace(face);
            SetLoading(true);
            view.Show();
            Load(face, walletId);
        }

        /// <summary>
        /// async void, so Show returns at the await without blocking; errors, including those
        /// raised while building tabs, go to MessageHelper. If the load fails, Save stays disabled
        /// because SetLoading(false) is never reached.
        /// </summary>
        private async void Load(string face, BLBaseGUID walletId)
        {
            try 
            {
                OnLoadData(await compPointsExchangeRatesService.GetRateSettings(face, walletId));
            } 
            catch (Exception e) 
            {
                MessageHelper.ProcessError(e);
            }
        }

        private void OnLoadData(EditExchangeRatesBean data)
        {
            // Levels must be stored before any tab is built, since AddExchangeRateSettings passes
            // them to each new sub-presenter.
            levels = data.Levels;
            if (data.CompPointsExchangeRateSettings != null)
            {
                rateSettings = data.CompPointsExchangeRateSettings;
                AddCompPointsExchangeRateSettings(rateSettings);
            }
            SetLoading(false);
        }

        private void AddCompPointsExchangeRateSettings(ICollection<BLCompPointsExchangeRateSettings> rateSettings)
        {
            var exchangeTypes = compPointsExchangeRatesService.ExchangeTypes;
            foreach (var rateSetting in rateSettings)
            {
                // Tournament buy-in settings get the tournament-specific rates control and
                // presenters; every other exchange type gets the generic ones.
                if (rateSetting.ExchangeType.Equals(exchangeTypes.TournamentBuyIn))
                {
                    AddTournamentCompPointsExchangeRateSettings(rateSetting);
                }
                else
                {
                    AddCompPointsExchangeRateSettings(rateSetting);
                }
            }

            // With the levels feature on, if every setting is a single rate, the per-level sets
            // stay hidden and the button offering them appears; otherwise the sets are shown at
            // once and the button stays hidden. With the feature off, the button keeps the hidden
            // state set in Show.
            if (compPointsExchangeRatesService.CompPointsLevelsFeatureEnabled)
            {
                if (rateSettings.All(setting => setting.IsSingleRate))
                {
                    view.ShowDifferByLevel(true);
                }
                else
                {
                    ShowCompPointsExchangeRateSets();
                }
            }
        }

        /// <summary>
        /// Shared wiring for both kinds of setting: wraps the control in a sets presenter and a tab
        /// page, initialises levels before applying the setting, registers the presenter for
        /// validation, then adds the tab to the form.
        /// </summary>
        private void AddExchangeRateSettings(RateSettings.SingleCPExchangeRateSettingControl exchangeRateSettingControl,
            RateSet.BaseSingleCPExchangeRatesSetPresenter exchangeRatesSetPresenter,
            BLCompPointsExchangeRateSettings rateSetting)
        {
            var exchangeRatesSetsPresenter =
                new RatesSets.CPExchangeRatesSetsPresenter(exchangeRateSettingControl
                    .CompPointsExchangeRateSetsControl);

            var settingsTabPage =
                new SingleCPExchangeRateSettingsTabPage(exchangeRateSettingControl);

            var presenter = new RateSettings.SingleCPExchangeRateSettingPresenter(exchangeRatesSetPresenter,
                exchangeRatesSetsPresenter, settingsTabPage, compPointsExchangeRatesService);

            presenter.Init(levels);

            presenter.SetCompPointsExchangeRatesSetting(rateSetting);

            settingPresenters.Add(presenter);

            view.AddCompPointsExchangeRatesSet(settingsTabPage);
        }

        private void AddCompPointsExchangeRateSettings(BLCompPointsExchangeRateSettings rateSetting)
        {
            var exchangeRatesControl = new CPExchangeRatesControl();
            var exchangeRateSettingControl = new RateSettings.SingleCPExchangeRateSettingControl(exchangeRatesControl);
            var presenter = new SingleCPExchangeRatesSetPresenter(new CPExchangeRatesPresenter(exchangeRatesControl),
                exchangeRateSettingControl.CpExchangeRatesSetControl, compPointsExchangeRatesService);
            AddExchangeRateSettings(exchangeRateSettingControl, presenter, rateSetting);
        }

        private void AddTournamentCompPointsExchangeRateSettings(BLCompPointsExchangeRateSettings rateSetting)
        {
            var exchangeRatesControl = new TournamentBuyInCPExchangeRatesControl();
            var exchangeRateSettingControl = new RateSettings.SingleCPExchangeRateSettingControl(exchangeRatesControl);
            var presenter = 
                new RateSet.TournamentBuyInCPExchangeRatesSetPresenter(
                    new Rates.TournamentBuyInCPExchangeRatesPresenter(exchangeRatesControl, compPointsExchangeRatesService),
                    exchangeRateSettingControl.CpExchangeRatesSetControl, 
                    compPointsExchangeRatesService
                    );
            AddExchangeRateSettings(exchangeRateSettingControl, presenter, rateSetting);
        }

        public void Open()
        {
            // Reached from the form's help link; opens the documentation page at the service's
            // base URL.
            WebDocPages.DOCS_URL_COMP_CP_EXCHANGE_START.Open(compPointsExchangeRatesService.WebDocPageUrl);
        }

        /// <summary>
        /// Stops at the first invalid sub-presenter and selects its tab so the user sees it; later
        /// tabs are not checked in that pass.
        /// </summary>
        private bool Validate()
        {
            foreach (var presenter in settingPresenters)
            {
                if (!presenter.Validate())
                {
                    view.SelectSetting(presenter.View);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On a validation failure the form stays open with Save still enabled; otherwise Save is
        /// disabled until the save call returns.
        /// </summary>
        public void Save()
        {
            if (!Validate())
            {
                return;
            }
            SetLoading(true);
            SaveSettings();
        }

        /// <summary>
        /// Also async void; if the save throws, the error is reported and OnSave never runs, so
        /// Save stays disabled.
        /// </summary>
        private async void SaveSettings()
        {
            try
            {
                OnSave(await compPointsExchangeRatesService.SaveRateSettings(rateSettings));
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        public void Close()
        {
            view.Close();
        }

        private void SetLoading(bool isLoad)
        {
            // Save is enabled only when nothing is in progress and there is at least one setting;
            // after a load that returned an empty collection it stays off.
            view.SaveEnabled(!isLoad && !CollectionUtils.IsEmpty(rateSettings));
        }

        /// <summary>
        /// Re-enables Save, then closes the form only when the service returned true; on false the
        /// form stays open for another attempt.
        /// </summary>
        private void OnSave(bool isLoad)
        {
            SetLoading(false);
            if (isLoad)
            {
                Close();
            }
        }

        /// <summary>
        /// Reached from the form's level button or from the load path; hides that button once the
        /// sets are visible.
        /// </summary>
        public void ShowCompPointsExchangeRateSets()
        {
            view.ShowCompPointsExchangeRateSets();
            view.ShowDifferByLevel(false);
        }
    }
}
