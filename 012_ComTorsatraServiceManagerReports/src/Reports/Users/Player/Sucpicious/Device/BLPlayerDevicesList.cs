/*
 * Turns one TPlayerLoginDevice transport record into a read-only report row showing player,
 * device, last-use time, client, OS and user agent. The constructor converts each transport field
 * through TLConverter helpers. It turns the client and OS type GUIDs into display names by looking
 * them up in shared dictionaries fetched for the given server.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;

[ClassVersion("1.2")]
internal class BLPlayerDevicesList : BLReportBase
{
	[CommonCategory]
	[DisplayText("Short ID")]
	[Feature(FeatureKeys.SHORT_ID)]
	public ShortId ShortId { get; }

	[CommonCategory]
	[DisplayText("Player")]
	public string PlayerLogin { get; }

	[CommonCategory]
	[DisplayText("Device ID")]
	public BLBaseGUID DeviceId { get; }

	[CommonCategory]
	[DisplayText("Last used")]
	[DisplayFormatString("G")]
	public DateTime LastUsed { get; }

	[CommonCategory]
	[DisplayText("Client")]
	public string Client { get; }

	[CommonCategory]
	[DisplayText("OS")]
	public string OperatingSystem { get; }

	[CommonCategory]
	[DisplayText("User agent")]
	public string UserAgent { get; }

	protected BLPlayerDevicesList()
	{
	}

	protected BLPlayerDevicesList(TPlayerLoginDevice transport, IServer server)
		: base(transport, server)
	{
		ShortId = new ShortId(transport.shortId);
		PlayerLogin = TLConverter.PrepareString(transport.loginName);
		DeviceId = TLConverterBase.GetBaseGUID(transport.deviceId);
		UserAgent = TLConverter.PrepareString(transport.lastUserAgent);
		LastUsed = TLConverterBase.GetDateTime(transport.lastUsedDate);
		BLBaseGUID clientTypeId = TLConverterBase.GetBaseGUID(transport.lastClientType);
		// The client GUID is resolved through the session-client dictionary. The OS column below
		// uses the same dictionary key as the filter's OS selector, so row values match the filter
		// options.
		Client = AllDictionaries.Instance.GetDictionary("DYID_SESSION_CLIENT", server)[clientTypeId];
		BLBaseGUID operatingSystemTypeId = TLConverterBase.GetBaseGUID(transport.lastOperatingSystemType);
		OperatingSystem = AllDictionaries.Instance.GetDictionary("DYID_OPERATING_SYSTEM_TYPE", server)[operatingSystemTypeId];
	}

	public override string GetCaption()
	{
		return "Devices list";
	}

	public override string[] GetOrderProperties()
	{
		return new string[7] { "ShortId", "PlayerLogin", "DeviceId", "LastUsed", "Client", "OperatingSystem", "UserAgent" };
	}
}
