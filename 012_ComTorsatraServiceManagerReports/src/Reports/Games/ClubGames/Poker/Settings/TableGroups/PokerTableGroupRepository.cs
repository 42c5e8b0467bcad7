/*
 * Wraps three server calls for poker table group settings: load one setting by id, save a setting,
 * and close a table. Each call goes through SimplifiedServiceCall.AsyncCallTask with a method id,
 * the server, an argument array and a type. For loading, that type is the converter that decodes
 * the reply; for saving and closing, it is a report type.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class PokerTableGroupRepository : BaseRepository
    {
        public PokerTableGroupRepository(IServer server) : base(server)
        {
        }

        public async Task<CallResult<PokerTableGroupSetting>> GetPokerTableGroupSettingById(BLBaseGUID tableSettingId)
        {
            var call = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_TABLE_GROUP_SETTINGS_BY_ID,
                server,
                new object[]
                {
                    TLConverter.PrepareGuid(tableSettingId)
                },
                typeof(PokerTableGroupTransportConverter));

            // A call that did not load returns Empty. A loaded call with no objects would make
            // First throw.
            if (!call.IsLoaded) return CallResult<PokerTableGroupSetting>.Empty;

            return new CallResult<PokerTableGroupSetting>(call.Objects
                .Cast<PokerTableGroupTransportConverter>()
                .First()
                .PokerTableGroupSetting);
        }

        public Task<AsyncCallEventArgs> SetPokerTableGroupSetting(PokerTableGroupSetting setting)
        {
            var transport = PokerTableGroupTransportConverter.CreateTransport(
                setting,
                Constants.PokerTableAttributes,
                Constants.SharedTypes);

            // A setting with the Boost attribute is tied to the boost pools report. Any other
            // setting uses the table report.
            var reportType = setting.PokerTableAttributes.Contains(PokerTableAttribute.Boost)
                ? typeof(PokerBoostPoolsReport)
                : typeof(PokerTableReport);

            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_POKER_TABLE_GROUP_SETTINGS,
                server,
                new object[]
                {
                    transport
                },
                reportType);
        }

        /// <summary>
        /// The caller picks the report type passed with the call, and isForced is sent to the
        /// server as the second argument.
        /// </summary>
        public Task<AsyncCallEventArgs> ClosePokerTable(
            BLBaseGUID tableId,
            bool isForced,
            System.Type pokerTableGroupHistoryReportType)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CLOSE_POKER_TABLE,
                server,
                new object[]
                {
                    TLConverter.PrepareGuid(tableId),
                    isForced
                },
                pokerTableGroupHistoryReportType);
        }
    }
}
