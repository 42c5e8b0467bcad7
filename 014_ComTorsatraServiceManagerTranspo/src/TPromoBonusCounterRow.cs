namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Counter row giving how many times a reward was granted, with an optional breakdown table.
	/// </summary>
	public class TPromoBonusCounterRow : TBaseTransportObject
	{
		public int                              count;
		public TBonusReward                     reward;
		public TAbstractPromotionDetailsTable   table;
	}
}
