/*
 * Bean carrying the bonus settings bean plus option-loading and on-load callbacks.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;

class RandomPrizeBonusSettingBean : BaseBonusSettingBean
{
    public BonusSettingsBean BonusSettingsBean { get; set; }
    public Action LoadOptions { get; set; }
    public Action<bool> OnLoad { get; set; }
}
