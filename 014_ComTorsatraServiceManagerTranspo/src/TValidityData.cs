/*
 *		TValidityData.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "functionality validity"
	/// data between service and clients.
	/// </summary>
	public class TValidityData : TBaseTransportObject
	{
		/// <summary>
		/// A length limit paired with a regular expression mask. regExpMask is null until assigned.
		/// </summary>
		public int length;
		public string regExpMask;
	}
}
