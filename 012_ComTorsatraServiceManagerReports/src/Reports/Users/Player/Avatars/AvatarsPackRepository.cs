/*
 * Wraps the avatars-pack service calls for one server in async methods. Each method sends a
 * MethodIdCM request through SimplifiedServiceCall.AsyncCallTask and, for reads, has a converter
 * type turn the returned objects into domain types. Results depend on IsLoaded: reads return Empty
 * or EmptyList when it is false, and writes return it as a bool. Archive, Merge and Delete return
 * the raw call task, so callers learn only that it finished.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars;

public class AvatarsPackRepository : BaseRepository, IAvatarsPackRepository
{
	public AvatarsPackRepository(IServer server)
		: base(server)
	{
	}

	public async Task<CallResult<AvatarsPack>> Get(BLBaseGUID id)
	{
		// The converter type passed here is what the returned objects are cast to below.
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AVATARS_PACK_FOR_EDIT, base.server, new object[] { id }, typeof(AvatarsPackTransportConverter));
		// Single needs exactly one converted object when loaded; zero or several throw, while a
		// failed load gives CallResult.Empty.
		return asyncCallEventArgs.IsLoaded ? new CallResult<AvatarsPack>(asyncCallEventArgs.Objects.Cast<AvatarsPackTransportConverter>().Single().Pack) : CallResult<AvatarsPack>.Empty;
	}

	public async Task<bool> SetStandard(AvatarsPack pack)
	{
		// SetStandard and SetSystem send the same transport form of the pack and differ only in
		// the method id.
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_STANDARD_AVATARS_PACK, base.server, pack.ConvertToTransport());
		return asyncCallEventArgs.IsLoaded;
	}

	public async Task<bool> SetSystem(AvatarsPack pack)
	{
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_SYSTEM_AVATARS_PACK, base.server, pack.ConvertToTransport());
		return asyncCallEventArgs.IsLoaded;
	}

	public async Task<bool> Publish(BLBaseGUID[] packIds, LocalDateTime? archiveDate, DateTimeZone timeZone)
	{
		// All pack Guids go in one request together with an optional archive date and the time
		// zone it is read in; a null archiveDate is passed to PrepareLocalDateTime as is.
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.PUBLISH_AVATARS_PACKS, base.server, new TPublishAvatarsPacksArgs
		{
			guids = packIds.Select(TLConverter.PrepareGuid).ToArray(),
			archiveDate = TLConverter.PrepareLocalDateTime(archiveDate),
			timezone = DateTimeZoneTransportConverter.ConvertToTransport(timeZone)
		});
		return asyncCallEventArgs.IsLoaded;
	}

	public Task Archive(IReadOnlyCollection<BLBaseGUID> ids)
	{
		// The Guid collection is converted to a transport array in one call, and the load state is
		// not checked here.
		return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ARCHIVE_AVATARS_PACKS, base.server, TLConverter.PrepareGuidArray(ids));
	}

	public Task Merge(IReadOnlyCollection<BLBaseGUID> ids)
	{
		return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.MERGE_AVATARS_PACK, base.server, TLConverter.PrepareGuidArray(ids));
	}

	public Task Delete(IReadOnlyCollection<BLBaseGUID> ids)
	{
		return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_AVATARS_PACKS, base.server, TLConverter.PrepareGuidArray(ids));
	}

	public async Task<ListCallResult<PredefinedAvatarsSettingsPack>> GetSettings()
	{
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PREDEFINED_AVATARS_SETTINGS, base.server, typeof(PredefinedAvatarsSettingsTransportConverter));
		// Each converter yields one settings pack; the list keeps the server's order.
		return asyncCallEventArgs.IsLoaded ? new ListCallResult<PredefinedAvatarsSettingsPack>(asyncCallEventArgs.Objects.Cast<PredefinedAvatarsSettingsTransportConverter>().Select((PredefinedAvatarsSettingsTransportConverter converter) => converter.Value).ToList()) : ListCallResult<PredefinedAvatarsSettingsPack>.EmptyList;
	}

	public async Task<bool> SetSettings(IReadOnlyCollection<BLBaseGUID> ids)
	{
		// Sending the pack ids replaces the predefined-avatar settings with that set of ids.
		TSetPredefinedAvatarsSettingsArgs tSetPredefinedAvatarsSettingsArgs = new TSetPredefinedAvatarsSettingsArgs
		{
			packIds = TLConverter.PrepareGuidArray(ids)
		};
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PREDEFINED_AVATARS_SETTINGS, base.server, tSetPredefinedAvatarsSettingsArgs);
		return asyncCallEventArgs.IsLoaded;
	}

	public async Task<ListCallResult<AvatarsPackItem>> Find(string mask, bool onlyPublished, int maxResults)
	{
		// The mask, the published-only flag and maxResults go as positional arguments, so their
		// order must match the server method.
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AVATARS_PACK_COMBO_CONTENT, base.server, new object[] { mask, onlyPublished, maxResults }, typeof(AvatarsPackItemTransportConverter));
		// TotalRecords from the server is passed with the list, so the result carries the server's
		// total and not only the returned count.
		return asyncCallEventArgs.IsLoaded ? new ListCallResult<AvatarsPackItem>(asyncCallEventArgs.Objects.Cast<AvatarsPackItemTransportConverter>().Select((AvatarsPackItemTransportConverter converter) => converter.Value).ToList(), asyncCallEventArgs.TotalRecords) : ListCallResult<AvatarsPackItem>.EmptyList;
	}

	public async Task<ListCallResult<AvatarUsageStats>> GetStatistics()
	{
		AsyncCallEventArgs asyncCallEventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AVATARS_USAGE_STATISTICS, base.server);
		// Unlike the other reads, no converter type is given; raw TAvatarUsageStats objects are
		// converted one by one with the server.
		return asyncCallEventArgs.IsLoaded ? new ListCallResult<AvatarUsageStats>(asyncCallEventArgs.Objects.Cast<TAvatarUsageStats>().Select((TAvatarUsageStats stats) => AvatarUsageStatsTransportConverter.Create(stats, base.server)).ToList()) : ListCallResult<AvatarUsageStats>.EmptyList;
	}
}
