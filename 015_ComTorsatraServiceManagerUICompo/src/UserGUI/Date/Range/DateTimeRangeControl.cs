/*
 * Hosts two date-time pickers and eleven preset period buttons, and wires them to a
 * DateTimeRangeViewModel through a DevExpress MVVMContext. The constructor maps each preset button
 * to its RollingPeriodType. SetDataContext then hands the from and to child view models to the
 * pickers, registers the view model and creates all bindings. Each preset button's Visible follows
 * a converter that gets RollingPeriodTypes (and for some groups IsMonthYear) with that button's
 * period as parameter, and a click sends the period to SetRollingPeriodCommand.
 */
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range.Converters;
using DevExpress.Utils.MVVM;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;

public partial class DateTimeRangeControl : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary>
    /// Set only by SetDataContext and null until then, so the binding helpers below must not run
    /// before it.
    /// </summary>
    private DateTimeRangeViewModel dateTimeRangeViewModel;

    private readonly RollingPeriodConverter rollingPeriodConverter = new();
    private readonly RollingPeriodNoYearMonthConverter rollingPeriodNoYearMonthConverter = new();
    private readonly RollingPeriodYearMonthConverter rollingPeriodYearMonthConverter = new();

#pragma warning disable IDE1006 // Naming Styles
    /// <summary>
    /// Holds all eleven preset buttons, so every button in the visibility arrays finds its period
    /// here; a button put in one of those arrays but left out of this map would throw
    /// KeyNotFoundException when its binding is evaluated.
    /// </summary>
    private readonly IReadOnlyDictionary<DevExpress.XtraEditors.SimpleButton, RollingPeriodType> rollingPeriodByButtonDictionary;
#pragma warning restore IDE1006 // Naming Styles

    public DateTimeRangeControl()
    {
        // Must run first, because the button fields used as dictionary keys stay null until the
        // designer code creates them.
        InitializeComponent();

        this.rollingPeriodByButtonDictionary = new Dictionary<DevExpress.XtraEditors.SimpleButton, RollingPeriodType>
        {
            [todaySimpleButton] = RollingPeriodType.Today,
            [yesterdaySimpleButton] = RollingPeriodType.Yesterday,
            [sinceYesterdaySimpleButton] = RollingPeriodType.SinceYesterday,
            [last7DaysSimpleButton] = RollingPeriodType.Last7Days,
            [last30DaysSimpleButton] = RollingPeriodType.Last30Days,
            [thisWeekSimpleButton] = RollingPeriodType.ThisWeek,
            [prevWeekSimpleButton] = RollingPeriodType.PrevWeek,
            [thisMonthSimpleButton] = RollingPeriodType.ThisMonth,
            [prevMonthSimpleButton] = RollingPeriodType.PrevMonth,
            [thisYearSimpleButton] = RollingPeriodType.ThisYear,
            [prevYearSimpleButton] = RollingPeriodType.PrevYear
        };
    }

    public void SetDataContext(DateTimeRangeViewModel dateTimeRangeViewModel)
    {
        this.dateTimeRangeViewModel = dateTimeRangeViewModel;

        // Each picker binds to its own child view model, not to the range view model.
        fromDateTimeControl.SetDataContext(dateTimeRangeViewModel.FromViewModel);
        toDateTimeControl.SetDataContext(dateTimeRangeViewModel.ToViewModel);

        // Registers the instance before InitializeBindings, because its fluent API and
        // multi-bindings work on the context's view model.
        mvvmContext.SetViewModel(typeof(DateTimeRangeViewModel), dateTimeRangeViewModel);

        InitializeBindings();
    }

    private void InitializeBindings()
    {
        MVVMContextFluentAPI<DateTimeRangeViewModel> fluent = mvvmContext.OfType<DateTimeRangeViewModel>();

        BindButtonsVisibility(fluent);
        BindPeriodButtons();

        applyButton.BindCommand(dateTimeRangeViewModel.ApplyCommand);
        cancelButton.BindCommand(dateTimeRangeViewModel.CloseCommand);
    }

    private void BindButtonsVisibility(MVVMContextFluentAPI<DateTimeRangeViewModel> fluent)
    {
        foreach (DevExpress.XtraEditors.SimpleButton simpleButton in new[]
        {
            todaySimpleButton,
            yesterdaySimpleButton,
            sinceYesterdaySimpleButton,
            last7DaysSimpleButton,
            last30DaysSimpleButton,
            thisWeekSimpleButton,
            prevWeekSimpleButton
        })
        {
            // Re-evaluated whenever IsMonthYear or RollingPeriodTypes changes; values carries
            // both, and the button's own period goes in as the converter parameter.
            this.mvvmContext.SetMultiBinding(
                simpleButton,
                (button) => button.Visible,
                new[]{
                    nameof(this.dateTimeRangeViewModel.IsMonthYear),
                    nameof(this.dateTimeRangeViewModel.RollingPeriodTypes)
                },
                (values) => Convert((Visibility?)this.rollingPeriodNoYearMonthConverter.Convert(values, typeof(bool), this.rollingPeriodByButtonDictionary[simpleButton], CultureInfo.CurrentCulture))
            );
        }

        foreach (DevExpress.XtraEditors.SimpleButton simpleButton in new[]{
            prevMonthSimpleButton,
            thisMonthSimpleButton
        })
        {
            // The month buttons follow RollingPeriodTypes alone, so changing IsMonthYear does not
            // re-evaluate them.
            fluent.SetBinding(
                simpleButton,
                (button) => button.Visible,
                (viewModel) => viewModel.RollingPeriodTypes,
                (periods) => Convert((Visibility?)this.rollingPeriodConverter.Convert(periods, typeof(bool), this.rollingPeriodByButtonDictionary[simpleButton], CultureInfo.CurrentCulture))
            );
        }

        foreach (DevExpress.XtraEditors.SimpleButton simpleButton in new[]{
            thisYearSimpleButton,
            prevYearSimpleButton
        })
        {
            // Same inputs as the first group but passed through the year-month converter, so the
            // year buttons can answer IsMonthYear differently from the day and week ones.
            this.mvvmContext.SetMultiBinding(
                simpleButton,
                (button) => button.Visible,
                new[]{
                    nameof(this.dateTimeRangeViewModel.IsMonthYear),
                    nameof(this.dateTimeRangeViewModel.RollingPeriodTypes)
                },
                (values) => Convert((Visibility?)this.rollingPeriodYearMonthConverter.Convert(values, typeof(bool), this.rollingPeriodByButtonDictionary[simpleButton], CultureInfo.CurrentCulture))
            );
        }
    }

    private static bool Convert(Visibility? visibility)
    {
        // A null result or any other Visibility value, such as Collapsed, hides the button; only
        // Visible shows it.
        return visibility == Visibility.Visible;
    }

    private void BindPeriodButtons()
    {
        foreach(KeyValuePair<DevExpress.XtraEditors.SimpleButton, RollingPeriodType> pair in this.rollingPeriodByButtonDictionary)
        {
            // The foreach variable is new on each pass, so each lambda returns its own button's
            // period; for example, clicking Last 7 days passes RollingPeriodType.Last7Days.
            pair.Key.BindCommand(this.dateTimeRangeViewModel.SetRollingPeriodCommand, () => pair.Value);
        }
    }
}
