/*
 * Report filter for the player awards list that adds no filtering of its own to
 * BLPlayerAwardFilter and only fixes the property order as DateRange, MedalName, Grantee; the
 * Serializable, ClassVersion and Paging attributes mark it for the framework that uses these
 * filters.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    [Serializable]
    [ClassVersion("1.0")]
    [Paging]
    internal class PlayerAwardsListReportFilter : BLPlayerAwardFilter 
    {
        #region C'tor
 
        protected PlayerAwardsListReportFilter(IServer server):base(server) { }

#pragma warning disable CS0612
		protected PlayerAwardsListReportFilter(SerializationInfo si, StreamingContext ctx)
                                                               : base (si, ctx) {}
#pragma warning restore CS0612
        protected PlayerAwardsListReportFilter()
        {
        }
        
        #endregion

		public override string[] GetOrderProperties()
        {
            return new string[] { "DateRange", "MedalName", "Grantee" };
        }
    }
}
