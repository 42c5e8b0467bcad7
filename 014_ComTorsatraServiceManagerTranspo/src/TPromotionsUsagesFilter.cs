namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Usages filter on TBaseFilter; the marked fields may be left unset, while affiliateIds,
	/// affiliateLogin, creationDate and promotionName carry no such mark.
	/// </summary>
	public class TPromotionsUsagesFilter : TBaseFilter
	{
		public TGuid[]            affiliateIds;
		public string             affiliateLogin;
		public TDateRange         creationDate;
		/// <summary>
		/// depositGuid is a single TGuid, while usageGuids, promotionGuid and ownerGuids take
		/// arrays.
		/// </summary>
		public TGuid              depositGuid;               // <!-- Optional -->
		public string[]           faces;                     // <!-- Optional -->
		public TInitiatorFilter[] initiators;                // <!-- Optional -->
		public TPlayerLogin       login;                     // <!-- Optional -->
		public TGuid[]            ownerGuids;                // <!-- Optional -->
		public TGuid[]            promoTypes;                // <!-- Optional -->
		/// <summary>
		/// promotionGuid is an array despite its singular name.
		/// </summary>
		public TGuid[]            promotionGuid;             // <!-- Optional -->
		public string             promotionName;
		public string             referrerLoginMask;         // <!-- Optional -->
		public TPlayerShortId     shortId;                   // <!-- Optional -->
		public TGuid[]            statuses;                  // <!-- Optional -->
		public TGuid[]            usageGuids;                // <!-- Optional -->
	}
}
