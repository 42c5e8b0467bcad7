namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Identifiable list row for a remote game: name, type, system, face, enabled flag and image
	/// bytes, plus TMoney sums of bets, bonuses, buy-ins, payouts, wins, comp points and house
	/// revenue, and a session count.
	/// </summary>
	public class TRemoteGamesListItem : TIdentifiableTransportObject
	{
		public TMoney     betSum;
		public TMoney     bonusBetSum;
		public TMoney     bonusSum;
		public TMoney     buyInSum;
		public TMoney     compPointsSum;
		public bool       enabled;
		public string     face;
		public TMoney     houseRevenueSum;
		//wkt-md-remoteGameImg.wkt
		public byte[]     image;
		public string     name;
		public TMoney     payoutSum;
		public TGuid      remoteGameType;
		//wkt-md-remoteSystems.wkt
		public TGuid      remoteSystemGuid;
		public string     remoteSystemName;
		public int        sessionsCount;
		public TMoney     winSum;
	}
}
