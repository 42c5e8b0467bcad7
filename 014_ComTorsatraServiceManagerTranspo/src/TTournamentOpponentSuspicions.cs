/*
 *		TTournamentOpponentSuspicions.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament opponent suspicions" data between service and clients.
	/// </summary>
	public class TTournamentOpponentSuspicions : TBaseTransportObject
	{
		/// <summary>
		/// One code per pattern flagged between tournament opponents. Each must equal the database
		/// value.
		/// </summary>
		public int COLLECTIVE_ROI_IMPROVED;
		public int REGISTERED_SIMULTANEOUSLY;
		public int ROI_IMPROVED;
		public int ROI_POSITIVE;
		public int SAME_COUNTRY;
		public int SAME_IP;
	}
}
