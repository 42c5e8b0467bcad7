/*
 *		TStoredFileStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'stored file status' data between service and clients.
	/// </summary>
	public class TStoredFileStatus : TBaseTransportObject
	{
		/// <summary>
		/// APPROVED_OLD is a code separate from APPROVED. Keep every value aligned with the
		/// database.
		/// </summary>
		public int APPROVED;
		public int APPROVED_OLD;
		public int DECLINED;
		public int WAITING;
	}
}
