/*
 * Mirrors TMonthlyRevenueFromPlayersFilter under TReportFilterView, renames country and face to
 * plural forms and adds three all* flags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMonthlyRevenueFromPlayersFilterView
        : TReportFilterView
    {
        public bool allCountries;

        public bool allFaces;

        public bool allRevenueTypes;

        public TGuid[] countries;

        public String[] faces;

        public TGuid[] gameMetaTypes;

        public bool includePlayersWithoutRevenue;

        public String loginMask;

        public TGuid month;

        public String nicknameMask;

        public TGuid[] remoteGameIds;

        /// <summary>
        /// shortId is nullable, so no value can be sent instead of zero.
        /// </summary>
        public Int32? shortId;

        public TGuid walletType;

        public Int32 year;
    }
}
