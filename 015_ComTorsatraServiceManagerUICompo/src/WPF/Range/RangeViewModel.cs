/*
 * Validated view model for a from/to range of comparable values. Only From carries an error,
 * raised when To is enabled and From compares greater than To. Setting To or toggling ToEnabled
 * re-runs that check, while setting From alone does not.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Range;

public class RangeViewModel<T> : BaseValidateViewModel, ICopyState<RangeViewModel<T>>
    where T : IComparable
{
    public RangeViewModel()
    {
        // A new range starts with its upper bound active, so the ordering check applies by
        // default.
        ToEnabled = true;
    }

    private T from;

    public T From
    {
        get => from;
        set => SetPropertyValue(ref from, value);
    }

    private T to;

    public T To
    {
        get => to;
        set
        {
            if (SetPropertyValue(ref to, value))
            {
                ValidateFrom();
            }
        }
    }

    private bool toEnabled;

    public bool ToEnabled
    {
        get => toEnabled;
        set
        {
            if (SetPropertyValue(ref toEnabled, value))
            {
                ValidateRange();
            }
        }
    }

    private void ValidateFrom()
    {
        Validate(nameof(From));
    }

    protected void ValidateRange()
    {
        ValidateFrom();
        Validate(nameof(To));
    }

    protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
    {
        // Example: From 5 and To 3 with ToEnabled true yields one error on From; with ToEnabled
        // false no error is reported.
        if (propertyName == nameof(From) && ToEnabled)
        {
            if (From.CompareTo(To) > 0)
            {
                yield return new ValidationError(Resources.TO_VALUE_MUST_BE_GREATER_THAN_FROM_VALUE);
            }
        }
    }

    public void SetFromTo(T value)
    {
        SetFromTo(value, value);
    }

    /// <summary>
    /// From is assigned first so that the check triggered by To sees both new values.
    /// </summary>
    public void SetFromTo(T from, T to)
    {
        From = from;
        To = to;
    }

    public void CopyState(RangeViewModel<T> viewModel)
    {
        From = viewModel.From;
        To = viewModel.To;
        ToEnabled = viewModel.ToEnabled;
    }
}
