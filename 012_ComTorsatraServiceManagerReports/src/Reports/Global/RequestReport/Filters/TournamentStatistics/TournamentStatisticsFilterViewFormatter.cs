/*
 * Turns a BLTournamentStatisticsFilterView into the single name/value line shown for the report's
 * filter. Both overrides choose the first part that is present, in the order tournament,
 * tournament setting, tournament series, and wrap it in a one-item list. GetProperties formats
 * captions with the rich formatters, and GetFormatProperties uses the plain formatters. The series
 * name is shown as it is in both. When none of the three parts is set, both overrides return null
 * instead of an empty list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
    internal class TournamentStatisticsFilterViewFormatter : FilterViewFormatter<BLTournamentStatisticsFilterView>
    {
        /// <summary>
        /// Produces the rich-formatted line. For example, when only a series name is present, the
        /// result is [("Tournament series", name)].
        /// </summary>
        protected override IReadOnlyList<(string Name, object Value)> GetProperties(BLTournamentStatisticsFilterView filterView)
        {
            (string Key, object Value)? value = GetProperty(filterView);

            if (value is null)
                return null;

            return new List<(string Key, object Value)>
                   {
                       value.Value
                   };
        }

        /// <summary>
        /// Same selection as GetProperties, but the caption value comes from the plain formatter.
        /// </summary>
        protected override IReadOnlyList<(string Name, object Value)> GetFormatProperties(BLTournamentStatisticsFilterView filterView)
        {
            (string Key, object Value)? value = GetDescriptionProperty(filterView);

            if (value is null)
                return null;

            return new List<(string Key, object Value)>
                   {
                       value.Value
                   };
        }

        /// <summary>
        /// The checks run in priority order. If the view carried both a tournament caption and a
        /// setting caption, only the tournament line would be returned.
        /// </summary>
        private static (string Key, object Value)? GetDescriptionProperty(BLTournamentStatisticsFilterView filterView)
        {
            if (filterView.TournamentCaptionData is not null)
                return ("Tournament", TournamentCaptionDataFormatter.Format(filterView.TournamentCaptionData, filterView.FormatProvider));

            if (filterView.TournamentSettingsCaptionData is not null)
                return ("Tournament setting", TournamentSettingsCaptionDataFormatter.Format(filterView.TournamentSettingsCaptionData, filterView.FormatProvider));

            if (filterView.TournamentSeriesName is not null)
                return ("Tournament series", filterView.TournamentSeriesName);

            return null;
        }
        /// <summary>
        /// Mirrors GetDescriptionProperty and differs only in using the rich caption formatters.
        /// </summary>
        private static (string Key, object Value)? GetProperty(BLTournamentStatisticsFilterView filterView)
        {
            if (filterView.TournamentCaptionData is not null)
                return ("Tournament", TournamentCaptionDataRichFormatter.Format(filterView.TournamentCaptionData, filterView.FormatProvider));

            if (filterView.TournamentSettingsCaptionData is not null)
                return ("Tournament setting", TournamentSettingsCaptionDataRichFormatter.Format(filterView.TournamentSettingsCaptionData, filterView.FormatProvider));

            if (filterView.TournamentSeriesName is not null)
                return ("Tournament series", filterView.TournamentSeriesName);

            return null;
        }
    }
}
