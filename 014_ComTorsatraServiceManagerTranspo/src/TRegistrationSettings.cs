using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	//Object containing user registration settings.
	public class TRegistrationSettings : TIdentifiableTransportObject
	{
		/// <remarks>Gets or sets the indicator that address verification must be done through the sms.</remarks>
		/// <returns><b>true</b> - the address verification is required.
		/// <br/><b>false</b> - the address verification is not required.
		/// </returns>
		public bool addressVerification;

		/// <remarks>For manual credit.
		/// <p/>Gets or sets the message that is displayed if there are unverified address details for this player.</remarks>
		/// <returns>List of prompt messages in different languages.</returns>
		public TLocalizedString[] addressVerificationPromptMessage;

		/// <remarks>Gets or sets the ids of the avatar packs that are used by default.</remarks>
		/// <returns>The list of avatar pack ids.</returns>
		public TAvatarsPackComboItem[] avatarsPacksForNewPlayers;

		/// <remarks>Gets or sets the login attempt increment period value in minutes. The login attempt increment period is the period of time during which an account whose login
		/// period has been blocked cannot be unblocked and cannot accept any more failed login attempts.</remarks>
		/// <returns>The login attempt increment period value in minutes.</returns>
		public int declineLoginPeriod;

		/// <remarks>Gets or sets the email activation flag value.</remarks>
		/// <returns>gui-13.4-front-permission-access-levels.wkt#gui-13.4-front-players-registration-settings-email-activation.</returns>
		public bool emailActivation;

		/// <remarks><p>Profile status - new &gt; registration status - 'suspended': E-mail must be confirmed via e-mail (this behavior is recommended).</p>
		/// <p>Profile status - suspended &gt; registration status - 'normal': E-mail confirmation is not recommended as an activity performed by the player.</p></remarks>
		/// <returns>gui-13.4-front-permission-access-levels.wkt#gui-13.4-front-players-registration-settings-email-confirmation.</returns>
		public bool emailConfirmation;

		/// <remarks>Gets or sets the faces which sent the request for registration settings.</remarks>
		/// <returns>List of face ids.</returns>
		public string[] faces;

		/// <remarks>Gets or sets the type of the registration settings using the failed login attempts set.</remarks>
		/// <returns><b>Block (111ed2fa-5c15-f81b-8ec9-558200396a8b)</b> – in case a player fails to log in for a number of consecutive attempts, the account is blocked. It can be unblocked only by the operator.
		/// <br/><b>Wait (111ed2fa-0bc3-f5ee-8ec9-558200396a8b)</b> – if a login attempt period (or a few login attempt periods, see <c>TRegistrationSettings.declineLoginPeriod</c>) is defined together with the wait time period, the account is blocked after a number of failed login attempts. It cannot be automatically unblocked.
		/// <p>To block the players, the <c>TRegistrationSettings.FailedLoginAction</c> parameter is used.</p>
		/// <para>11 = WAIT, 10 = BLOCK</para></returns>
		public TGuid failedLoginAction;

		/// <remarks>Gets or sets the maximum number of failed login attempts.</remarks>
		/// <returns>The failed login attempts (live or virtual) threshold.</returns>
		public int failedLoginThreshold;

		/// <remarks>Gets or sets the default values for the new players registration form fields.</remarks>
		/// <returns>The list of default values for registration forms fields.</returns>
		public TRegistrationField[] fields;

		/// <remarks><para>The minimum password length.</para><p>Required validators:</p><list type="bullet"><item><description><c>ColumnValidatorMinLength</c></description></item><item><description><c>ColumnValidatorMaxLength</c></description></item></list></remarks>
		/// <returns>The minimum password length.</returns>
		public int minPasswdLength;

		/// <remarks><p>The threshold for password strength. If the password does not correspend to the chosen strength, it will not be accepted.</p>
		/// <p>Required validator: <c>ValidatorPassword</c></p></remarks>
		/// <returns>The password strength constraint.</returns>
		public TGuid passwordStrengthThreshold;

		/// <remarks>Gets or sets the indicator that phone verification must be done through the sms.</remarks>
		/// <returns><b>true</b> - the phone verification is required.
		/// <br/><b>false</b> - the phone verification is not required.
		/// </returns>
		public bool phoneVerification;

		/// <remarks>Gets or sets the list of SMS messages for player confirmation. It is the message for existing players.</remarks>
		/// <returns>The list of SMS templates in different languages.</returns>
		public TSmsLocalizedText[] phoneVerificationMessageForExistingPlayers;

		/// <remarks>Gets or sets the list of SMS messages for player confirmation. It is the message for new players.</remarks>
		/// <returns>The list of SMS templates in different languages.</returns>
		public TSmsLocalizedText[] phoneVerificationMessageForNewPlayers;

		/// <remarks>Gets or sets the SMS template parameters supplied for the active face.</remarks>
		/// <returns>The list of SMS template parameters.</returns>
		public string[] smsTemplateParameters;

		/// <remarks>Gets or sets the indicator that SSN verification must be done through the sms.</remarks>
		/// <returns><b>true</b> - the SSN verification is required.
		/// <br/><b>false</b> - the SSN verification is not required.
		/// </returns>
		public bool ssnVerification;

		/// <remarks>For manual credit.
		/// <p/>Gets or sets the message that is displayed if there are unverified SSN details for this player.</remarks>
		/// <returns>List of prompt messages in different languages.</returns>
		public TLocalizedString[] ssnVerificationPromptMessage;
	}
}
