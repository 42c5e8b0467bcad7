/*
 * Holds the Iovation device search criteria: an optional numeric device ID, a last-used date range
 * and a list of player IDs supplied through IGUIDListFilter. GetTransport creates a
 * TPlayerIovationDeviceListFilter and calls InitFilter, which copies the criteria and then applies
 * the base settings. Because InitFilter only fills fields on the object it receives, a subclass
 * can set extra transport fields before calling it.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;

[Serializable, Paging, ClassVersion("1.1")]
internal class BLPlayerIovationDevicesListFilter : BLReportBaseFilter, IGUIDListFilter
{
	/// <summary>
	/// Not serialized, so the ID list is null after deserialization and must be assigned again
	/// through Ids before a transport is built.
	/// </summary>
	[NonSerialized]
	private BLGUIDList playerIds;

	private long? deviceId;

	private BLDateTimeRange lastUsedDate;

	[FilterCategory]
	[DisplayText("Iovation device ID")]
	public long? DeviceId
	{
		get
		{
			return deviceId;
		}
		set
		{
			deviceId = value;
		}
	}

	[FilterCategory]
	[DisplayText("Last used")]
	public BLDateTimeRange LastUsedDate
	{
		get
		{
			return lastUsedDate;
		}
		set
		{
			lastUsedDate = value;
		}
	}

	public BLPlayerIovationDevicesListFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
	{
	}

	public BLPlayerIovationDevicesListFilter(IServer server)
		: base(server)
	{
	}

	public override object GetTransport()
	{
		TPlayerIovationDeviceListFilter tPlayerIovationDeviceListFilter = new TPlayerIovationDeviceListFilter();
		InitFilter(tPlayerIovationDeviceListFilter);
		return tPlayerIovationDeviceListFilter;
	}

	public BLGUIDList Ids
	{
		get
		{
			return playerIds;
		}
		set
		{
			playerIds = value;
		}
	}

	protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
	{
		TPlayerIovationDeviceListFilter tPlayerIovationDeviceListFilter = (TPlayerIovationDeviceListFilter)baseFilter;
		// Copied as is, so a null device ID reaches the transport as null. The date range and ID
		// list, by contrast, go through TLConverter.
		tPlayerIovationDeviceListFilter.deviceId = deviceId;
		tPlayerIovationDeviceListFilter.lastUsedDate = TLConverter.PrepareDateRange(lastUsedDate, false);
		tPlayerIovationDeviceListFilter.idList = TLConverter.PrepareGUIDArray(playerIds);
		return base.InitFilter(baseFilter);
	}

	public override string[] GetOrderProperties()
	{
		return new string[2] { "LastUsedDate", "DeviceId" };
	}

	protected BLPlayerIovationDevicesListFilter()
	{
	}
}
