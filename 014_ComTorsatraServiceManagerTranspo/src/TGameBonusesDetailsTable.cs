/*
 * Details table subclass whose records are TGameBonusesDetailsRecord entries;
 * TPromoBonusCounterRow.table can hold it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGameBonusesDetailsTable : TAbstractPromotionDetailsTable
	{
		public TGameBonusesDetailsRecord[] records;
	}
}
