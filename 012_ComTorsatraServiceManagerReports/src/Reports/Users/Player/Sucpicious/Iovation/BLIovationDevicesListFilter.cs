/*
 * Adds a player login mask to the Iovation device filter. GetTransport sets loginMask on a new
 * TPlayerIovationDeviceListFilter first, then passes it to the inherited InitFilter, which adds
 * the device ID, date range and player IDs.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;

[Serializable, Paging, ClassVersion("1.1")]
internal class BLIovationDevicesListFilter : BLPlayerIovationDevicesListFilter
{
	private string playerLogin;

	[FilterCategory]
	[DisplayText("Player")]
	[EditMaskString(EditMaskKeys.IOEML)]
	public string PlayerLogin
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

	public BLIovationDevicesListFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
	{
	}

	public BLIovationDevicesListFilter(IServer server)
		: base(server)
	{
	}

	public override object GetTransport()
	{
		TPlayerIovationDeviceListFilter tPlayerIovationDeviceListFilter = new TPlayerIovationDeviceListFilter
		{
			loginMask = TLConverter.PrepareString(playerLogin)
		};
		// Unlike the base GetTransport, this returns InitFilter's result instead of the local
		// object.
		return InitFilter(tPlayerIovationDeviceListFilter);
	}

	public override string[] GetOrderProperties()
	{
		return new string[3] { "LastUsedDate", "PlayerLogin", "DeviceId" };
	}

	protected BLIovationDevicesListFilter()
	{
	}
}
