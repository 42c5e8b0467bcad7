/*
 * Holds the mutable state shared between ChangePlayerStatusActionLogic and the change-status form.
 * The logic fills the feature flags, player counts and loaded player details. The form reads
 * these, stores the user's choices such as the cancel flags, black-list types, selected template,
 * comment and reactivation date, and then invokes Save. The delegate fields carry load and save
 * results back to the form.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
	internal class ChangePlayerStatusBean
	{
		public enum ActionTypes
		{
			Lock,
			Restrict,
			Unlock,
		}

		public IServer Server { get; set; }
		public ActionTypes ActionType { get; set; }
		public IFormatProvider FormatProvider { get; set; }

		public bool FeatureEmailNotification { get; set; }
		public bool FeatureCashouts { get; set; }
		public bool FeatureLockedBonuses { get; set; }
		public bool FeatureBlackList { get; set; }

		public int PlayersCount { get; set; }
		/// <summary>
		/// Filled only on the multi-player path, from the per-status counts request.
		/// </summary>
		public int LockedPlayers { get; set; }
		public int RestrictedPlayers { get; set; }
		public int ActivePlayers { get; set; }

		public string PlayerLogin { get; set; }
		public bool PlayerAlreadyHasStatus { get; set; }
		public string PlayerStatus { get; set; }
		public bool IsPlayerActive { get; set; }
		/// <summary>
		/// Holds local time while in the bean; Save converts it to UTC, and null becomes
		/// DateTime.MinValue.
		/// </summary>
		public DateTime? ReactivationDate { get; set; }
		public bool SendPlayerNotification { get; set; }

		public bool CancelActiveCashouts { get; set; }
		public ICollection<BLOpenCashoutInfo> OpenCashouts { get; set; }

		public bool CancelLockedBonuses { get; set; }
		public int LockedBonusesCount { get; set; }
		public string LockedBonusesInfo { get; set; }

		public bool RemoveAllBlackListRecords { get; set; }
		public List<BLBlackListRecordType> BlackListRecords { get; set; }
		public ICollection<BLBaseGUID> BlackListTypes { get; set; }

		public string ReferrerType { get; set; }
		public string ReferrerLogin { get; set; }
		public bool CancelAffiliateRelationships { get; set; }

		public Money Revenue { get; set; }
		public string CurrencyCode { get; set; }

		public IDictionary<BLBaseGUID, string> EmailTemplates { get; set; }
		public BLBaseGUID SelectedEmailTemplate { get; set; }

		public string Comment { get; set; }

		/// <summary>
		/// Only a count of exactly one is single; zero or several players take the multi-player
		/// path.
		/// </summary>
		public bool IsSinglePlayer => this.PlayersCount == 1;
		public bool IsLockAction => this.ActionType == ActionTypes.Lock;
		public bool IsRestrictAction => this.ActionType == ActionTypes.Restrict;
		public bool IsUnlockAction => this.ActionType == ActionTypes.Unlock;

		/// <summary>
		/// OnDataLoaded and OnSaved are invoked without null checks, so the form must assign them;
		/// OnEmailTemplatesLoaded may stay null.
		/// </summary>
		public Action<bool> OnDataLoaded;
		public Action<bool> OnEmailTemplatesLoaded;

		/// <summary>
		/// Set by the logic's constructor to its private Save method, so the form can start saving
		/// without a reference to the logic.
		/// </summary>
		public Action Save;
		public Action<bool> OnSaved;
	}
}
