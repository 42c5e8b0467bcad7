/*
 * Builds the player registration settings report row from a TRegistrationSettings transport. The
 * constructor writes the Protection memo as one line per verification check, joined with
 * Environment.NewLine. The email, phone and SSN lines appear only when the server has the matching
 * feature, and the address line is added without any feature check. It also converts the avatar
 * packs given to new players into RegistrationAvatar.
 * RegistrationSettingsReportPropertiesDescriptor sets how that list is displayed.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Registrators;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find.Transport;
	using TransportLayer;

	[ClassVersion("1.13")]
	internal class BLPlayerRegistrationSettings : BLRegistrationSettings
	{
		protected BLPlayerRegistrationSettings()
		{

		}

		protected BLPlayerRegistrationSettings(TRegistrationSettings transport, IServer server) : base(transport, server)
		{
			var protectionParts = new List<string>();

			// Each feature is checked against the given server, so the same transport can give
			// different text on different servers.
			if (FeatureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server))
			{
				protectionParts.Add("Email verification is " + GetStatusString(transport.emailConfirmation));
			}

			if (FeatureManager.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server))
			{
				protectionParts.Add("Phone verification is " + GetStatusString(transport.phoneVerification));
			}

			// Added without a feature check, so Protection is never empty for a transport-built
			// row. Example: a server with only the SMS feature, phone verification on and address
			// verification off gives two lines, "Phone verification is enabled" and then "Address
			// verification is disabled".
			protectionParts.Add("Address verification is " + GetStatusString(transport.addressVerification));

			if (FeatureManager.HasFeature(new Feature(FeatureKeys.SSN), server))
			{
				protectionParts.Add("SSN verification is " + GetStatusString(transport.ssnVerification));
			}

			Protection = string.Join(Environment.NewLine, protectionParts);
			RegistrationAvatar = AvatarsPackItemTransportConverter.Create(transport.avatarsPacksForNewPlayers, server);
		}

		/// <summary>
		/// The Feature attribute names only email and SMS with Or, though the memo text can also
		/// include address and SSN lines.
		/// </summary>
		[DisplayText("Data verification")]
		[CommonCategory]
		[MemoString]
		[Feature(FeatureOperator.Or, FeatureKeys.EMAIL_NOTIFICATION,
			FeatureKeys.SMS_NOTIFICATION
		)]
		public string Protection { get; private set; }

		[DisplayText("Registration avatar")]
		[CommonCategory]
		public IReadOnlyList<AvatarsPackItem> RegistrationAvatar { get; private set; }

		private static string GetStatusString(bool enabled)
		{
			return enabled ? "enabled" : "disabled";
		}

		public override string[] GetOrderProperties()
		{
			// Protection and RegistrationAvatar sit between Faces and the password strength entry.
			return new[] { "Faces", "Protection", "RegistrationAvatar", "PlayerPasswordStrengthThreshold", "RegistrationFieldMemo" };
		}
	}
}
