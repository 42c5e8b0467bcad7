/*
 * Narrows a monthly player revenue report by month and year, countries, faces, game types, remote
 * games, login and nickname masks, and wallet type.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMonthlyRevenueFromPlayersFilter
        : TReportFilter
    {
        public TGuid[] country;

        public String[] face;

        public TGuid[] gameMetaTypes;

        public bool includePlayersWithoutRevenue;

        public String loginMask;

        public TGuid month;

        public String nicknameMask;

        public TGuid[] remoteGameIds;

        /// <summary>
        /// shortId is nullable, so leaving it null is different from asking for zero.
        /// </summary>
        public Int32? shortId;

        public TGuid walletType;

        public Int32 year;
        
    }
}
