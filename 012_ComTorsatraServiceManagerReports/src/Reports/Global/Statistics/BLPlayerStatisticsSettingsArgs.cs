/*
 * Settings for a new player statistic. CreateTransport turns them into a
 * TPlayerStatisticsSettings, which PlayerStatisticsRepository.CreateStatistics sends to the
 * server. Each property goes through a TLConverter helper: the name as a string, Metric, Step and
 * Filter as single GUIDs, and Dimensions as a GUID array. The singular Metric property maps to the
 * transport field metrics.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	public class BLPlayerStatisticsSettingsArgs : ITransportable<TPlayerStatisticsSettings>
	{
		public string Name { get; set; }

		public BLBaseGUID Metric { get; set; }

		public BLBaseGUID Step { get; set; }

		public BLBaseGUID Filter { get; set; }

		public List<BLBaseGUID> Dimensions { get; set; }

		public TPlayerStatisticsSettings CreateTransport()
		{
			return new TPlayerStatisticsSettings
			{
				name = TLConverter.PrepareString(Name),
				metrics = TLConverter.PrepareGuid(Metric),
				step = TLConverter.PrepareGuid(Step),
				filter = TLConverter.PrepareGuid(Filter),
				dimensions = TLConverter.PrepareGUIDArray(Dimensions)
			};
		}
	}
}
