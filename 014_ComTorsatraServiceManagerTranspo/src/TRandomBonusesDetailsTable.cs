namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Details table subclass listing TRandomBonusDetailsRecord entries.
	/// </summary>
	public class TRandomBonusesDetailsTable : TAbstractPromotionDetailsTable
	{
		public TRandomBonusDetailsRecord[] records;
	}
}
