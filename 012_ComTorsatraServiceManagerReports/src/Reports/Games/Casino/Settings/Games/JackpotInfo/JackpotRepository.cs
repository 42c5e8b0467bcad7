/*
 * Wraps the server calls used by the jackpot settings screens: name lookups, loading jackpots,
 * creating and updating tournament and bounty jackpots, and gold jackpot adjustments. Each method
 * builds a filter or argument object, converts it to transport form and issues an asynchronous
 * call against the server held by the base class. Some methods report through an event handler and
 * others return tasks. The bounty methods convert the raw reply into a CallResult. Server
 * constants are cached at construction and supply jackpot type ids and bounty conversion data.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal class JackpotRepository : BaseRepository
	{
		/// <summary>
		/// Constants for this server, read once; they supply the windfall type id and are needed to
		/// convert bounty jackpots to transport form.
		/// </summary>
		private readonly BLConstants constants;

		public JackpotRepository(IServer server) : base(server)
		{
			constants = SessionDataCache.Instance[server].Constants;
		}

		/// <summary>
		/// Returns the name list filtered by any mix of jackpot types, game types, the cash wallet
		/// flag and statuses, with no id restriction.
		/// </summary>
		public Task<DictionaryServiceResult<BLEntityItem>> GetJackpotNames(BLBaseGUID[] jackpotTypes,
			BLBaseGUID[] bbjGameTypes, bool? cashWallet, BLBaseGUID[] statuses)
		{
			return GetJackpotNames(jackpotTypes, bbjGameTypes, cashWallet, statuses, null);
		}

		/// <summary>
		/// A single-name lookup: all list criteria are null and only the id is set.
		/// </summary>
		public Task<DictionaryServiceResult<BLEntityItem>> GetJackpotName(BLBaseGUID id)
		{
			return GetJackpotNames(null, null, null, null, id);
		}

		/// <summary>
		/// Shared by both public lookups; null criteria are put into the filter as they are.
		/// </summary>
		private Task<DictionaryServiceResult<BLEntityItem>> GetJackpotNames(BLBaseGUID[] jackpotTypes,
			BLBaseGUID[] bbjGameTypes, bool? cashWallet, BLBaseGUID[] statuses, BLBaseGUID jackpotId)
		{
			BLJackpotNameListFilter filter = new BLJackpotNameListFilter
			{
				JackpotTypes = jackpotTypes,
				BBJGameTypes = bbjGameTypes,
				CashWallet = cashWallet,
				Statuses = statuses,
				Id = jackpotId
			};

			return DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(
				DictionaryServiceMethodIdCM.GET_JACKPOT_NAME_LIST, server, filter.CreateTransport());
		}

		public Task<AsyncCallEventArgs> GetJackpot(BLBaseGUID id)
		{
			// The id is sent as its raw GUID and the reply is typed as jackpot info.
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_JACKPOT, server, new object[] {id.GetGuid()}, typeof(BLJackpotInfo));
		}

		public void GetWindfallJackpot(BLBaseGUID windfallSettingsId, System.EventHandler<AsyncCallEventArgs> handler)
		{
			BLJackpotType jackpotType = constants.JackpotType;
			GetJackpot<BLWindfallJackpot>(jackpotType.WindfallJackpot, windfallSettingsId, handler);
		}

		private void GetJackpot<T>(BLBaseGUID jackpotType, BLBaseGUID referenceId,
			System.EventHandler<AsyncCallEventArgs> handler)
		{
			// Filters only by type and reference id; the other two criteria are null.
			BLJackpotFilter filter = new BLJackpotFilter(jackpotType, referenceId, null, null);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_JACKPOTS_LIST, server,
				new object[] {filter.CreateTransport()}, typeof(T), handler);
		}

		public void CreateTournamentJackpot(BLBaseLogicTransportable<TJackpot> jackpot,
			System.EventHandler<AsyncCallEventArgs> handler)
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.CREATE_TOURNAMENT_JACKPOT, server,
				new object[] {jackpot.CreateTransport()}, typeof(BLJackpotInfo), handler);
		}

		public void SetJackpot(BLBaseLogicTransportable<TJackpot> jackpot, string comment,
			System.EventHandler<AsyncCallEventArgs> handler)
		{
			BLSetJackpotArgs args = new BLSetJackpotArgs(jackpot.CreateTransport(), comment);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_JACKPOT, server, new object[] {args.CreateTransport()}, typeof(BLJackpotInfo), handler);
		}

		public Task<AsyncCallEventArgs> SetGoldJackpotAdjustment(BLGoldJackpotAdjustmentArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_GOLD_JACKPOT_ADJUSTMENT, server,
				new object[] {args.CreateTransport()}, typeof(BLJackpotInfo));
		}

		public async Task<CallResult<BLJackpotInfo>> CreateBountyJackpot(BountyJackpot jackpot)
		{
			AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_BOUNTY_JACKPOT, server,
				new object[] {BountyJackpotTransportConverter.CreateTransport(jackpot, constants)}, typeof(BLJackpotInfo));

			// A loaded reply must carry exactly one created jackpot in Objects, or Single throws;
			// a call that did not load yields the empty result.
			return args.IsLoaded
				? new CallResult<BLJackpotInfo>(args.Objects.Cast<BLJackpotInfo>().Single())
				: CallResult<BLJackpotInfo>.Empty;
		}

		public async Task<CallResult<BLJackpotInfo>> SetJackpot(BountyJackpot jackpot)
		{
			// Sent with an empty comment, unlike the handler-based overload, which takes one.
			var args = new BLSetJackpotArgs(BountyJackpotTransportConverter.CreateTransport(jackpot, constants), string.Empty);
			AsyncCallEventArgs eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_JACKPOT, server,
				new object[] {args.CreateTransport()}, typeof(BLJackpotInfo));

			// The updated jackpot is read from ChangedObjects rather than Objects, again expecting
			// exactly one.
			return eventArgs.IsLoaded
				? new CallResult<BLJackpotInfo>(eventArgs.ChangedObjects.Cast<BLJackpotInfo>().Single())
				: CallResult<BLJackpotInfo>.Empty;
		}
	}
}
