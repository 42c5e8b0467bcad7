using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Available in release version since 4.1.
	//Object containing information about an active query.
	public class TActiveQuery : TBaseTransportObject
	{
		/// <remarks>Gets or sets indicator of whether query is cancelling.</remarks>
		/// <returns><b>true</b> if query is being cancel; <b>false</b> otherwise.</returns>
		public bool canceled;

		/// <remarks>Gets or sets duration of query execution. Explicitly defines in milliseconds.</remarks>
		/// <returns>Duration is defined in milliseconds.</returns>
		public long duration;

		/// <remarks>Gets or sets indicator of whether request was from initiator.</remarks>
		/// <returns><b>true</b> if request was from query initiator; <b>false</b> otherwise.</returns>
		public bool fromOriginator;

		/// <remarks>Gets or sets initiator guid.</remarks>
		public TGuid initiatorGuid;

		/// <remarks>Gets or sets initiator login.</remarks>
		/// <returns>Can be <b>nullable</b> if the request was sent by the service.</returns>
		public string initiatorLogin;

		/// <remarks>Gets or sets the guid which defines the initiator of query execution.</remarks>
		/// <returns><para>AGENT (111ed7f8-1b98-a3d8-94d8-4f0331b49114) - if request was sent by agent</para><para>PLAYER (111ed2f4-347c-daf8-8ec9-558200396a8b) - player</para><para>SERVICE (111c9129-8bde-a280-abc3-f47cfb29bad9) - service</para></returns>
		public TGuid initiatorType;

		/// <remarks>Gets or sets active query name.</remarks>
		/// <returns>Query name may be <b>nullable</b>.</returns>
		public string name;

		/// <remarks>Gets or sets unique identifier of query.</remarks>
		public string queryId;

		/// <remarks>Gets or sets identifier of service which query is related to.</remarks>
		public string serviceId;

		/// <remarks>Gets or sets start date of query execution.</remarks>
		public DateTime? startDate;
	}
}
