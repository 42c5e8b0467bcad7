/*
 * Wraps the server calls behind the contest setting editor: loading the editor config and a
 * setting, saving it, enabling or disabling it, and validating pocket cards. Each method issues
 * one SimplifiedServiceCall.AsyncCallTask against the server held by BaseRepository and returns
 * the resulting AsyncCallEventArgs. Two methods await the reply and, only when it is loaded,
 * replace its objects with an unwrapped value. Otherwise they pass the unloaded reply through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.CardsCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestSettingRepository : BaseRepository
    {
        public ContestSettingRepository(IServer server) : base(server) { }

        public Task<AsyncCallEventArgs> GetContestEditorConfig()
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CONTEST_EDITOR_CONFIG, server, typeof(ContestEditorConfig));
        }

        /// <summary>
        /// The reply is decoded as ContestSettingTransportConverter objects. On success the first
        /// one is unwrapped, so the caller receives a one-item list holding the ContestSetting
        /// itself. First throws if a loaded reply carries no objects.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetContestSetting(BLBaseGUID contestSettingId)
        {
            var args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CONTEST_SETTINGS_WIZARD, server, new object[] { contestSettingId },
                typeof(ContestSettingTransportConverter));
            if (!args.IsLoaded)
                return args;
            var setting = args.Objects.Cast<ContestSettingTransportConverter>().First();
            return new AsyncCallEventArgs(new List<ContestSetting> { setting.ContestSetting });
        }

        /// <summary>
        /// The setting is converted to its transport form with the server before sending. The reply
        /// is typed as ContestSettingsReport, like the enable and disable calls.
        /// </summary>
        public Task<AsyncCallEventArgs> SetContestSetting(ContestSetting leaderboardSetting)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_CONTEST_SETTINGS, server,
                new object[] { ContestSettingTransportConverter.CreateTransport(leaderboardSetting, server) }, typeof(ContestSettingsReport));
        }

        public Task<AsyncCallEventArgs> EnableContestSetting(BLBaseGUID contestSettingId, string timezoneId, DateTime? startDate, DateTime? finishDate)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ENABLE_CONTEST_SETTINGS, server, new object[]
            {
                new TEnableContestSettingsArgs
                {
                    timezone = new TTimezone { id = timezoneId },
                    settingsId = TLConverter.PrepareGuid(contestSettingId),
                    startDate = TLConverter.PrepareLocalDateTime(startDate),
                    finishDate = TLConverter.PrepareLocalDateTime(finishDate)
                }
            }, typeof(ContestSettingsReport));
        }

        /// <summary>
        /// Arguments are positional: the id, then the close flag, then the hide flag, so they must
        /// stay in this order.
        /// </summary>
        public Task<AsyncCallEventArgs> DisableContestSetting(BLBaseGUID contestSettingId, bool closeCurrentContest, bool hideCurrentContest)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DISABLE_CONTEST_SETTINGS, server, new object[]
            {
                TLConverter.PrepareGuid(contestSettingId), closeCurrentContest, hideCurrentContest
            }, typeof(ContestSettingsReport));
        }

        /// <summary>
        /// The six card fields are sent as positional arguments in this order. A loaded reply is
        /// read as a TBoolean whose value becomes the only object of the returned args, so the
        /// result carries a single bool.
        /// </summary>
        public async Task<AsyncCallEventArgs> ValidateSclPocketCards(SCLPocketCardsValidationArgs args)
        {
            var reply = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.VALIDATE_SCL_POCKET_CARDS, server, new object[]
            {
                args.GameType, args.Combination, 
                args.PocketCard1, args.PocketCard2, 
                args.PocketCardsSuited, args.PocketCardsPaired
            });
            if (reply.IsLoaded)
            {
                var response = reply.Objects.Cast<TBoolean>().First();
                return new AsyncCallEventArgs(new List<object> { response.value });
            }
            return reply;
        }
    }
}
