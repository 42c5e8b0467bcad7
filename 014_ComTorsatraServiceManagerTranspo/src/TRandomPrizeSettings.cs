namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Automatic action TGuid with its period TGuid and an int period count.
	/// </summary>
	public class TRandomPrizeSettings : TBaseTransportObject
	{
		public TGuid    automaticAction;
		public TGuid    automaticActionPeriod;
		public int      automaticActionPeriodCount;
	}
}
