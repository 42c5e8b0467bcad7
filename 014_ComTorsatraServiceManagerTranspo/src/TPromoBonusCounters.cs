namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Set of counter rows, one per reward.
	/// </summary>
	public class TPromoBonusCounters : TBaseTransportObject
	{
		public TPromoBonusCounterRow[] promoBonusCounterRows;
	}
}
