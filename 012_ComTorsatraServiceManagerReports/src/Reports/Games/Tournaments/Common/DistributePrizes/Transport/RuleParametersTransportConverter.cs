/*
 * Converts server-calculated rule parameters into RuleParameters, carrying over only the memo text
 * wrapped with the server for later formatting.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport
{
	internal class RuleParametersTransportConverter
	{
		public RuleParametersTransportConverter(TPrizeDistributionRuleParameters transport, IServer server)
		{
			var memoText = new BLTextSources(transport.memoText, server);
			Parameters = new RuleParameters(memoText);
		}

		public RuleParameters Parameters { get; }
	}
}
