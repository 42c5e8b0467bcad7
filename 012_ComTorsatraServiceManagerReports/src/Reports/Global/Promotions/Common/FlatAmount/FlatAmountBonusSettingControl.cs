/*
 * Assembles the flat amount bonus settings from five new controls: amount, comp points unlock,
 * rake unlock, and the two game bonus release variants.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    internal class FlatAmountBonusSettingControl : PromoBonusLockSettingsControl
    {
        public FlatAmountBonusSettingControl()
            : base(new FlatAmountControl(), new FlatAmounCompPointsControl(), new FlatAmountRakeControl(), new FlatAmountGameBonusCPControl(), new FlatAmountGameBonusRakeControl())
        { }
    }
}
