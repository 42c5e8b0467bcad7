/*
 * Takes the same criteria as TRevenuePerClientFromClubByDaysFilter, with allFaces,
 * allGameSettingsIds and allWalletTypes flags, one for each list.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerClientFromClubByDaysFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool allGameSettingsIds;

        public bool allWalletTypes;

        public String[] faces;

        public TGuid[] gameSettingsIds;
        public TDateRange reportPeriod;
        public TGuid[] walletTypes;
    }
}
