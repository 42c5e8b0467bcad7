/*
 * Mirrors a random-prize option as an editable grid row. The constructor copies the probability
 * and choice flag. SetBonus builds the display text and, for a nested random-prize bonus, a tree
 * of child rows. GetBonus writes the child rows back into that nested setting's Options before
 * returning it. Validation reports rows whose bonus has expired settings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CSharpFunctionalExtensions;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;

class OptionRow : IDataErrorInfo
{
    private readonly bool isReadOnly;
    private BLBaseBonusSetting bonus;
        
    public OptionRow(bool isReadOnly)
    {
        this.isReadOnly = isReadOnly;
    }
        
    public OptionRow(BLRandomPrizeOption option, BonusSettingsData bonusSettingsData, bool isReadOnly)
    {
        this.isReadOnly = isReadOnly;
        ProbabilityPercent = option.ProbabilityPercent;
        IsChoosen = option.IsChoosen;
        if (option.Bonus != null)
        {
            SetBonus(option.Bonus, bonusSettingsData);
        }
    }
        
    public decimal ProbabilityPercent { get; set; }
    public string BonusDescription { get; private set; }
    public IList<OptionRow> OptionRows { get; private set; }
    public bool? IsChoosen { get; }
        
    public void SetBonus(BLBaseBonusSetting bonus, BonusSettingsData bonusSettingsData)
    {
        this.bonus = bonus;
        BonusDescription = new BonusSettingDescription(bonus, bonusSettingsData).ToString();
        if (bonus is not BLRandomPrizeBonusSetting randomPrizeSetting)
        {
            OptionRows = null;
            return;
        }
        // Child rows share this row's read-only flag and bonusSettingsData, so a whole nested tree
        // is either editable or not.
        OptionRows = randomPrizeSetting.Options.Select(option => new OptionRow(option, bonusSettingsData, isReadOnly)).ToList();
    }
        
    public BLBaseBonusSetting GetBonus()
    {
        if (bonus is BLRandomPrizeBonusSetting randomPrizeSetting)
        {
            // Each child calls GetBonus in turn, so the deepest levels are rebuilt first; the
            // Options list is replaced on the stored setting object itself.
            randomPrizeSetting.Options = OptionRows.Select(option => new BLRandomPrizeOption()
            {
                ProbabilityPercent = option.ProbabilityPercent,
                Bonus = option.GetBonus()
            }).ToList();
        }
        return bonus;
    }

    /// <summary>
    /// Only the BonusDescription cell of an editable row shows an error; read-only rows never do.
    /// </summary>
    public string this[string columnName] => isReadOnly || columnName != nameof(BonusDescription) ? string.Empty : GetBonusError(); 
    public string Error => GetBonusError();
    
    /// <summary>
    /// Empty when no bonus is set or HasExpiredSettings is false.
    /// </summary>
    private string GetBonusError() => bonus is not { HasExpiredSettings: true } ? string.Empty : "Invalid bonus settings. Open bonus for details.";
}
