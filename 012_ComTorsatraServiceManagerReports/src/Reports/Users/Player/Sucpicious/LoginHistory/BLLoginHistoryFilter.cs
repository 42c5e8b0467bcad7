/*
 * Extends the player login history filter with a login date range, a player login upload list and
 * a short ID upload list. The login list is bound to the LoggedSessionPlayerLogin query filter key
 * rather than the plain player login key used by the device filter. GetOrderProperties lists
 * sixteen property names, and each must match a property name exactly.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;

[Serializable, Paging, ClassVersion("1.5")]
internal class BLLoginHistoryFilter : BLPlayerLoginHistoryFilter
{
	private BLDateTimeRange loginDatePeriod;

	[QueryFilterSelector(QueryFilterTypeKey.LoggedSessionPlayerLogin)]
	private UploadFilterData<string> playerLogin;

	[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
	private UploadFilterData<int?> playerShortId;

	[FilterCategory]
	[DisplayText("Login date")]
	public BLDateTimeRange LoginDatePeriod
	{
		get
		{
			return loginDatePeriod;
		}
		set
		{
			loginDatePeriod = value;
		}
	}

	[FilterCategory]
	[DisplayText("Player")]
	[EditMaskString(EditMaskKeys.EML)]
	[UploadFilterDataText("logins")]
	public UploadFilterData<string> PlayerLogin
	{
		get
		{
			return playerLogin;
		}
		set
		{
			playerLogin = value;
		}
	}

	[FilterCategory]
	[DisplayText("Short ID")]
	[Feature(FeatureKeys.SHORT_ID)]
	[EditMaskString(EditMaskKeys.INT)]
	[UploadFilterDataText("short IDs")]
	public UploadFilterData<int?> PlayerShortId
	{
		get
		{
			return playerShortId;
		}
		set
		{
			playerShortId = value;
		}
	}

	public BLLoginHistoryFilter(IServer server)
		: base(server)
	{
		// Only the server constructor applies the default range. A deserialized filter keeps
		// whatever range was stored, and the parameterless constructor leaves it null.
		loginDatePeriod = BLDateTimeRange.CreateDefaultRange();
	}

	public BLLoginHistoryFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
	{
	}

	protected BLLoginHistoryFilter()
	{
	}

	public override string[] GetOrderProperties()
	{
		return new string[16]
		{
			"LoginDatePeriod", "LogoutDate", "Faces", "PlayerLogin", "PlayerShortId", "IpAddress", "DeviceId", "LoginDeviceIds", "Clients", "OperatingSystems",
			"UserAgent", "LoginType", "Description", "CaptchaResult", "ThirdPartySoft", "WasBanned"
		};
	}
}
