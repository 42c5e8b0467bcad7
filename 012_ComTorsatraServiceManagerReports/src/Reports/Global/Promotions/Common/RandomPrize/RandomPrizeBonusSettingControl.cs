/*
 * Builds the random-prize bonus editor by pairing a RandomPrizeControl with a template list that
 * uses its copy and save buttons. Both are wrapped in the lock-settings base with CP and rake
 * unlock fields. The template list reads the current setting through GetBonusSetting, which runs
 * Save first, and applies a chosen template through SetBonusSetting. Init must run before either
 * callback, since both use the bean stored there.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;

class RandomPrizeBonusSettingControl : PromoBonusLockSettingsControl
{
	private BaseBonusSettingBean bean;
    public static RandomPrizeBonusSettingControl Create(RandomPrizeTemplateRepository repository)
    {
        var randomPrizeControl = new RandomPrizeControl();
        var templateListControl = new TemplateListControl(repository, randomPrizeControl.CopyBarButtonItem, randomPrizeControl.SaveBarButtonItem);
        return new RandomPrizeBonusSettingControl(randomPrizeControl, templateListControl);
    }
        
    private RandomPrizeBonusSettingControl(BasePromoBonusControl randomPrizeControl, TemplateListControl templateListControl)
        : base(randomPrizeControl, new SingleCompPointsControl("CP to unlock bonus"), new SingleRakeControl("rake to unlock bonus"), null, null)
    {
        // Gives the first row all of the percentage-sized height.
        tableLayoutPanel.RowStyles[0].SizeType = SizeType.Percent;
        tableLayoutPanel.RowStyles[0].Height = 100;
        
        templateListControl.IsValid = ValidateControls;
        templateListControl.GetBonusSetting += GetBonusSetting;
        templateListControl.SetBonusSetting += SetBonusSetting;
    }
    
    private BLRandomPrizeBonusSetting GetBonusSetting()
    {
        Save();
        // The cast throws if the bean holds a different setting type.
        return (BLRandomPrizeBonusSetting)bean.BonusSetting;
    }

    private void SetBonusSetting(BLRandomPrizeBonusSetting bonusSetting)
    {
        bean.BonusSetting = bonusSetting;
        SetBonusSettings();
    }
	
	public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
    {
        base.Init(promoRewardsBean, bean);
        this.bean = bean;
    }
}
