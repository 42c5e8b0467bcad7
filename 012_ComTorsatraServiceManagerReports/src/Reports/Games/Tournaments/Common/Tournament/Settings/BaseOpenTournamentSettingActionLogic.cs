/*
 * Base for actions that open a tournament setting either for editing or read-only. The choice
 * depends on the admin's permissions, checked once at construction, and for reports also on the
 * setting's status. Subclasses supply, through CreateActionLogic, the
 * ITournamentSettingActionLogic that performs the edit, view or open; a fresh one is requested for
 * each action.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	abstract class BaseOpenTournamentSettingActionLogic
	{
		private readonly bool viewSettingEnabled;
		protected readonly bool editSettingEnabled;
		protected readonly IServer server;

		protected BaseOpenTournamentSettingActionLogic(IServer server, string editPermission, string viewPermission)
		{
			this.server = server;

			// Permissions are read once here, so later changes to them are not seen by this
			// instance.
			editSettingEnabled = PermissionsUtils.Check(editPermission, server);
			viewSettingEnabled = PermissionsUtils.Check(viewPermission, server);
		}

		protected static bool IsEditable(BLBaseTournamentSettingReport tournament)
		{
			var statuses = SessionDataCache.Instance[tournament.Server]
				.Constants.TourneySettingsStatuses;

			var status = tournament.Status.Selected;
			// Editable only in Virgin or Closed status and only when the setting is not a
			// satellite tournament; for example, a Closed satellite setting is not editable.
			return (status.Equals(statuses.Virgin)
				    || status.Equals(statuses.Closed))
				   && !tournament.IsSatelliteTournament;
		}

		public bool EditSettingEnabled(BLBaseTournamentSettingReport tournament)
		{
			return editSettingEnabled && IsEditable(tournament);
		}

		public bool ViewSettingEnabled
		{
			get { return viewSettingEnabled; }
		}

		public void Call(BLBaseGUID tournamentSettingId)
		{
			// This overload has no report to check, so edit permission alone opens the setting as
			// editable, whatever its status.
			if (editSettingEnabled)
				Open(tournamentSettingId, true);
			else if (viewSettingEnabled)
				Open(tournamentSettingId, false);
			else
				throw new TorsatraException("Admin doesn't have permissions to open tournament setting");
		}

		public virtual void Call(BLBaseTournamentSettingReport tournamentSettingReport)
		{
			var tournamentSettingId = tournamentSettingReport.Guid;
			var tournamentSettingStatus = tournamentSettingReport.Status.GetCurrentItemText;
			// An admin with edit permission falls back to viewing a setting that is not editable,
			// if view permission is present; with neither usable, it throws.
			if (editSettingEnabled && IsEditable(tournamentSettingReport))
				Edit(tournamentSettingReport.TournamentType, tournamentSettingStatus, tournamentSettingId);
			else if (viewSettingEnabled)
				View(tournamentSettingReport.TournamentType, tournamentSettingStatus, tournamentSettingId);
			else
				throw new TorsatraException("Admin doesn't have permissions to open tournament setting");
		}

		void Edit(TournamentType tournamentType, string tournamentSettingStatus, BLBaseGUID tournamentSettingId)
		{
			CreateActionLogic().Edit(tournamentType, tournamentSettingStatus, tournamentSettingId);
		}

		void View(TournamentType tournamentType, string tournamentSettingStatus, BLBaseGUID tournamentSettingId)
		{
			CreateActionLogic().View(tournamentType, tournamentSettingStatus, tournamentSettingId);
		}

		void Open(BLBaseGUID tournamentSettingId, bool editable)
		{
			CreateActionLogic().Open(tournamentSettingId, editable);
		}

		protected abstract ITournamentSettingActionLogic CreateActionLogic();
	}
}
