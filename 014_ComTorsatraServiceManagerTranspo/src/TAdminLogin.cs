namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//The object containing information about the administrator returned after a successful login.
	public class TAdminLogin
	{
		/// <remarks>Gets or sets the administrator id.</remarks>
		/// <returns>The administrator id.</returns>
		public TGuid adminId;

		/// <remarks>Gets or sets the supported faces.</remarks>
		/// <returns>The supported faces.</returns>
		public string[] faces;

		/// <remarks>Gets or sets the login name.</remarks>
		/// <returns>The login name.</returns>
		public string loginName;
		/// <summary>
		/// Permission names granted to the administrator for this session.
		/// </summary>
		public string[] permissions;

		/// <remarks>Gets or sets the session id.</remarks>
		/// <returns>The session id.</returns>
		public string sessionId;

		/// <remarks><para>Gets or sets the session timeout in minutes.</para><para>Available on release version 4.1.</para></remarks>
		/// <returns>The session timeout in minutes.</returns>
		public long sessionTimeout;
	}
}
