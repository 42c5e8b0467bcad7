/*
 * Mirrors TActivePlayersListFilter under TReportFilterView, with plural field names and an all*
 * flag beside most lists.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TActivePlayersListFilterView
        : TReportFilterView
    {
        /// <summary>
        /// Each all* bool sits beside a list on the same subject. The request filter has no such
        /// flags, so when a view is copied into it, these bools have no field to go to.
        /// </summary>
        public bool allBirthdayMonths;
        public bool allCountries;
        public bool allFaces;
        public bool allSexes;
        public bool allStatuses;
        public bool allVipLevels;
        public bool allVisibleColumns;
        public bool allWallets;
        public DateTime? balanceDate;
        public TGuid[] birthdayMonths;
        public String city;
        public TGuid[] countries;
        public String email;
        public String[] faces;
        public TDateRange lastLoginDate;
        public String phone;
        public bool? receiveNews;
        public TDateRange registrationDate;
        public TGuid[] sexes;
        public String state;
        public TGuid[] statuses;
        public bool? trusted;
        /// <summary>
        /// vipLevels is a String array here, but vipLevel in the request filter is a TGuid array,
        /// so the values need converting when moving between the two classes.
        /// </summary>
        public String[] vipLevels;
        public TGuid[] visibleColumns;
        public TGuid[] wallets;
        public String zipCode;
    }
}
