/*
 * Wraps the server calls for tags. One call fetches every tag already in use. Two others send tag
 * lists for table groups or for poker tournament settings after converting them to transport
 * records.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;

internal class UsedTagsRepository : BaseRepository
{
    public UsedTagsRepository(IServer server) : base(server)
    {
    }

    public async Task<ListCallResult<string>> LoadUsedTags()
    {
        var args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_USED_TAGS, server, typeof(BLStrings));

        // When the call loads, the first returned BLStrings carries the tag list; otherwise the
        // shared empty list result is returned.
        return args.IsLoaded
            ? new ListCallResult<string>(args.Objects.Cast<BLStrings>().First().Strings)
            : ListCallResult<string>.EmptyList;
    }

    public async Task<AsyncCallEventArgs> UpdateTableGroupTags(IReadOnlyList<SettingTags> settingTagsList)
    {
        // The converted array is wrapped in an object array as the call's single argument.
        return await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_TABLE_GROUP_TAGS, server, new object[] { settingTagsList.ConvertToTransport() });
    }

    public async Task<AsyncCallEventArgs> UpdatePokerTournamentSettingsTags(IReadOnlyList<SettingTags> settingTagsList)
    {
        return await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_POKER_TOURNAMENT_SETTINGS_TAGS, server, new object[] { settingTagsList.ConvertToTransport() });
    }
}
