using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Identifiable list row summarizing a promotion: name, type, priority, status, schedule as a
	/// string, bonus and limit texts, creator and last changer with nullable dates, and a long
	/// count of successful usages.
	/// </summary>
	public class TPromotionsListItem : TIdentifiableTransportObject
	{
		public TTextSource[]             bonuses;
		public DateTime?                 creationDate;
		public TUser                     creator;
		public DateTime?                 lastChangeDate;
		public TUser                     lastChanger;
		public TTextSource[]             limits;
		public string                    name;
		public TGuid                     priority;
		public TGuid                     promotionType;
		public string                    schedule;
		public TGuid                     status;
		public long                      successfulUsages;
	}
}
