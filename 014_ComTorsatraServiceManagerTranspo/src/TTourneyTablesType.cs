/*
 *		TTourneyTablesType.cs
 *		
 *		DO NOT CHANGE THE VALUES ! THE MARKUP COMPILER OPERATES WITH THOSE VALUES !
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport 'tourney tables type' data between service and clients.
	/// </summary>
	public class TTourneyTablesType : TBaseTransportObject
	{
		/// <summary>
		/// The markup compiler uses these values, so they must not change. The table layout of a
		/// tourney.
		/// </summary>
		public int headsUp;
		public int multiTable;
		public int singleTable;
	}
}
