/*
 * Drives the change-player-status dialog. The constructors build a ChangePlayerStatusBean from the
 * action type, the target player GUIDs and the server's feature flags. Call then shows the form
 * and loads extra data through a serial chain of server calls, whose results are written into the
 * same bean. The bean is the only channel to the form: data arrives through its properties and the
 * OnDataLoaded, OnEmailTemplatesLoaded and OnSaved callbacks, and the form starts Save through the
 * bean's Save delegate. Save packs the user's choices into BLChangePlayerStatusArgs and sends a
 * lock, restrict or unlock request, using the suspicious-list variant when flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class ChangePlayerStatusActionLogic
	{
		/// <summary>
		/// Shared with the form; every loader callback and Save read or write it.
		/// </summary>
		private readonly ChangePlayerStatusBean bean;
		private readonly ICollection<BLBaseGUID> playerIds;
		private readonly bool suspicious;
		private readonly IServer server;

		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;
		/// <summary>
		/// Created in Call rather than in a constructor, so LoadEmailTemplates depends on Call
		/// having run first.
		/// </summary>
		private EmailTemplateRepository emailTemplateRepository;

		/// <summary>
		/// This overload chains to the private one, which chains to the GUID-collection one, so the
		/// bean already exists when this body sets the active flag and the reactivation date.
		/// </summary>
		public ChangePlayerStatusActionLogic(ChangePlayerStatusBean.ActionTypes actionType, BLPlayer player,
			bool suspicious, IServer server) : this(actionType, player.Guid, player.Account, player.Status, suspicious,
			server)
		{
			BLPlayerStatus playerStatuses = SessionDataCache.Instance[server].Constants.PlayerStatus;

			this.bean.IsPlayerActive = object.Equals(playerStatuses.Active, player.Status);
			// Converted to local time for the form; Save converts it back with GetUtc.
			this.bean.ReactivationDate = TimeZoneManager.Instance.GetLocal(player.ReactivateDate);
		}

		/// <summary>
		/// Always passes suspicious as false, and leaves IsPlayerActive and ReactivationDate unset.
		/// </summary>
		public ChangePlayerStatusActionLogic(ChangePlayerStatusBean.ActionTypes actionType,
			BLPublicPlayerInfo player, IServer server) : this(actionType, player.Guid, player.Login, player.StatusId,
				false, server)
		{
		}

		/// <summary>
		/// Wraps the single GUID in a one-element array, so PlayersCount is 1 and IsSinglePlayer is
		/// true.
		/// </summary>
		private ChangePlayerStatusActionLogic(ChangePlayerStatusBean.ActionTypes actionType, BLBaseGUID playerId,
			string playerLogin, BLBaseGUID playerStatus, bool suspicious, IServer server) : this(actionType,
			new[] { playerId }, suspicious, server)
		{
			this.bean.PlayerLogin = playerLogin;
			this.bean.PlayerStatus = AllDictionaries.Instance.GetDictionary("DYID_PLAYER_STATUS", server)[playerStatus];
		}

		public ChangePlayerStatusActionLogic(ChangePlayerStatusBean.ActionTypes actionType,
			ICollection<BLBaseGUID> playerIds, bool suspicious, IServer server)
		{
			this.playerIds = playerIds;
			this.suspicious = suspicious;
			this.server = server;

			this.sessionData = SessionDataCache.Instance[server];
			this.constants = this.sessionData.Constants;

			this.bean = new ChangePlayerStatusBean
				        {
					        Server = server,
					        ActionType = actionType,
					        FormatProvider = SessionDataCache.Instance[server].ServerFormatProvider,
					        FeatureEmailNotification = FeatureManager.Instance.HasFeature(
						        new Feature(FeatureKeys.EMAIL_NOTIFICATION), server),
					        FeatureCashouts =
						        FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASHOUTS), server),
					        FeatureLockedBonuses = FeatureManager.Instance.HasFeature(
						        new Feature(FeatureKeys.LOCKED_BONUSES), server),
					        FeatureBlackList =
						        FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.BLACK_LIST), server),
					        PlayersCount = playerIds.Count,
					        Save = this.Save
				        };

			// For one player, BlackListRecords stays unset here and is filled by the black-list
			// call queued in Call.
			if (this.bean.IsSinglePlayer)
			{
				return;
			}

			BLBlackListTypes blackListTypes = this.constants.BlackListTypes;
			IDictionary<BLBaseGUID, string> dictionary =
				AllDictionaries.Instance.GetDictionary("DYID_BLACK_LIST_TYPES", server);

			// For several players, the offered records are the black-list type keys for which
			// IsPlayerGroup returns true, each wrapped in a BLBlackListRecordType.
			this.bean.BlackListRecords = dictionary.Keys.Where(blackListTypes.IsPlayerGroup).Select(id =>
				new BLBlackListRecordType(id, server)).ToList();
		}

		public void Call()
		{
			this.emailTemplateRepository = new EmailTemplateRepository(server);

			// The form is shown before any data is requested; it learns that loading has finished
			// only through OnDataLoaded.
			ChangePlayerStatusForm form = new ChangePlayerStatusForm(bean);
			form.Show();

			ICollection<MethodCallInfo> calls = new List<MethodCallInfo>();

			// One player: black-list records if that feature is on, then player details unless the
			// action is unlock. Several players: only the per-status counts.
			if (this.bean.IsSinglePlayer)
			{
				if (this.bean.FeatureBlackList)
				{
					calls.Add(GetBlackListMethod());
				}

				// For unlock, PlayerStatus and the other details keep the values set by the
				// constructor.
				if (!this.bean.IsUnlockAction)
				{
					calls.Add(GetPlayerForChangeStatus());
				}
			}
			else
			{
				calls.Add(GetPlayersForChangeStatus());
			}

			new MethodsSerialCall(server, OnCompleteAll, calls).Call();
		}

		private void OnCompleteAll(bool isLoaded)
		{
			// Invoked without a null check, so the form must assign OnDataLoaded before loading
			// completes.
			this.bean.OnDataLoaded.Invoke(isLoaded);
		}

		private MethodCallInfo GetBlackListMethod()
		{
			return new MethodCallInfo(MethodIdCM.GET_BLACK_LIST_ANALIZER, new object[] { new TBlackListFilter
				                                                              {
					                                                              players =
						                                                              TLConverter.PrepareGUIDArray(
							                                                              this.playerIds)
				                                                              } }, typeof(BLBlackListRecordType),
				OnBlackListLoaded);
		}

		private void OnBlackListLoaded(AsyncCallEventArgs eventArgs)
		{
			// Replaces the list outright; the player-details callback later appends to this list.
			this.bean.BlackListRecords =
				eventArgs.Objects.Cast<BLBlackListRecordType>().ToList();
		}

		private MethodCallInfo GetPlayerForChangeStatus()
		{
			// Only the first GUID is sent, which is enough because this call is queued only when
			// IsSinglePlayer is true.
			return new MethodCallInfo(MethodIdCM.GET_PLAYER_FOR_CHANGE_STATUS,
				new object[] { this.playerIds.First().GetGuid() }, typeof(BLPlayerForChangeStatus), OnPlayerForChangeStatusLoaded);
		}

		private void OnPlayerForChangeStatusLoaded(AsyncCallEventArgs eventArgs)
		{
			// On failure the bean keeps its constructor values.
			if (!eventArgs.IsLoaded)
			{
				return;
			}

			BLPlayerForChangeStatus info = eventArgs.Objects.Cast<BLPlayerForChangeStatus>().First();

			BLPlayerStatus playerStatuses = this.constants.PlayerStatus;

			this.bean.PlayerStatus =
				AllDictionaries.Instance.GetDictionary("DYID_PLAYER_STATUS", server)[info.Status];

			// True when the requested status equals the current one, for example Lock on a player
			// who is already Locked. It is never set for unlock, because this call is not queued
			// for that action.
			this.bean.PlayerAlreadyHasStatus =
				this.bean.IsLockAction && playerStatuses.Locked.Equals(info.Status) ||
				this.bean.IsRestrictAction && playerStatuses.Restricted.Equals(info.Status);

			this.bean.IsPlayerActive = object.Equals(playerStatuses.Active, info.Status);
			// Assigned as delivered, with no GetLocal conversion, and it overwrites the
			// constructor's value.
			this.bean.ReactivationDate = info.ReactivateDate;
			this.bean.OpenCashouts = info.OpenCashouts;

			this.bean.LockedBonusesCount = info.LockedBonusesCount;
			this.bean.LockedBonusesInfo = info.LockedBonusesDescription;

			// Guarded by the same flag that queued the black-list call, so the list has been
			// assigned before this append.
			if (this.bean.FeatureBlackList)
			{
				this.bean.BlackListRecords.AddRange(info.BlackListRecords);
			}

			// Players without a referrer stop here, leaving referrer, revenue, currency and email
			// templates unset.
			if (info.ReferrerType == null)
			{
				return;
			}

			this.bean.ReferrerLogin = info.ReferrerName;
			this.bean.ReferrerType = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", server)[info.ReferrerType].ToLower();

			this.bean.Revenue = info.Revenue;
			this.bean.CurrencyCode = this.sessionData.GetWalletCurrencyCode(info.Revenue.Wallet);

			if (this.bean.FeatureEmailNotification)
			{
				// Templates load asynchronously outside the serial chain, and their arrival is
				// reported separately through OnEmailTemplatesLoaded.
				this.LoadEmailTemplates(info.ReferrerType);
			}
		}

		private void LoadEmailTemplates(BLBaseGUID referrerType)
		{
			BLUserTypes userTypes = this.constants.UserTypes;
			BLEmailTemplateTypes emailTemplateTypes = this.constants.EmailTemplateTypes;

			// Agent referrers get the agent template type; every other referrer type gets the
			// webmaster template type.
			BLBaseGUID templateType = userTypes.Agent.Equals(referrerType) ?
				emailTemplateTypes.AgentFraudPlayer : emailTemplateTypes.WebmasterFraudPlayer;

			this.emailTemplateRepository.GetMailTemplateItems(templateType).HandledContinueWith(OnEmailTemplatesLoaded);
		}

		private void OnEmailTemplatesLoaded(DictionaryServiceResult<BLEntityItem> result)
		{
			if (result.IsLoaded)
			{
				// ToDictionary throws if two templates share a GUID.
				this.bean.EmailTemplates = result.Objects.ToDictionary(template => template.Guid, template => template.Name);
			}
			else
			{
				// On failure an empty dictionary is set, so EmailTemplates is never null after
				// this callback.
				this.bean.EmailTemplates = new Dictionary<BLBaseGUID, string>();
			}

			// Null-conditional, unlike OnDataLoaded and OnSaved, so the form may leave this
			// callback unassigned.
			this.bean.OnEmailTemplatesLoaded?.Invoke(result.IsLoaded);
		}

		private MethodCallInfo GetPlayersForChangeStatus()
		{
			return new MethodCallInfo(MethodIdCM.GET_PLAYERS_FOR_CHANGE_STATUS,
				new object[] { TLConverter.PrepareGUIDArray(this.playerIds) }, typeof(BLPlayersForChangeStatus), OnPlayersForChangeStatusLoaded);
		}

		private void OnPlayersForChangeStatusLoaded(AsyncCallEventArgs eventArgs)
		{
			if (!eventArgs.IsLoaded)
			{
				return;
			}

			BLPlayersForChangeStatus playersInfo = eventArgs.Objects.Cast<BLPlayersForChangeStatus>().First();

			this.bean.ActivePlayers = playersInfo.ActivePlayersCount;
			this.bean.RestrictedPlayers = playersInfo.RestrictedPlayersCount;
			this.bean.LockedPlayers = playersInfo.LockedPlayersCount;
		}

		private void Save()
		{
			// A missing date is sent as DateTime.MinValue; a set date is converted from local time
			// to UTC.
			DateTime utcActivationDate = this.bean.ReactivationDate.HasValue
				? TimeZoneManager.Instance.GetUtc(this.bean.ReactivationDate.Value)
				: DateTime.MinValue;

			BLChangePlayerStatusArgs arguments =
				new BLChangePlayerStatusArgs(this.bean.SelectedEmailTemplate, this.bean.BlackListTypes,
					this.bean.CancelActiveCashouts, this.bean.CancelAffiliateRelationships,
					this.bean.CancelLockedBonuses, this.bean.Comment, this.playerIds,
					this.bean.RemoveAllBlackListRecords,
					this.bean.Revenue, this.bean.SendPlayerNotification, utcActivationDate);

			MethodId function;
			TBaseTransportObject transport;

			// Each action picks a method id, using the suspicious-list variant when flagged, and
			// casts the same arguments object to the matching ITransportable interface to build
			// its transport.
			switch (this.bean.ActionType)
			{
				case ChangePlayerStatusBean.ActionTypes.Lock:
					function = this.suspicious ? MethodIdCM.LOCK_PLAYERS_IN_SUSPICIOUS_LIST : MethodIdCM.LOCK_PLAYERS;
					transport = ((ITransportable<TLockPlayersArgs>)arguments).CreateTransport();
					break;
				case ChangePlayerStatusBean.ActionTypes.Restrict:
					function = this.suspicious ? MethodIdCM.RESTRICT_PLAYERS_IN_SUSPICIOUS_LIST : MethodIdCM.RESTRICT_PLAYERS;
					transport = ((ITransportable<TRestrictPlayersArgs>)arguments).CreateTransport();
					break;
				case ChangePlayerStatusBean.ActionTypes.Unlock:
					function = this.suspicious ? MethodIdCM.UNLOCK_PLAYERS_IN_SUSPICIOUS_LIST : MethodIdCM.UNLOCK_PLAYERS;
					transport = ((ITransportable<TUnlockPlayersArgs>)arguments).CreateTransport();
					break;
				default:
					// Reached only by enum values outside the three declared ones.
					throw new TorsatraException("Unsupported action type: " + this.bean.ActionType);
			}

			SimplifiedServiceCall.AsyncCall(function, this.server, new object[] { transport }, OnSaved);
		}

		private void OnSaved(object sender, AsyncCallEventArgs eventArgs)
		{
			// Invoked without a null check, so the form must assign OnSaved before saving.
			this.bean.OnSaved.Invoke(eventArgs.IsLoaded);
		}
	}
}
