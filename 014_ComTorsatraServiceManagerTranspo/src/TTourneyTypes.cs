/*
 *		TTourneyTypes.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'tourney type' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TTourneyTypes : TBaseTransportObject
	{
		/// <summary>
		/// Tourney type codes passed to stored functions. After changing one, the database
		/// functions must be updated to match.
		/// </summary>
		public int live;
		public int regular;
		public int sitAndGo;
		public int windfall;
	}
}
