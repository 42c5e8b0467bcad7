namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Details table subclass listing TTicketBonusDetailsRecord entries.
	/// </summary>
	public class TTicketBonusesDetailsTable : TAbstractPromotionDetailsTable
	{
		public TTicketBonusDetailsRecord[] records;
	}
}
