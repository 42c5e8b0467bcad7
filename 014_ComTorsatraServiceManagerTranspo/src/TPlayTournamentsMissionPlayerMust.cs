/*
 *		TPlayTournamentsMissionPlayerMust.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "'play tourneys' mission player Must" data between service and clients.
	/// </summary>
	public class TPlayTournamentsMissionPlayerMust : TBaseTransportObject
	{
		/// <summary>
		/// Each field carries one outcome code a tournament mission can require. The field name is
		/// the wire name, so renaming it breaks clients.
		/// </summary>
		public int eliminatedBeforePrizes;
		public int eliminatedFirst;
		public int eliminatedOnBubble;
		public int reachPrizes;
		public int reachTop;
		public int reachedFinalTable;
		public int takePlace;
		public int winNothing;
		public int wonTicket;
	}
}
