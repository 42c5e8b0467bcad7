/*
 *		TStoredFileType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'stored file types' data between service and clients.
	/// </summary>
	public class TStoredFileType : TBaseTransportObject
	{
		/// <summary>
		/// Kinds of stored document. Each code must match the database table.
		/// </summary>
		public int ADDRESS;
		public int IDENTITY;
		public int OTHER;
	}
}
