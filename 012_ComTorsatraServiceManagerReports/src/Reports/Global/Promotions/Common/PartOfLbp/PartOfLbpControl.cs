/*
 * Supplies the LBP rate editor and the wallet combo box to BaseAmountControl, which uses them as
 * its amount editor and its amount type selector.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
    internal partial class PartOfLbpControl : BaseAmountControl
    {
        public PartOfLbpControl()
        {
            this.InitializeComponent();
            this.InitializeEditors();
        }

        protected override TextEdit AmountTextEdit => this.rateTextEdit;

        protected override ComboBoxEdit AmountTypeComboBoxEdit => this.walletsComboBoxEdit;
    }
}
