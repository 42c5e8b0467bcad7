/*
 * Revenue payment to a user: referred member count, revenue per member and in total, and an
 * optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerRevenuePayment : TBaseTransportObject
    {
        public DateTime? date;
        public int referredMembers;
        public TMoney revenuePerMember;
        public TMoney totalRevenue;
        public TUser user;
    }
}
