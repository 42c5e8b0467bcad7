/*
 *		TRandomPrizeAutomaticActions.cs
 *		
 *		STORED FUNCTIONS PARAMETER TYPE SO DON'T CHANGE THE VALUES.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to pass 'random prize automatic action' data between 
	/// service and clients as a parameters of stored functions, so after changing
	/// values do not forger to change them in MySQL database too.
	/// </summary>
	public class TRandomPrizeAutomaticActions : TBaseTransportObject
	{
		/// <summary>
		/// The automatic actions available for a random prize. These are stored function
		/// parameters, so the database must hold the same codes.
		/// </summary>
		public int CANCEL;
		public int NOTHING;
		public int UNSEAL;
	}
}
