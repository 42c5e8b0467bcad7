/*
 * Gives every clan-related server call a typed method. Each method passes a MethodIdCM identifier,
 * the server and its arguments in transport form to SimplifiedServiceCall.AsyncCallTask. The read
 * methods await the call and, once it has loaded, replace the transport converter objects with
 * domain objects in a new AsyncCallEventArgs. The write methods return the call's task unchanged.
 * The trailing type arguments differ: reads pass the converter type that their results are cast
 * to, and writes pass report types such as MemberReport or ClanListReport. The server given to the
 * constructor is handed to the base repository, and every call reads it back as server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Accounting;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Find.Member.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers.Transport;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans
{
    internal class ClansRepository : BaseRepository
    {
        public ClansRepository(IServer server) : base(server) { }

        /// <summary>
        /// Awaits the call. If it has not loaded, the original result is returned unchanged, so
        /// callers see the failed state as produced. Otherwise each
        /// GeneralClansSettingsTransportConverter is replaced by its Settings, while ChangedObjects
        /// and TotalRecords are carried over.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetGeneralClanSettings()
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_GENERAL_CLANS_SETTINGS, server, typeof(GeneralClansSettingsTransportConverter));

            if (!result.IsLoaded)
                return result;

            return new AsyncCallEventArgs(result.Objects
                .Cast<GeneralClansSettingsTransportConverter>()
                .Select(converter => converter.Settings)
                .ToList(), result.ChangedObjects, result.TotalRecords, null);
        }

        /// <summary>
        /// This method is not async, so an exception thrown by ConvertToTransport reaches the
        /// caller directly rather than through the returned task.
        /// </summary>
        public Task<AsyncCallEventArgs> SetGeneralClanSettings(GeneralClansSettings settings)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_GENERAL_CLANS_SETTINGS, server, 
                new object[]
                {
                    GeneralClansSettingsTransportConverter.ConvertToTransport(settings)
                },
                typeof(GeneralClansSettingsReport));
        }

        /// <summary>
        /// GetClanForEdit and GetClan share one private helper and differ only in the method id
        /// sent.
        /// </summary>
        public Task<AsyncCallEventArgs> GetClanForEdit(BLBaseGUID clanId)
        {
            return GetClan(MethodIdCM.GET_CLAN_FOR_EDIT, clanId);
        }

        public Task<AsyncCallEventArgs> GetClan(BLBaseGUID clanId)
        {
            return GetClan(MethodIdCM.GET_CLAN, clanId);
        }

        /// <summary>
        /// Same unwrap pattern as GetGeneralClanSettings, with ClanTransportConverter giving Clan.
        /// For example, two converters in Objects give a two-item list of Clan.
        /// </summary>
        private async Task<AsyncCallEventArgs> GetClan(MethodId methodId, BLBaseGUID clanId)
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(
                methodId, server, new object[]
                {
                    clanId,
                },
                typeof(ClanTransportConverter));

            if (!result.IsLoaded)
                return result;

            return new AsyncCallEventArgs(result.Objects
                .Cast<ClanTransportConverter>()
                .Select(converter => converter.Clan)
                .ToList(), result.ChangedObjects, result.TotalRecords, null);
        }

        /// <summary>
        /// SetClan, DeleteClan and MakeClanBalalanceAdjustment all pass the same pair,
        /// ClanListReport and ClanInfoReport.
        /// </summary>
        public Task<AsyncCallEventArgs> SetClan(Clan clan)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SET_CLAN, server,
                new object[]
                {
                    ClanTransportConverter.CreateTransport(clan),
                },
                new[]
                {
                    typeof(ClanListReport),
                    typeof(ClanInfoReport),
                });
        }

        public Task<AsyncCallEventArgs> DeleteClan(BLBaseGUID clanId)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.DELETE_CLAN, server,
                new object[]
                {
                    clanId,
                },
                new[]
                {
                    typeof(ClanListReport),
                    typeof(ClanInfoReport),
                });
        }

        /// <summary>
        /// The ids go over as one array built by PrepareGUIDArray. DeclineJoiningRequests has the
        /// same shape and differs only in the method id.
        /// </summary>
        public Task<AsyncCallEventArgs> ApproveJoiningRequests(ICollection<BLBaseGUID> requestIds)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.APPROVE_CLAN_JOINING_REQUESTS, server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(requestIds),
                },
                typeof(JoiningRequestReport));
        }

        public Task<AsyncCallEventArgs> DeclineJoiningRequests(ICollection<BLBaseGUID> requestIds)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.DECLINE_CLAN_JOINING_REQUESTS, server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(requestIds),
                },
                typeof(JoiningRequestReport));
        }

        /// <summary>
        /// ActivateMembers, ExcludeMembers, AppointMembers and JoinPlayer all pass MemberReport and
        /// differ in method id and arguments.
        /// </summary>
        public Task<AsyncCallEventArgs> ActivateMembers(ICollection<BLBaseGUID> memberIds)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.ACTIVATE_CLAN_MEMBERS, server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(memberIds),
                },
                typeof(MemberReport));
        }

        public Task<AsyncCallEventArgs> ExcludeMembers(ICollection<BLBaseGUID> memberIds)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.EXCLUDE_MEMBERS_FROM_CLAN, server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(memberIds),
                },
                typeof(MemberReport));
        }

        public Task<AsyncCallEventArgs> AppointMembers(ICollection<BLBaseGUID> memberIds, ClanMemberRole role)
        {
            // A new ClanMemberRoleEnumConverter is built over Constants.ClanMemberRoles on each
            // call. It turns the role into the id the server expects, which is sent after the
            // member id array.
            var converter = new ClanMemberRoleEnumConverter(Constants.ClanMemberRoles);
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.APPOINT_CLAN_MEMBERS_TO_ROLE, server,
                new object[]
                {
                    TLConverter.PrepareGUIDArray(memberIds),
                    converter.CreateId(role)
                },
                typeof(MemberReport));
        }

        public Task<AsyncCallEventArgs> JoinPlayer(JoinPlayerToClanArgs args)
        {
            // Unlike the other argument converters, this one also takes the server.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.JOIN_PLAYER_TO_CLAN, server,
                new object[]
                {
                    JoinPlayerToClanArgsTransportConverter.ConvertToTransport(args, server),
                },
                typeof(MemberReport));
        }

        public Task<AsyncCallEventArgs> CreateTable(CreateClanTableArgs args)
        {
            // This is the only call here with no type argument after its arguments.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.CREATE_CLAN_TABLE, server,
                new object[]
                {
                    CreateClanTableArgsTransportConverter.ConvertToTransport(args),
                });
        }

        /// <summary>
        /// Same unwrap pattern, with ClanTableSettingsTransportConverter giving Settings for the
        /// one requested table id.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetTableSettings(BLBaseGUID tableId)
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_CLAN_POKER_TABLE_SETTINGS, server,
                new object[]
                {
                    tableId,
                },
                typeof(ClanTableSettingsTransportConverter));

            if (!result.IsLoaded)
                return result;

            return new AsyncCallEventArgs(result.Objects
                .Cast<ClanTableSettingsTransportConverter>()
                .Select(converter => converter.Settings)
                .ToList(), result.ChangedObjects, result.TotalRecords, null);
        }

        public async Task<AsyncCallEventArgs> FindClanMembers(FindClanMemberArgs args)
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.SEARCH_CLAN_MEMBERS, server,
                new object[]
                {
                    FindClanMemberArgsTransportConverter.ConvertToTransport(args),
                },
                typeof(FindClanMemberResultTransportConverter));

            if (!result.IsLoaded)
                return result;

            // Single() requires exactly one result converter and throws on zero or more than one.
            var members = result.Objects
                .Cast<FindClanMemberResultTransportConverter>()
                .Single()
                .Result;

            // The total comes from the search result's TotalCount, not from result.TotalRecords.
            // Members is passed on as the object list.
            return new AsyncCallEventArgs(members.Members, result.ChangedObjects, members.TotalCount, null);
        }

        public Task<AsyncCallEventArgs> MakeClanTransfer(MakeClanTransferArgs args)
        {
            // The transfer arguments are converted before the call. ClanTransferReport is the only
            // type passed.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.MAKE_CLAN_TRANSFER, server,
                new object[]
                {
                    MakeClanTransferArgsTransportConverter.ConvertToTransport(args),
                },
                typeof(ClanTransferReport));
        }

        /// <summary>
        /// The balance adjustment args are converted before the call. The same ClanListReport and
        /// ClanInfoReport pair as SetClan is passed.
        /// </summary>
        public Task<AsyncCallEventArgs> MakeClanBalalanceAdjustment(MakeClanBalanceAdjustmentArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.MAKE_CLAN_BALANCE_ADJUSTMENT, server,
                new object[]
                {
                    MakeClanBalanceAdjustmentArgsTransportConverter.ConvertToTransport(args),
                },
                new[]
                {
                    typeof(ClanListReport),
                    typeof(ClanInfoReport),
                });
        }
    }
}
