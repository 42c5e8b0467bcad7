/*
 * Edits the stake-range multipliers for one wallet as a list of linked ranges with a minimum of
 * 0.01 and two decimal places. A new tab starts with one open-ended row from 0.01. SetMultipliers
 * turns saved thresholds into rows with explicit upper bounds, and Save turns the rows back into
 * thresholds. HasMultiplier tracks whether any row has a positive multiplier.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinInfinity;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize.Multipliers
{
    internal class PrizeMultipliersViewModel
            : MinInfinityLinkedRangesViewModel<MultiplierItemViewModel>
    {
        /// <summary>
        /// RANGE_MIN_VALUE is both the lowest allowed bound and the gap between one row's end and
        /// the next row's start.
        /// </summary>
        private const int RANGE_PRECISION = 2;
        private static readonly decimal RANGE_MIN_VALUE = 0.01m;
        private readonly WebDocPageUrl webDocPageUrl;
        private bool hasMultiplier;

        public PrizeMultipliersViewModel(BLBaseGUID walletId, string currencyCode, WebDocPageUrl webDocPageUrl)
            : base(RANGE_MIN_VALUE, RANGE_PRECISION)
        {
            this.webDocPageUrl = webDocPageUrl;
            this.WalletId = walletId;
            this.CurrencyCode = currencyCode;

            this.MultiplierChangedCommand = new DelegateCommand(this.CheckMultiplier);
            this.OpenHelpPageCommand = new DelegateCommand(this.OpenHelpPage);

            this.AddItems(new MultiplierItemViewModel[] { new MultiplierItemViewModel { Range = new LinkedRange(0.01m), }, });
        }

        public BLBaseGUID WalletId { get; }

        public string CurrencyCode { get; }

        public ICommand MultiplierChangedCommand { get; }

        public ICommand OpenHelpPageCommand { get; }

        public bool HasMultiplier
        {
            get => this.hasMultiplier;
            set => this.SetPropertyValue(ref this.hasMultiplier, value);
        }

        public void SetMultipliers(PointsMultipliers multipliers)
        {
            var items = new List<MultiplierItemViewModel>();

            var count = multipliers.Multipliers.Count;

            for (var i = 0; i < count; i++)
            {
                // Each row ends one step below the next threshold, and the last row stays open.
                // Example: thresholds 0.01, 10 and 50 give 0.01 to 9.99, 10 to 49.99, and 50
                // upward.
                var to = i + 1 < count ? multipliers.Multipliers[i + 1].Threshold - RANGE_MIN_VALUE : (decimal?)null;
                items.Add(new MultiplierItemViewModel(multipliers.Multipliers[i], to));
            }

            this.AddItems(items);
        }

        public PointsMultipliers Save()
        {
            return new PointsMultipliers(this.WalletId, this.Items.Select(item => item.Save()).ToList());
        }

        protected override MultiplierItemViewModel CreateItem() => new MultiplierItemViewModel();

        /// <summary>
        /// Adding or removing rows re-evaluates HasMultiplier. Edits to a single row's multiplier
        /// reach CheckMultiplier through MultiplierChangedCommand instead.
        /// </summary>
        protected override void OnItemsCollectionChanged(object                       sender, NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsCollectionChanged(sender, e);
            this.CheckMultiplier();
        }

        private void CheckMultiplier()
        {
            // True when at least one row's multiplier is above zero; an empty list gives false.
            this.HasMultiplier = this.Items.Any(item => item.Multiplier > 0);
        }

        private void OpenHelpPage()
        {
            WebDocPages.DOCS_URL_CONTESTS_CASHDROP_HOW_TO_DIFFER_PRIZES_BY_STAKES.Open(this.webDocPageUrl);
        }
    }
}
