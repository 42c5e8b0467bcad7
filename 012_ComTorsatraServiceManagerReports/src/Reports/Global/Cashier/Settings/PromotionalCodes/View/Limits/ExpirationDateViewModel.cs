/*
 * Keeps a calendar day (Date) and the limit's full DateTime (Value) in step with each other.
 * Setting Date swaps in the new day and keeps the time of day already in Value, and any change to
 * Value is copied back into Date. When the limit is checked, a Value earlier than the current UTC
 * time is reported as an error on Date. SetOldValue compares the current state with a stored
 * optional value to set IsChanged.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
internal class ExpirationDateViewModel : ValueLimitViewModel<DateTime>
{
    #region member variables

    private DateTime date;

    #endregion

    #region properties

    public DateTime Date
    {
        get { return date; }
        set
        {
            if (SetPropertyValue(ref date, value))
            {
                // Only the day comes from the new value; the time of day already in Value is kept.
                Value = value.Date + Value.TimeOfDay;
            }
        }
    }

    #endregion

    #region member functions

    public ExpirationDateViewModel()
    {
        Value = DateTime.UtcNow.Date.ExtentsToDays();
    }

    public void SetOldValue(DateTime? oldValue)
    {
        // Unchanged only when the checked state matches whether an old value exists and, if
        // checked, Value equals it exactly; unchecked with a null old value counts as unchanged.
        IsChanged = !((IsChecked == oldValue.HasValue) && (!IsChecked || (Value == oldValue.GetValueOrDefault())));
    }

    protected override void OnIsCheckedChanged()
    {
        // The date rule reads IsChecked, so toggling it must re-run Date validation to add or
        // clear the error.
        Validate(nameof(Date));
    }

    protected override void OnValueChanged()
    {
        Date = Value;
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        if (propertyName == nameof(Date))
        {
            // The check is against the current moment in UTC, not the start of the day, so an
            // earlier time today already fails.
            if (IsChecked && (Value < DateTime.UtcNow))
            {
                yield return new ValidationError("Date must be in future");
            }
        }
    }

    #endregion
}
}
