/*
 * Reuses the device list filter unchanged except for GetOrderProperties, which lists only the
 * date, device, client and OS properties and leaves out player login and short ID.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;

[Serializable, Paging, ClassVersion("1.0")]
internal class PlayerDevicesListReportFilter : BLDevicesListFilter
{
	public PlayerDevicesListReportFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
	{
	}

	public PlayerDevicesListReportFilter(IServer server)
		: base(server)
	{
	}

	protected PlayerDevicesListReportFilter()
	{
	}

	public override string[] GetOrderProperties()
	{
		return new string[4] { "LastUsedDate", "DeviceId", "ClientTypes", "OperatingSystemTypes" };
	}
}
