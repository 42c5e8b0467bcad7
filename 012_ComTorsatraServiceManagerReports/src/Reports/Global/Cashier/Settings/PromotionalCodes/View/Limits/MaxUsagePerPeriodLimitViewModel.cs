/*
 * Edits a limit made of a maximum, a unit count and a unit type chosen from a list built from the
 * constructor's names. SetValue loads a stored UsageLimitPerPeriod, SetOldValue compares the
 * current fields with a stored one to set IsChanged, and GetValue builds a new UsageLimitPerPeriod
 * from the fields. When the limit is checked, a Max or UnitCount of zero fails validation.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal class MaxUsagePerPeriodLimitViewModel : LimitViewModel
{
    #region member variables

    private long max;

    private int unitCount;

    private BLBaseGUID unitType;

    #endregion

    #region properties

    public long Max
    {
        get { return max; }
        set { SetPropertyValue(ref max, value); }
    }

    public int UnitCount
    {
        get { return unitCount; }
        set { SetPropertyValue(ref unitCount, value); }
    }

    public ObservableCollection<GuidItemViewModel> UnitTypeList { get; }

    public BLBaseGUID UnitType
    {
        get { return unitType; }
        set { SetPropertyValue(ref unitType, value); }
    }

    #endregion

    #region member functions

    public MaxUsagePerPeriodLimitViewModel(IReadOnlyDictionary<BLBaseGUID, string> unitTypeNames)
    {
        // Built once. SetValue's unchecked branch calls First on this list, so unitTypeNames needs
        // at least one entry or that call throws InvalidOperationException.
        UnitTypeList = ComboUtils.GetGuidItemViewModels(unitTypeNames);
    }

    public void SetValue(UsageLimitPerPeriod value)
    {
        // A stored Max means the limit is on, so all three fields are copied.
        if (value.Max.HasValue)
        {
            IsChecked = true;

            Max = value.Max.Value;
            UnitCount = value.UnitCount;
            UnitType = value.UnitType;
        }
        else
        {
            // With no stored Max the limit stays unchecked and only the first unit type is
            // preselected; Max and UnitCount keep their values.
            UnitType = UnitTypeList.First().Key;
        }
    }

    public void SetOldValue(UsageLimitPerPeriod value)
    {
        // Unchanged only when the on/off state matches Max.HasValue and, if on, Max, UnitCount and
        // UnitType all equal the stored ones; for example, a stored Max of 5 against a current Max
        // of 6 gives IsChanged true.
        IsChanged = !((IsChecked == value.Max.HasValue) &&
            (!IsChecked || ((Max == value.Max.GetValueOrDefault()) &&
                          (UnitCount == value.UnitCount) && UnitType.Equals(value.UnitType))));
    }

    public UsageLimitPerPeriod GetValue()
    {
        if (!IsChecked)
        {
            // When unchecked, none of the fields are copied into the result, whatever they hold.
            return new UsageLimitPerPeriod();
        }

        return new UsageLimitPerPeriod { Max = Max, UnitCount = UnitCount, UnitType = UnitType };
    }

    protected override void OnIsCheckedChanged()
    {
        // Both rules depend on IsChecked, so toggling it revalidates both fields to add or clear
        // their errors.
        Validate(nameof(Max));
        Validate(nameof(UnitCount));
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        // An unchecked limit yields no errors for any property.
        if (!IsChecked)
        {
            yield break;
        }

        // Zero is treated as an empty entry.
        if ((propertyName == nameof(Max)) && Max == 0)
        {
            yield return new ValidationError("Value can't be empty");
        }

        if ((propertyName == nameof(UnitCount)) && UnitCount == 0)
        {
            yield return new ValidationError("Value can't be empty");
        }
    }

    #endregion
}
}
