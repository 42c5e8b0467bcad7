namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Promotions list filter on TBaseFilter; promotionName, promotionTypes and status lack the
	/// optional mark the other fields carry.
	/// </summary>
	public class TPromotionsListFilter : TBaseFilter
	{
		// Optional
		public string    creatorLoginMask;
		// Optional
		public TGuid[]   priority;
		public string    promotionName;
		public TGuid[]   promotionTypes;
		// Optional
		public TDateRange schedule;
		public TGuid[]   status;
	}
}
