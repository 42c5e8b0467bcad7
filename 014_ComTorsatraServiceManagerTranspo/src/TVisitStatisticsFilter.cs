using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	//Object containing filter for visits statistics.
	/// </summary>
	public class TVisitStatisticsFilter : TRepPeriodFilter
	{
		/// <remarks>Gets or sets the list of the faces which must be displayed.
		/// <p>If no faces are specified, face list is added. If at least one face is specified, only certain faces are displayed.</p></remarks>
		public string[] faces;

		/// <remarks>Gets or sets the ip address mask.</remarks>
		/// <returns>The ip address mask.</returns>
		public string ipAddress;

		/// <remarks>Gets or sets the player login mask.</remarks>
		/// <returns>The player login mask.</returns>
		public TPlayerLogin login;

		/// <remarks>Gets or sets the player nickname mask.</remarks>
		/// <returns>The player nick name mask.</returns>
		public TPlayerNickname nickName;
		/// <summary>
		/// Operating system ids to match; unlike the login and nickname filters, these are not
		/// masks.
		/// </summary>
		public TGuid[] operatingSystems;

		/// <remarks>Gets or sets the session client type ids.</remarks>
		/// <returns>The session client ids list.</returns>
		public TGuid[] sessionClients;

		/// <remarks>Gets or sets the short id of the player.</remarks>
		/// <returns>The short id of the player.</returns>
		public TPlayerShortId shortId;

		/// <remarks>Gets or sets a value indicating whether only trusted visits must be displayed.</remarks>
		/// <returns>if set to <b>true</b>, only trusted visits must be displayed.</returns>
		public bool? trusted;
	}
}
