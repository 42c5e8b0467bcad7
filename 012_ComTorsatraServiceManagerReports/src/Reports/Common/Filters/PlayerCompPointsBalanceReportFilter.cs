/*
 * Comp-points balance report filter marked NoPaging. It offers only "Date" as its order property
 * and takes all other behaviour from BLCompPointsWalletFilter; each call returns a new array.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[NoPaging]
	[Serializable]
	[ClassVersion("1.0")]
	internal class PlayerCompPointsBalanceReportFilter : BLCompPointsWalletFilter
	{
		protected PlayerCompPointsBalanceReportFilter(IServer server) : base(server)
		{

		}

		protected PlayerCompPointsBalanceReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		protected PlayerCompPointsBalanceReportFilter()
		{
		}

		public override string[] GetOrderProperties()
		{
			return new[] {"Date"};
		}
	}
}
