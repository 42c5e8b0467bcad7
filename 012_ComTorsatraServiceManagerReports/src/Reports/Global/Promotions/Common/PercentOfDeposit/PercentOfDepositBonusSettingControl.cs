/*
 * Builds the percent-of-deposit bonus lock settings editor by handing the lock settings base
 * control five sub-controls: deposit, comp points, rake, game bonus comp points and game bonus
 * rake.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    internal class PercentOfDepositBonusSettingControl : PromoBonusLockSettingsControl
    {
        /// <summary>
        /// Every instance creates its own new sub-controls, and their order follows the base
        /// constructor's parameter order.
        /// </summary>
        public PercentOfDepositBonusSettingControl() : base(
            new PercentOfDepositControl(),
            new PercentOfDepositCompPointsControl(),
            new PercentOfDepositRakeControl(),
            new PercentOfDepositGameBonusCPControl(),
            new PercentOfDepositGameBonusRakeControl())
        { }
    }
}
