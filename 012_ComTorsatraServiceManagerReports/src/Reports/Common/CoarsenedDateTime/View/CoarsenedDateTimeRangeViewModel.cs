/*
 * Holds the state for the coarsening notice: the inner date range view model, plus the coarsening
 * date and granularity copied from an AccCoarseningConfig. All setters are private, so only
 * SetCoarseningConfig and ShowText change this state. SetCoarseningConfig must come first, since
 * ShowText compares against CoarseningDate and GranularityPeriod.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CoarsenedDateTime.View;

internal class CoarsenedDateTimeRangeViewModel : BaseValidateViewModel
{
    #region Fields

    private bool textVisible;
    private DateTime coarseningDate;
    private int granularityPeriod;
    private DatePeriod? granularityPeriodUnit;
    #endregion

    #region Constructors

    public CoarsenedDateTimeRangeViewModel(DateTimeRangeViewModel dateTimeRangeViewModel)
    {
        DateTimeRangeViewModel = dateTimeRangeViewModel;
    }
    #endregion

    #region Properties

    public DateTimeRangeViewModel DateTimeRangeViewModel { get; }

    public bool TextVisible
    {
        get { return textVisible; }
        private set { SetPropertyValue(ref textVisible, value); }
    }

    public DateTime CoarseningDate
    {
        get { return coarseningDate; }
        private set { SetPropertyValue(ref coarseningDate, value); }
    }

    public int GranularityPeriod
    {
        get { return granularityPeriod; }
        private set { SetPropertyValue(ref granularityPeriod, value); }
    }

    public DatePeriod? GranularityPeriodUnit
    {
        get { return granularityPeriodUnit; }
        private set { SetPropertyValue(ref granularityPeriodUnit, value); }
    }
    #endregion

    #region Methods

    public void SetCoarseningConfig(AccCoarseningConfig config)
    {
        CoarseningDate = config.CoarseningDate;
        GranularityPeriod = config.GranularityPeriod;
        GranularityPeriodUnit = config.GranularityPeriodUnit;
    }

    public void ShowText(DateTime? rangeFrom)
    {
        // The explicit null check is needed because a lifted comparison of null with a date is
        // false. For example, with GranularityPeriod 7, a range starting one day before
        // CoarseningDate gives true, and an open range start (null) also gives true. With
        // GranularityPeriod 0, the result is false whatever the date.
        TextVisible = (rangeFrom == null || rangeFrom < CoarseningDate) && GranularityPeriod > 0;
    }
    #endregion
}
