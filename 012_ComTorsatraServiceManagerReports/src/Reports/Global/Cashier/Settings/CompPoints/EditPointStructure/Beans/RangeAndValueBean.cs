/*
 * Pairs a decimal range with a value. Clone copies the range, so a clone can be edited without
 * changing the original.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans {
    internal class RangeAndValueBean : ICloneable<RangeAndValueBean> {
        public const decimal AND_MORE_VALUE = -1;

        private BaseRange<decimal> range;
        private decimal value;

        public RangeAndValueBean(BaseRange<decimal> range, decimal value) {
            this.range = range;
            this.value = value;
        }

        /// <summary>
        /// The range is copied through its own Clone, so the two beans never share one range
        /// instance. The decimal value is copied as it is.
        /// </summary>
        public RangeAndValueBean Clone() {
            return new RangeAndValueBean((BaseRange<decimal>)range.Clone(), value);
        }

        public decimal Value {
            get {
                return value;
            }
            set {
                this.value = value;
            }
        }

        public BaseRange<decimal> Range {
            get {
                return range;
            }
            set {
                range = value;
            }
        }
    }
}
