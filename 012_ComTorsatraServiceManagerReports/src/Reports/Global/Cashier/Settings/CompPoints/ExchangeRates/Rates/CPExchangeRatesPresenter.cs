using System;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.Rates
{
    /// <summary>
    /// Edits the rates of a set that holds any number of them: each grid row is one rate, and every
    /// insert or delete writes the rows back into the set.
    /// </summary>
    internal class CPExchangeRatesPresenter : ToolBarGridPresenter<BLCompPointsExchangeRateItem, CPExchangeRatesControl>, ICPExchangeRatesPresenter
    {
        public event Action<BLCompPointsExchangeRatesSet> OnDeleteRates;

        private BLCompPointsExchangeRatesSet compPointsExchangeRatesSet;

        public CPExchangeRatesPresenter(CPExchangeRatesControl view) : base(view)
        {
            view.SetPresenter(this);
        }

        public void Init(IFormatProvider formatProvider)
        {
            view.SetFormatProvider(formatProvider);
        }

        /// <summary>
        /// Throws InvalidCastException for a set of another kind.
        /// </summary>
        public void SetRates(BLBaseCompPointsExchangeRatesSet compPointsExchangeRatesSet)
        {
            this.compPointsExchangeRatesSet = (BLCompPointsExchangeRatesSet)compPointsExchangeRatesSet;
            SetRows(this.compPointsExchangeRatesSet.Rates);
        }

        protected override BLCompPointsExchangeRateItem CreteRow()
        {
            return compPointsExchangeRatesSet.CreateRate();
        }

        protected override void Save()
        {
            compPointsExchangeRatesSet.Rates = Rows.ToList();
        }

        public override void RemoveRows()
        {
            base.RemoveRows();
            OnDeleteRates?.Invoke(compPointsExchangeRatesSet);
        }
    }
}
