/*
 * Holds one bonus setting that callers can read and replace.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal interface IBonusSettingContainer
    {
        BLBaseBonusSetting BonusSetting { get; set; }
    }
}
