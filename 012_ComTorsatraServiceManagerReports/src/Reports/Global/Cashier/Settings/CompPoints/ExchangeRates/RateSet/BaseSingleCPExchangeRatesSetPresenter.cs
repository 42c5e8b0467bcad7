/*
 * Binds one comp-points exchange rate set to its SingleCPExchangeRatesSetControl. SetRatesSet
 * copies the set's enabled flag, limit, limit period and wallet into the view, and hands the same
 * set to the rates presenter. After that, view event handlers call EnableExchange, EnableLimit,
 * ChangeLimit and ChangeLimitPeriodType, which write each edit straight into the stored set. Init
 * fills the period list and should run before SetRatesSet so the saved period has an item to
 * select. SetRatesSet must run before any handler fires, because every handler writes to the
 * stored set.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RateSet
{
    internal class BaseSingleCPExchangeRatesSetPresenter
    {
        private BLBaseCompPointsExchangeRatesSet compPointsExchangeRatesSet;
        private readonly SingleCPExchangeRatesSetControl view;
        protected readonly CompPointsExchangeRatesService compPointsExchangeRatesService;
        private readonly Rates.ICPExchangeRatesPresenter compPointsExchangeRatesPresenter;

        public event Action<bool> OnEnableExchange;

        protected BaseSingleCPExchangeRatesSetPresenter(Rates.ICPExchangeRatesPresenter compPointsExchangeRatesPresenter, SingleCPExchangeRatesSetControl view,
                                                           CompPointsExchangeRatesService compPointsExchangeRatesService)
        {
            this.compPointsExchangeRatesPresenter = compPointsExchangeRatesPresenter;
            this.view = view;
            this.compPointsExchangeRatesService = compPointsExchangeRatesService;
            // The view forwards its editor events to this presenter, so it is registered here,
            // before any value is pushed into the view.
            view.SetCompPointsExchangeRatesSetPresenter(this);
        }

        public virtual void Init(IDictionary<BLBaseGUID, String> limitPeriods)
        {
            view.AddLimitPeriods(limitPeriods);
        }

        public void SetRatesSet(BLBaseCompPointsExchangeRatesSet compPointsExchangeRatesSet)
        {
            // Stored first because each view assignment below can raise an editor change event
            // whose handler writes back into this field; for example, setting the check box to
            // true calls EnableExchange, which sets Enabled on this set.
            this.compPointsExchangeRatesSet = compPointsExchangeRatesSet;

            EnableExchangeChecked       = compPointsExchangeRatesSet.Enabled;
            view.LimitChecked           = compPointsExchangeRatesSet.EnableLimit;
            view.Limit                  = compPointsExchangeRatesSet.Limit;
            view.SetWallet(compPointsExchangeRatesService.GetWalletCurrencyCode(compPointsExchangeRatesSet.WalletId));
            view.LimitPeriod            = compPointsExchangeRatesSet.LimitPeriod;

            // The rates presenter receives the same object, so edits from both editors land in one
            // set.
            compPointsExchangeRatesPresenter.SetRates(compPointsExchangeRatesSet);
        }

        protected bool EnableExchangeChecked
        {
            get { return view.EnableExchangeChecked; }
            set { view.EnableExchangeChecked = value; }
        }

        private bool LimitChecked
        {
            get { return view.LimitChecked; }
        }

        public void EnableExchange()
        {
            // Reads the check box instead of taking a parameter, so it reflects the state after a
            // user click or after SetRatesSet assigned it.
            bool enabled = EnableExchangeChecked;
            
            view.EnableExchange(enabled);
            compPointsExchangeRatesSet.Enabled = enabled;

            // Listeners receive the new state; when there are no subscribers the event is skipped.
            if (OnEnableExchange != null)
            {
                OnEnableExchange.Invoke(enabled);
            }
        }

        public void EnableLimit()
        {
            view.EnableLimit(LimitChecked);
            compPointsExchangeRatesSet.EnableLimit = LimitChecked;
        }

        public void ChangeLimit()
        {
            compPointsExchangeRatesSet.Limit = view.Limit;
        }

        public void ChangeLimitPeriodType()
        {
            compPointsExchangeRatesSet.LimitPeriod = view.LimitPeriod;
        }

        /// <summary>
        /// True only when every control registered with the view's validation provider passes its
        /// rule.
        /// </summary>
        public bool Validate()
        {
            return view.ValidateControls();
        }
    }
}
