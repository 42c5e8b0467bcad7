/*
 * Builds the read-only view of one player statistics setting from its transport record, turning
 * GUID references into display names through server dictionaries. The constructor does all the
 * work once: it looks up the metric, step, status and dimension names, derives the period type
 * from the step GUID, fills in a default filter text and formats the collected date range. The
 * other members only expose these values, and GetOrderProperties fixes the order in which the
 * displayed properties appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report
{
    [ClassVersion("1.0")]
    class BLStatisticsReport : BLReportBase
    {
        protected BLStatisticsReport(TPlayerStatisticsSettings transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name.PrepareString();
            Initiator = transport.initiator.name.PrepareString();

            var metricsDictionary = ServerDictionaries.GetDictionary("DYID_PLAYER_STATS_METRICS");
            var metricGuid = transport.metrics.GetBaseGUID();
            Metric = metricsDictionary[metricGuid];

            var stepsDictionary = ServerDictionaries.GetDictionary("DYID_PLAYER_STATS_STEPS");
            var stepGuid = transport.step.GetBaseGUID();
            // The same step GUID gives two results: PeriodType, which later chooses the date
            // format, and Step, the display name from the steps dictionary.
            PeriodType = new DatePeriodEnumConverter(Constants.DatePeriodIds).CreateEnum(stepGuid);
            Step = stepsDictionary[stepGuid];

            var dimensionsDictionary = ServerDictionaries.GetDictionary("DYID_PLAYER_STATS_DIMENSION");
            var dimensionsGuids = transport.dimensions.GetGUIDsList();
            // Filtering walks the dictionary, not the GUID list, so names come out in the
            // dictionary's enumeration order and a GUID repeated in the list still yields one
            // name; GUIDs not in the dictionary are dropped. For example, with entries A "Game"
            // then B "Country" and a list of B, A, B, the result is "Game, Country"; an empty list
            // gives an empty string.
            var dimensionsTable = dimensionsDictionary.Where(pair => dimensionsGuids.Contains(pair.Key)).Select(pair => pair.Value).ToArray();
            Dimentions = string.Join(", ", dimensionsTable);

            var statusDictionary = ServerDictionaries.GetDictionary("DYID_PLAYER_STATS_STATUS");
            // Status keeps the GUID itself, while StatusName, shown under the label Status, holds
            // its dictionary name.
            Status = transport.status.GetBaseGUID();
            StatusName = statusDictionary[Status];

            Filter = transport.filterName.PrepareString();
            // A null or empty filter name is replaced by a fixed text, so Filter is never empty
            // after construction.
            if (string.IsNullOrEmpty(Filter))
            {
                Filter = "All players and games";
            }

            CollectedDate = transport.collectedData.GetDateTimeRange();
            // With no range, CollectedDateText stays null. Hourly periods show hours and minutes,
            // and other periods show the day only. A missing From or To end is formatted as the
            // default DateTime value rather than left out.
            if (CollectedDate != null)
            {
                var format = PeriodType == DatePeriod.Hour ? "dd.MM.yyyy HH:mm" : "dd.MM.yyyy";
                var from = CollectedDate.From.GetValueOrDefault().ToString(format);
                var to = CollectedDate.To.GetValueOrDefault().ToString(format);
                CollectedDateText = from + " - " + to;
            }
        }

        /// <summary>
        /// Leaves every property at its default value and does no dictionary lookups.
        /// </summary>
        protected BLStatisticsReport()
        {
        }

        [CommonCategory]
        [DisplayText(nameof(Initiator))]
        public string Initiator
        {
            get;
        }

       
        [CommonCategory]
        [DisplayText(nameof(Name))]
        public string Name
        {
            get;
        }

        [CommonCategory]
        [DisplayText(nameof(Metric))]
        public string Metric
        {
            get;
        }

        [CommonCategory]
        [DisplayText(nameof(Step))]
        public string Step
        {
            get;
        }

        [CommonCategory]
        [DisplayText(nameof(Dimentions))]
        public string Dimentions
        {
            get;
        }

        [CommonCategory]
        [DisplayText(nameof(Filter))]
        [MemoString]
        public string Filter
        {
            get;
        }

        [CommonCategory]
        [DisplayText(nameof(Status))]
        public string StatusName
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Collected date")]
        public string CollectedDateText
        {
            get;
        }

        /// <summary>
        /// Kept as the parsed range; CollectedDateText is only its formatted text.
        /// </summary>
        public BLReadOnlyDateTimeRange CollectedDate
        {
            get;
        }

        public DatePeriod PeriodType
        {
            get;
        }

        public BLBaseGUID Status
        {
            get;
        }

   

        public override string GetCaption()
        {
            return "Statistics";
        }

        /// <summary>
        /// Lists only the properties that carry display attributes; CollectedDate, PeriodType and
        /// Status are not included.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Initiator),
                nameof(Name),
                nameof(Metric),
                nameof(Step),
                nameof(Dimentions),
                nameof(Filter),
                nameof(StatusName),
                nameof(CollectedDateText)
            };
        }
    }
}
