/*
 * Narrows daily club revenue per client by faces, game settings ids, wallet types and report
 * period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerClientFromClubByDaysFilter
        : TReportFilter
    {
        public String[] faces;

        public TGuid[] gameSettingsIds;

        public TDateRange reportPeriod;

        public TGuid[] walletTypes;
    }
}
