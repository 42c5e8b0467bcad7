/*
 * Drives the grid of comp-point exchange rate sets. Init passes the level dictionary to the view,
 * SetRateSetting builds one row for each rate set of the given settings object, and Save writes
 * the rows' rate sets back in grid order. Init has to run before SetRateSetting or CreteRow,
 * because both build rows from levels.Keys. Adding rows renumbers Order, deleting is blocked for
 * the only set that covers all player levels, and focusing a row raises OnSelect with that row's
 * rate set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets
{
    internal class CPExchangeRatesSetsPresenter:
        MoveToolBarGridPresenter<CPExchangeRatesSetRow, CPExchangeRatesSetsControl>
    {
        /// <summary>
        /// Raised from FocusRow with the rate set behind the newly focused row; it is checked for
        /// null, so having no subscriber is allowed.
        /// </summary>
        public event Action<BLBaseCompPointsExchangeRatesSet> OnSelect;

        public CPExchangeRatesSetsPresenter(CPExchangeRatesSetsControl view)
            : base(view)
        {
            // Registers this presenter with the view it drives.
            view.SetPresenter(this);
        }

        public void Init(IReadOnlyDictionary<BLBaseGUID, string> levels)
        {
            this.levels = levels;
            view.AddLevels(levels);
        }

        private ICollection<CPExchangeRatesSetRow> GetRows()
        {
            // Each row gets its own new list of the level keys, and the rows keep the order of
            // RateSets.
            return compPointsExchangeRateSetting.RateSets.Select(compPointsExchangeRatesSet => new CPExchangeRatesSetRow(compPointsExchangeRatesSet, levels.Keys.ToList())).ToList();
        }

        private BLCompPointsExchangeRateSettings compPointsExchangeRateSetting;
        private IReadOnlyDictionary<BLBaseGUID, string> levels;

        public void SetRateSetting(BLCompPointsExchangeRateSettings compPointsExchangeRateSetting)
        {
            this.compPointsExchangeRateSetting = compPointsExchangeRateSetting;
            SetRows(GetRows());
        }

        private void UpdateOrders()
        {
            var i = 0;
            // Numbers the rows from 1 in their current grid order: three rows get Order 1, 2 and
            // 3.
            foreach (var r in Rows)
                r.Order = ++i;
        }

        private static BLBaseCompPointsExchangeRatesSet GetRateSet(CPExchangeRatesSetRow row)
        {
            return row.RatesSet;
        }

        private ICollection<BLBaseCompPointsExchangeRatesSet> GetRatesSets()
        {
            return Rows.Select(GetRateSet).ToList();
        }

        protected override void AddRows()
        {
            base.AddRows();
            UpdateOrders();
        }

        public override void FocusRow()
        {
            base.FocusRow();
            if (OnSelect != null)
                OnSelect(GetRateSet(FocusedRow));
        }

        public bool RatesSetEnabled(CPExchangeRatesSetRow row)
        {
            return GetRateSet(row).Enabled;
        }

        public bool IsOnlyOneRateSetWithAllLevels(CPExchangeRatesSetRow row)
        {
            // Returns false only when this row's set covers all player levels and the settings
            // report that it is the only such set; EnableDelete uses this to keep that set from
            // being removed.
            if (GetRateSet(row).AllPlayerLevel)
            {
                if (compPointsExchangeRateSetting.ContainsOnlyOneRateSetWithAllLevels)
                    return false;
            }
            return true;
        }

        protected override bool EnableDelete(CPExchangeRatesSetRow row)
        {
            return base.EnableDelete(row) && IsOnlyOneRateSetWithAllLevels(row);
        }

        protected override CPExchangeRatesSetRow CreteRow()
        {
            // New rows are created by the settings object, so SetRateSetting must already have
            // run.
            return new CPExchangeRatesSetRow(compPointsExchangeRateSetting.CreateNewRatesSet(), levels.Keys.ToList());
        }

        protected override void Save()
        {
            // Replaces the whole RateSets collection with the sets of the rows now in the grid, in
            // displayed order, so removed rows are dropped and added rows are included.
            compPointsExchangeRateSetting.RateSets = GetRatesSets();
        }

        public void RefreshData()
        {
            view.RefreshData();
        }
    }
}
