/*
 *		TProductTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "product types" data between service and clients.
	/// </summary>
	public class TProductTypes : TBaseTransportObject
	{
		/// <summary>
		/// Product type codes. The names are short, and clients match on them exactly as written.
		/// </summary>
		public int CLC;
		public int DIA;
	}
}
