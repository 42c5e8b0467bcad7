/*
 * Code-behind for a range view that only loads its XAML, plus a view model for decimal ranges that
 * adds a money format setting.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Range;
using System;


namespace Com.Torsatra.ServiceManager.Reports.Common.Range.View
{
    /// <summary>
    /// Interaction logic for CurrencyRangeView.xaml
    /// </summary>
    public partial class CurrencyRangeView
    {
        public CurrencyRangeView()
        {
            InitializeComponent();
        }
    }

    internal class CurrencyRangeViewModel : RangeViewModel<decimal>
    {
        #region Properties
        /// <summary>
        /// Set through the base class's SetPropertyValue helper, which takes a ref to the backing
        /// field, rather than by direct assignment; null is allowed.
        /// </summary>
        public IMoneyFormat? MoneyFormat
        {
            get => moneyFormat;
            set => SetPropertyValue(ref moneyFormat, value);
        }
        #endregion Properties

        #region privates
        private IMoneyFormat? moneyFormat;
        #endregion
    }
}
