/*
 * Holds the percent shares for one players-count column, with one decimal per place row. A column
 * starts as zeros sized to the place count, as a copy of another column's list, or from a
 * transport row padded with zeros when the transport is shorter. Percents exposes the live list,
 * which the table's insert and remove methods edit in place, and CreateTransport converts it back
 * to the transport form.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLPayoutPercentsColumn
    {
        #region Members

        public BLPayoutPercentsColumn(BLPayoutPercentsColumn column)
        {
            percents = new List<decimal>(column.percents);
        }

        public BLPayoutPercentsColumn(int count)
        {
            percents = new List<decimal>();
            for (int i = 0; i < count; ++i)
                percents.Add(0);
        }

        public BLPayoutPercentsColumn(int count, TPayoutPercentsRow obj)
        {
            percents = TLConverter.GetDecimalArray(obj.percents);
            int percentsCount = obj.percents.Length;
            // A transport row longer than count is kept whole; only a short one is padded.
            if (percentsCount < count)
                for (int i = percentsCount; i < count; ++i)
                {
                    percents.Add(0);
                }
        }


        #endregion

        #region Object

        public List<decimal> Percents { get { return percents; } }

        #endregion

        #region CreateTransport

        public TPayoutPercentsRow CreateTransport()
        {
           return new TPayoutPercentsRow
            {
                percents = TLConverter.PrepareDecimalArray(percents)
            };
        }

        #endregion

        private readonly List<decimal> percents;
    }
}
