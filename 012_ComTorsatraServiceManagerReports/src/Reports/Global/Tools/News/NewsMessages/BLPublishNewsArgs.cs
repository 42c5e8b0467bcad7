/*
 * Carries the arguments for publishing news items and converts them to transport. Without an
 * archive date only the item ids are set. The second constructor sets the archive date and UTC
 * shift together, so the two are either both present or both absent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using transport = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.NewsMessages
{
    internal class BLPublishNewsArgs : ITransportable<transport.TPublishNewsArgs>
    {
        private readonly IReadOnlyList<BLBaseGUID> newsIds;

        private readonly DateTime? archiveDate;
        private readonly TimeSpan? utcShift;


        public BLPublishNewsArgs(IReadOnlyList<BLBaseGUID> newsIds)
        {
            this.newsIds = newsIds;
        }

        public BLPublishNewsArgs(IReadOnlyList<BLBaseGUID> newsIds, DateTime archiveDate, TimeSpan utcShift)
            : this(newsIds)
        {
            this.archiveDate = archiveDate;
            this.utcShift = utcShift;
        }


        public transport.TPublishNewsArgs CreateTransport()
        {
            transport.TPublishNewsArgs transportArgs = new transport.TPublishNewsArgs
            {
                newsGuids = newsIds.ToList().PrepareGUIDArray(),
                archiveDate = archiveDate.PrepareLocalDateTime()
            };

            // Set explicitly to 0 so the transport gets zero when no shift was given; otherwise
            // the shift is converted with ToTotalSeconds.
            transportArgs.timeOffsetSeconds = 0;
            if (utcShift != null)
                transportArgs.timeOffsetSeconds = utcShift.Value.ToTotalSeconds();

            return transportArgs;
        }
    }
}
