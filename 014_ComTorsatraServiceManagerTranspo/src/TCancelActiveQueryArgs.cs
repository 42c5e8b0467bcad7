using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 4.1.
	//Object containing information needed to cancel an active query.
	public class TCancelActiveQueryArgs : TBaseTransportObject
	{
		/// <remarks>Gets or sets indicator of whether canceling query sent whether from query initiator or not.</remarks>
		public bool fromOriginator;

		/// <remarks>Gets or sets unique identifier of active query.</remarks>
		public string queryId;

		/// <remarks>Gets or sets identificator of service which query is related with.</remarks>
		public string serviceId;
	}
}
