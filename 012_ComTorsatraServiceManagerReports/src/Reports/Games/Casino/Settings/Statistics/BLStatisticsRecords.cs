/*
 * Shared base of the statistics results: it converts a transport period into BL dates, turns the
 * transport rows into typed row objects and exposes them read-only. Subclasses pass their
 * transport's periodFrom, periodTo and records through the protected constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLStatisticsRecords
    {
        private readonly List<BLBaseStatisticsRecord> statisticsRecords;
        private readonly DateTime? periodFrom;
        private readonly DateTime? periodTo;

        protected BLStatisticsRecords(DateTime? from, DateTime? to, TIdentifiableTransportObject[] records)
        {
            // A missing bound stays null, and only present bounds go through
            // TLConverterBase.GetDateTime.
            if (from != null)
            {
                periodFrom = TLConverterBase.GetDateTime((DateTime)from);
            }

            if (to != null)
            {
                periodTo = TLConverterBase.GetDateTime((DateTime)to);
            }

            statisticsRecords = new List<BLBaseStatisticsRecord>();
            // When the array counts as empty, the list simply stays empty.
            if (!CollectionUtils.IsEmpty(records))
            {
                foreach (TIdentifiableTransportObject transportObject in records)
                {
                    if (transportObject is TNumberStatistics)
                    {
                        statisticsRecords.Add(new BLNumberStatistics((TNumberStatistics)transportObject));
                    }
                    else
                    {
                        // Any row that is not a TNumberStatistics aborts the whole construction,
                        // so one unknown row type fails the entire result, with the type named in
                        // the message.
                        throw new TorsatraException("Unsupported record type: " + transportObject.GetType());
                    }
                }
            }
        }

        public DateTime? PeriodFrom
        {
            get
            {
                return periodFrom;
            }
        }

        public DateTime? PeriodTo
        {
            get
            {
                return periodTo;
            }
        }

        public ICollection<BLBaseStatisticsRecord> StatisticsRecords
        {
            get
            {
                // Callers get a read-only wrapper, so the list cannot be altered from outside.
                return statisticsRecords.AsReadOnly();
            }
        }
    }
}
