/*
 * Converts a player's personal data in both directions between the transport form and the editable
 * PlayerPersonal object. The constructor reads a transport record and resolves status and language
 * name through a session context built from the server. The static ConvertToTransport goes the
 * other way for saving. That reverse direction does not write back the avatar, login, status,
 * trusted flag or language.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo.Transport
{
	internal class PlayerPersonalTransportConverter
	{
		public PlayerPersonalTransportConverter(TPlayerPersonal player, IServer server)
		{
			var sessionContext = new SessionContext(server);
			var id = player.guid.GetBaseGUID();
			// A missing avatar object gives a null image instead of an exception.
			var avatar = player.avatar?.imageValue;
			var status = new PlayerStatusEnumConverter(sessionContext.Constants.PlayerStatus).CreateEnum(player.status);
			var languageName = sessionContext.SessionData.LanguageNames[player.language.Create()];

			// Sex and country stay as GUIDs here, while the read-only report resolves them to
			// display text; the birthday may stay null.
			Value = new PlayerPersonal(id, avatar, 
				player.login, status, player.trusted, languageName)
			{ Face = player.face,
				Nickname = player.nickname,
				Email = player.email,
        EmailVerified = player.emailVerified,
				Phone = player.phone,
        PhoneVerified = player.phoneVerified,
				Ssn = player.ssn,
        SsnVerified = player.ssnVerified,				
				FirstName = player.firstName,
				LastName = player.lastName,
				Birthday = TLConverter.GetBirthday(player.birthday),
				SexId = player.sex.GetBaseGUID(),
				Address = player.address,
        AddressVerified = player.addressVerified,
				City = player.city,
				State = player.state,
				ZipCode = player.zipcode,
				CountryId = player.country.GetBaseGUID(),
			};
		}

		public PlayerPersonal Value { get; }

	  public static TPlayerPersonal ConvertToTransport(PlayerPersonal player, IServer server)
	  {
			TPlayerPersonal result = new TPlayerPersonal();
			result.guid = TLConverter.PrepareGuid(player.Id);
			// The face is copied as is, while the other text fields pass through PrepareString.
			result.face = player.Face;
			result.nickname = TLConverter.PrepareString(player.Nickname);
			result.email = TLConverter.PrepareString(player.Email);
			result.emailVerified = player.EmailVerified;
			result.phone = TLConverter.PrepareString(player.Phone);
			result.phoneVerified = player.PhoneVerified;
			result.ssn = TLConverter.PrepareString(player.Ssn);
			result.ssnVerified = player.SsnVerified;
			result.firstName = TLConverter.PrepareString(player.FirstName);
			result.lastName = TLConverter.PrepareString(player.LastName);
			result.birthday = TLConverter.PrepareBirthday(player.Birthday);
			result.sex = TLConverter.PrepareGuid(player.SexId);
			result.address = TLConverter.PrepareString(player.Address);
			result.addressVerified = player.AddressVerified;
			result.city = TLConverter.PrepareString(player.City);
			result.state = TLConverter.PrepareString(player.State);
			result.zipcode = TLConverter.PrepareString(player.ZipCode);
			result.country = TLConverter.PrepareGuid(player.CountryId);

			return result;
	  }
	}
}
