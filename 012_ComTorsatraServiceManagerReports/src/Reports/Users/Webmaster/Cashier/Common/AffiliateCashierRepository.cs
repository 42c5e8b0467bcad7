/*
 * Sends affiliate cashier changes to the server. SetRevenueAdjustment issues one
 * SET_WEBMASTER_ADJUSTMENT call and returns its task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.AffiliateRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.Common
{
    internal class AffiliateCashierRepository : BaseRepository
    {
        public AffiliateCashierRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> SetRevenueAdjustment(BLBaseGUID userId, Money amount, string comment)
        {
            // Arguments go in the order user id, converted amount, comment, and a null comment is
            // sent as an empty string. The type list names the two report row types tied to this
            // change.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_WEBMASTER_ADJUSTMENT,
                server,
                new object[]{ userId, TLConverter.PrepareMoney(amount), comment ?? string.Empty },
                new List<Type>
                {
                    typeof(BLAccAffAdjustment),
                    typeof(BLWebmasterSummaryInfo)
                });
        }
    }
}
