/*
 * Turns a report filter view into text with one "name: value" line per set property. The base
 * FilterViewFormatter reads the view's description properties, writes strings as they are and
 * writes (bool, list) selections in a shortened form. It skips null values and throws on any other
 * type. RequestedReportFilterViewFormatter chooses a formatter from the view's runtime type.
 * FilterViewFormatter<T> lets a typed subclass replace the properties or the whole text. When such
 * a hook returns null, the base behaviour is used instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal class FilterViewFormatter
    {
        /// <summary>
        /// Returns the view's raw Properties; FilterViewFormatter&lt;T&gt; overrides this to supply
        /// typed properties instead.
        /// </summary>
        public virtual IReadOnlyList<(string Name, object Value)> GetProperties(BLBaseReportFilterView filterView)
        {
            return filterView.Properties;
        }

        protected virtual IReadOnlyList<(string Name, object Value)> GetFormatProperties(BLBaseReportFilterView filterView)
        {
            return filterView.GetDescriptionProperties(filterView.Properties);
        }

        public virtual string Format(BLBaseReportFilterView filterView)
        {
            List<string> result = new List<string>();
            // The list comes from GetFormatProperties, so a subclass changes what is printed
            // without touching this loop.
            foreach ((string name, object value) in GetFormatProperties(filterView))
            {
                // A null value produces no line at all, not an empty "name: " line.
                if (value == null)
                {
                    continue;
                }

                string propertyValue = null;
                switch (value)
                {
                    case string valueStr:
                        propertyValue = valueStr;
                        break;

                    // Item1 true means nothing is selected; FormatSelectedValues then returns null
                    // and the line is dropped below.
                    case ValueTuple<bool, IReadOnlyList<string>> selection:
                        propertyValue = FormatSelectedValues(selection.Item1, selection.Item2);
                        break;

                    // Any other value type, such as a boxed number, throws here instead of being
                    // skipped.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value), $@"Unsupported type: {value.GetType()}");
                }

                if (propertyValue == null)
                {
                    continue;
                }
                
                // With a null or empty name the value stands alone, with no "name: " prefix.
                string formattedProperty = string.IsNullOrEmpty(name) ? propertyValue : name + ": " + propertyValue;
                result.Add(formattedProperty);
            }

            // Lines are joined with CRLF, giving multi-line text.
            return StringUtils.GetSeparatedString(result, "\r\n");
        }

        private const int MAX_VISIBLE_ITEMS_COUNT = 5;
        private const int VISIBLE_ITEMS_COUNT = 3;
        /// <summary>
        /// Up to five values are listed in full. Seven values give the first three followed by "
        /// and 4 more" (7 - 3). A null list with noneSelected false yields "&lt;ERROR&gt;".
        /// </summary>
        private string FormatSelectedValues(bool noneSelected, IReadOnlyList<string> selectedValues)
        {
            if (noneSelected)
            {
                return null;
            }

            if (selectedValues == null)
            {
                return "<ERROR>";
            }

            if (selectedValues.Count <= MAX_VISIBLE_ITEMS_COUNT)
            {
                return StringUtils.GetCommaSeparatedString(selectedValues.ToList());
            }

            string visibleItems = StringUtils.GetCommaSeparatedString(selectedValues.Take(VISIBLE_ITEMS_COUNT).ToList());
            int hiddenItemsCount = selectedValues.Count - VISIBLE_ITEMS_COUNT;
            return visibleItems + $@" and {hiddenItemsCount} more";
        }
    }

    internal class RequestedReportFilterViewFormatter : Base.Property.Formatters.StringValuePropertyFormatter<BLBaseReportFilterView>
    {
        /// <summary>
        /// The report context is not used; the choice of formatter depends only on the filter view.
        /// </summary>
        public override string Format(BLBaseReportFilterView filterView, BLReportBase context)
        {
            return GetFormatter(filterView).Format(filterView);
        }

        /// <summary>
        /// A new formatter is created on every call. Tournament statistics and player deposit limit
        /// views get their own formatter; every other view gets the base one.
        /// </summary>
        public static FilterViewFormatter GetFormatter(BLBaseReportFilterView filterView)
        {
            switch (filterView)
            {
                case BLTournamentStatisticsFilterView _:
                    return new TournamentStatisticsFilterViewFormatter();
                case BLPlayerDepositLimitsFilterView _:
                    return new PlayerDepositLimitsFilterViewFormatter();
                default:
                    return new FilterViewFormatter();
            }
        }
    }

    /// <summary>
    /// Each override casts to T, so passing a view of another type throws InvalidCastException.
    /// Each typed hook returns null to ask for the fallback.
    /// </summary>
    internal abstract class FilterViewFormatter<T> : FilterViewFormatter where T : BLBaseReportFilterView
    {
        protected override IReadOnlyList<(string Name, object Value)> GetFormatProperties(BLBaseReportFilterView filterView)
        {
            // When the typed hook returns null, the fallback is GetProperties, which is the typed
            // override below and not the description properties the base uses.
            return GetFormatProperties((T) filterView) ?? GetProperties(filterView);
        }

        public override IReadOnlyList<(string Name, object Value)> GetProperties(BLBaseReportFilterView filterView)
        {
            // A null typed result becomes an empty list, so Format then prints nothing rather than
            // failing.
            return GetProperties((T) filterView) ?? new List<(string Name, object Value)>();
        }

        public override string Format(BLBaseReportFilterView filterView)
        {
            // The fallback base.Format still calls the overridden GetFormatProperties above, so
            // typed properties are used even then.
            return Format((T) filterView) ?? base.Format(filterView);
        }

        protected abstract IReadOnlyList<(string Name, object Value)> GetProperties(T filterView);

        protected virtual IReadOnlyList<(string Name, object Value)> GetFormatProperties(T filterView)
        {
            return null;
        }

        protected virtual string Format(T filterView)
        {
            return null;
        }
    }
}
