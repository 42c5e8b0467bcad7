using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing settings for the failed login action, which is completed if the maximum number of failed login attempts is exceeded.
	public class TFailedLoginSettings : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the login attempt increment period value in minutes. The login attempt increment period is the period of time during which an account whose login
		/// period has been blocked cannot be unblocked and cannot accept any more failed login attempts.</remarks>
		/// <returns>The login attempt increment period value in minutes.</returns>
		public int declineLoginPeriod;

		/// <remarks>Gets or sets the faces which sent the request for failed login settings.</remarks>
		/// <returns>The list of faces.</returns>
		public string[] faces;

		/// <remarks>Gets or sets the type of the settings using the failed login attempts set.</remarks>
		/// <returns><b>Block (111ed2fa-5c15-f81b-8ec9-558200396a8b)</b> – in case a player fails to log in for a number of consecutive attempts, the account is blocked. It can be unblocked only by the operator.
		/// <br/><b>Wait (111ed2fa-0bc3-f5ee-8ec9-558200396a8b)</b> – if a login attempt period (or a few login attempt periods, see <c>TFailedLoginSettings.declineLoginPeriod</c>) is defined together with the wait time period, the account is blocked after a number of failed login attempts. It cannot be automatically unblocked.
		/// <p>To block the players, the <c>TRegistrationSettings.FailedLoginAction</c> parameter is used.</p>
		/// <para>11 = WAIT, 10 = BLOCK</para></returns>
		public TGuid failedLoginAction;

		/// <remarks>Gets or sets the maximum number of failed login attempts.</remarks>
		/// <returns>The failed login attempts (live or virtual) threshold.</returns>
		public int failedLoginThreshold;

		/// <remarks>Gets or sets the object identificator, which is used for registration statuses.</remarks>
		/// <returns><p>The identificator.</p>The value can be chosen from the list:
		/// <br/><b><c>RegistrationSettings.RegistrationStatus</c> <c>RegistrationSettings.RegistrationStatusAfterEmailConfirmation</c> – for players and affiliates.</b>
		/// </returns>
		public TGuid registrationSettings;
	}
}
