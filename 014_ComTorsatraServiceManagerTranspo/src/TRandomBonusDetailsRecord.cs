namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TRandomBonusDetailsRecord : TBaseTransportObject
	{
		/// <summary>
		/// Random bonus record: reward with set and actual probability, a TDecimal diff, usage
		/// count, TPocketMoney sum, status string and a nested details table.
		/// </summary>
		public TDecimal              actualProbability;
		public TAbstractPromotionDetailsTable details;
		public TDecimal              diff;
		public TDecimal              probability;
		public TBonusReward          reward;
		public string                status;
		public TPocketMoney          sum;
		public int                   usages;
	}
}
