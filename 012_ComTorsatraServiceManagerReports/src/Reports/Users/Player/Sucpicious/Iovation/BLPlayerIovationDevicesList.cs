/*
 * Maps one TPlayerIovationDevice transport record into a read-only row with player login, Iovation
 * device ID and last-use time. Each value is converted once in the constructor and exposed through
 * expression-bodied properties.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;

[ClassVersion("1.1")]
internal class BLPlayerIovationDevicesList : BLReportBase
{
	private readonly string playerLogin;

	private readonly DateTime lastUsed;

	private readonly string deviceId;

	[CommonCategory]
	[DisplayText("Player")]
	public string PlayerLogin => playerLogin;

	[CommonCategory]
	[DisplayText("Iovation device ID")]
	public string DeviceId => deviceId;

	[CommonCategory]
	[DisplayText("Last used")]
	[DisplayFormatString("G")]
	public DateTime LastUsed => lastUsed;

	public BLPlayerIovationDevicesList(TPlayerIovationDevice transport, IServer server)
		: base(transport, server)
	{
		// The transport device ID is turned into text before preparation, so this column holds a
		// string while the filter's DeviceId is a nullable long.
		deviceId = TLConverter.PrepareString(transport.deviceId.ToString());
		playerLogin = TLConverter.PrepareString(transport.loginName);
		lastUsed = TLConverterBase.GetDateTime(transport.lastUsedDate);
	}

	public override string GetCaption()
	{
		return "Iovation device";
	}

	public override string[] GetOrderProperties()
	{
		return new string[3] { "PlayerLogin", "DeviceId", "LastUsed" };
	}

	protected BLPlayerIovationDevicesList()
	{
	}
}
