/*
 * Edits a CoarsenedDateTimeRange by passing the date range to an inner
 * DateTimeRangeLayoutItemValueViewModel and the coarsening notice to
 * CoarsenedDateTimeRangeViewModel. SetValue stores a clone as the baseline and pushes the config
 * and the range down to both. Each change in the inner editor refreshes the notice and raises
 * ValueChanged with the rebuilt value against that baseline. SetValue has to run before GetValue
 * or any change event, because both read initialValue.Config.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using System.Collections.Generic;
using static Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range.DateTimeRangeLayoutItemValueViewModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CoarsenedDateTime.View;

internal class CoarsenedDateTimeRangeLayoutItemValueViewModel : LayoutItemValueViewModel<CoarsenedDateTimeRange>
{
    #region Fields

    private CoarsenedDateTimeRange initialValue;
    private readonly DateTimeRangeLayoutItemValueViewModel dateTimeRangeViewModel;
    #endregion

    #region Constructors

    public CoarsenedDateTimeRangeLayoutItemValueViewModel(
        string mask,
        DateTimeGuiConverterOptions options,
        IReadOnlyList<RollingPeriodType> rollingPeriodTypes = null)
    {
        dateTimeRangeViewModel = DateTimeRangeItemValueViewModelFactory.Create(mask, options, rollingPeriodTypes);
        dateTimeRangeViewModel.ValueChanged += OnDateRangeValueChanged;
        CoarsenedDateTimeRangeViewModel = new CoarsenedDateTimeRangeViewModel(dateTimeRangeViewModel.DateTimeRangeViewModel);
    }
    #endregion

    #region Properties

    public CoarsenedDateTimeRangeViewModel CoarsenedDateTimeRangeViewModel { get; }

    private BLDateTimeRange DateRange
    {
        get { return dateTimeRangeViewModel.GetValue(); }
        set { dateTimeRangeViewModel.SetValue(value); }
    }
    #endregion

    #region Methods

    public override CoarsenedDateTimeRange GetValue()
    {
        // The range comes from the inner editor, but Config is copied from the last SetValue
        // value, so this editor never changes the config.
        return new(DateRange) { Config = initialValue.Config };
    }

    public override void SetValue(CoarsenedDateTimeRange value)
    {
        // The clone is stored before DateRange is set, so a change event raised while setting the
        // range already finds initialValue.
        initialValue = (CoarsenedDateTimeRange)value.Clone();
        CoarsenedDateTimeRangeViewModel.SetCoarseningConfig(value.Config);
        DateRange = value;
    }
    #endregion

    #region Event handling methods

    private void OnDateRangeValueChanged(ILayoutItemValueViewModel item, bool changed)
    {
        CoarsenedDateTimeRangeViewModel.ShowText(DateRange.From);
        // The value from the last SetValue is reported as the previous value, not the value from
        // the last change.
        RaiseValueChangedEvent(GetValue(), initialValue);
    }
    #endregion
}
