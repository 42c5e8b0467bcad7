/*
 *		TRemoteGameType.swf,  .cs
 *		
 *		DATABASE TABLE TYPE. Do not change the following values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'Remote Game Type' data data between service and clients.
	/// </summary>
	public class TRemoteGameType : TBaseTransportObject
	{
		/// <summary>
		/// Remote game kinds. The values are fixed by the database table.
		/// </summary>
		public int BINGO;
		public int CASINO;
		public int CLUB;
		public int EXTERNAL;
	}
}
