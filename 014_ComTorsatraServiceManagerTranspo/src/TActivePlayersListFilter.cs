/*
 * Carries the criteria for the active players report as public fields under TReportFilter.
 * Multi-value criteria such as country, sex or status are TGuid arrays. The nullable bools
 * receiveNews and trusted can stay unset instead of falling back to false.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TActivePlayersListFilter
        : TReportFilter
    {
        public DateTime? balanceDate;
        public TGuid[] birthdayMonth;
        public String city;
        public TGuid[] country;
        public String email;
        public String[] face;
        public TDateRange lastLoginDate;
        public String phone;
        public bool? receiveNews;
        public TDateRange registrationDate;
        public TGuid[] sex;
        public String state;
        public TGuid[] status;
        public bool? trusted;
        public TGuid[] vipLevel;
        public TGuid[] visibleColumns;
        public TGuid[] wallets;
        public String zipCode;
    }
}
