/*
 * Describes the search criteria for a device list report and turns them into a
 * TPlayerLoginDeviceListFilter for the transport layer. Each editable property wraps a private
 * field. GetTransport creates the transport object and hands it to InitFilter, which copies every
 * criterion across and then lets the base filter add its own settings. Player login and short ID
 * are upload lists bound to query filter selectors. Player IDs arrive through the Ids property of
 * IGUIDListFilter and are not serialized. GetOrderProperties names the user-facing properties in a
 * fixed order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;

[Serializable, Paging, ClassVersion("1.3")]
internal class BLDevicesListFilter : BLReportBaseFilter, IGUIDListFilter
{
	[SessionClientSelector(false)]
	private SessionClientSelector clientTypes;

	private BLBaseGUID deviceId;

	private BLDateTimeRange lastUsedDate;

	[DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
	private ListSelector operatingSystemTypes;

	[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
	private UploadFilterData<string> playerLogin;

	/// <summary>
	/// Marked NonSerialized, so player IDs set through Ids are lost when the filter is serialized
	/// and are null after deserialization. They must be assigned again before GetTransport is
	/// called if the report should be limited to those players.
	/// </summary>
	[NonSerialized]
	private BLGUIDList playerIds;

	[QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
	private UploadFilterData<int?> playerShortId;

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

	[FilterCategory]
	[DisplayText("Device ID")]
	[EditMaskString(EditMaskKeys.STR)]
	public string DeviceId
	{
		get
		{
			// The stored GUID is shown as a short string, and the setter parses text back into a
			// GUID, so the property round-trips through BLHelper rather than holding the typed
			// text.
			return BLHelper.GuidToShortString(deviceId);
		}
		set
		{
			deviceId = BLHelper.StringToGuid(value);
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

	[FilterCategory]
	[DisplayText("Client")]
	public SessionClientSelector ClientTypes
	{
		get
		{
			return clientTypes;
		}
		set
		{
			clientTypes = value;
		}
	}

	[FilterCategory]
	[DisplayText("OS")]
	public ListSelector OperatingSystemTypes
	{
		get
		{
			return operatingSystemTypes;
		}
		set
		{
			operatingSystemTypes = value;
		}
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

	/// <summary>
	/// Deserialization constructor. It passes the serialization data to the base constructor and
	/// adds no handling of its own, so playerIds stays null.
	/// </summary>
	public BLDevicesListFilter(SerializationInfo si, StreamingContext ctx)
		: base(si, ctx)
	{
	}

	public BLDevicesListFilter(IServer server)
		: base(server)
	{
	}

	protected BLDevicesListFilter()
	{
	}

	public override object GetTransport()
	{
		TPlayerLoginDeviceListFilter tPlayerLoginDeviceListFilter = new TPlayerLoginDeviceListFilter();
		// InitFilter's return value is ignored and the local object is returned, because
		// InitFilter fills the object it is given in place.
		InitFilter(tPlayerLoginDeviceListFilter);
		return tPlayerLoginDeviceListFilter;
	}

	protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
	{
		// The cast assumes callers pass a TPlayerLoginDeviceListFilter; any other TBaseFilter
		// throws InvalidCastException here.
		TPlayerLoginDeviceListFilter tPlayerLoginDeviceListFilter = (TPlayerLoginDeviceListFilter)baseFilter;
		tPlayerLoginDeviceListFilter.deviceId = TLConverter.PrepareGuid(deviceId);
		tPlayerLoginDeviceListFilter.lastUsedDate = TLConverter.PrepareDateRange(lastUsedDate, false);
		tPlayerLoginDeviceListFilter.idList = TLConverter.PrepareGUIDArray(playerIds);
		// The client selector is viewed as an IBaseMultiSelector of BLBaseGUID, so the same GUID
		// array conversion used for the OS list applies to it.
		tPlayerLoginDeviceListFilter.clientTypes = TLConverter.PrepareGUIDArray((IBaseMultiSelector<BLBaseGUID>)(object)clientTypes);
		tPlayerLoginDeviceListFilter.operatingSystemTypes = TLConverter.PrepareGUIDArray(operatingSystemTypes);
		// New login and short ID transport objects are created on every call and then filled from
		// the upload data, so values from an earlier transport are never reused.
		tPlayerLoginDeviceListFilter.login = new TPlayerLogin();
		SetUploadFilterData(PlayerLogin, tPlayerLoginDeviceListFilter.login);
		tPlayerLoginDeviceListFilter.shortId = new TPlayerShortId();
		SetUploadFilterData(PlayerShortId, tPlayerLoginDeviceListFilter.shortId);
		// Base settings are applied last, after all device criteria have been set on the
		// transport.
		return base.InitFilter(baseFilter);
	}

	public override string[] GetOrderProperties()
	{
		// Each entry must match a property name exactly; renaming a property without updating this
		// list breaks the match.
		return new string[6] { "LastUsedDate", "PlayerLogin", "PlayerShortId", "DeviceId", "ClientTypes", "OperatingSystemTypes" };
	}
}
