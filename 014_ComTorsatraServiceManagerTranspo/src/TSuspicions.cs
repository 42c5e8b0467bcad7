/*
 *		TSuspicions.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "suspicions" data between service and clients.
	/// </summary>
	public class TSuspicions : TBaseTransportObject
	{
		/// <summary>
		/// One code per suspicion kind. The abbreviated names must stay exactly as written, because
		/// clients match on them.
		/// </summary>
		public int APA;
		public int APP;
		public int BBP;
		public int EPA;
		public int FDB;
		public int FNPA;
		public int FNPP;
		public int IDPP;
		public int IPP;
		public int NER;
		public int PB;
		public int RMAR;
	}
}
