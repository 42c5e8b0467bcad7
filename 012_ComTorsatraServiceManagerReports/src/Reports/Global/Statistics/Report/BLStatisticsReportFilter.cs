/*
 * Holds the search criteria for player statistics settings and turns them into the transport
 * filter sent to the server. Each list selector is bound by attribute to the same server
 * dictionary that BLStatisticsReport uses to resolve names, so the selected items are GUIDs from
 * those dictionaries. GetTransport creates an empty transport and passes it through InitFilter,
 * which copies the name and the selected GUID arrays before letting the base class add its own
 * fields. The class is serializable and has a matching serialization constructor.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report
{
    [Serializable]
    [ClassVersion("1.0")]
    class BLStatisticsReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// The DictionarySelector attributes sit on these backing fields, not on the public
        /// properties that expose them.
        /// </summary>
        private string statisticsName;
        [DictionarySelector("DYID_PLAYER_STATS_METRICS", true)]
        private ListSelector metrics;

        [DictionarySelector("DYID_PLAYER_STATS_STEPS", true)]
        private ListSelector steps;

        [DictionarySelector("DYID_PLAYER_STATS_DIMENSION", true)]
        private ListSelector dimensions;

        [DictionarySelector("DYID_PLAYER_STATS_STATUS", true)]
        private ListSelector statuses;

        protected BLStatisticsReportFilter(IServer server)
            : base(server)
        {
        }

        protected BLStatisticsReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLStatisticsReportFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Name")]
        [EditMaskString(EditMaskKeys.None | EditMaskKeys.Enter | EditMaskKeys.RightSide)]
        public string StatisticsName
        {
            get => statisticsName;
            set => statisticsName = value;
        }

        [FilterCategory]
        [DisplayText("Metric")]
        public ListSelector Metrics
        {
            get => metrics;
            set => metrics = value;
        }

        [FilterCategory]
        [DisplayText("Step")]
        public ListSelector Steps
        {
            get => steps;
            set => steps = value;
        }

        [FilterCategory]
        [DisplayText(nameof(Dimensions))]
        public ListSelector Dimensions
        {
            get => dimensions;
            set => dimensions = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Statuses
        {
            get => statuses;
            set => statuses = value;
        }

        public override object GetTransport()
        {
            var requestTransport = new TPlayerStatisticsSettingsFilter();
            return InitFilter(requestTransport);
        }

        /// <summary>
        /// The cast expects a TPlayerStatisticsSettingsFilter, as GetTransport passes; any other
        /// TBaseFilter throws InvalidCastException. The statistics fields are set first, and
        /// base.InitFilter runs last on the same object and supplies the return value.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var statisticsTransport = (TPlayerStatisticsSettingsFilter) baseFilter;
            statisticsTransport.name = statisticsName.PrepareString();
            statisticsTransport.status = statuses.PrepareGUIDArray();
            statisticsTransport.metrics = metrics.PrepareGUIDArray();
            statisticsTransport.step = steps.PrepareGUIDArray();
            statisticsTransport.dimensions = dimensions.PrepareGUIDArray();
            return base.InitFilter(baseFilter);
        }

        

        /// <summary>
        /// Gives the order of the five filter properties.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(StatisticsName),
                nameof(Metrics),
                nameof(Steps),
                nameof(Dimensions),
                nameof(Statuses)
            };
        }
    }
}
