/*
 * Runs the confirm-and-disable flow for tournament settings. The constructor keeps only settings
 * in the Opened status and takes the tourney type of the first one. From that type it picks dialog
 * text for regular tournaments, sit'n'gos or windfalls, and any other type throws
 * ArgumentException. Call shows the dialog. Unless it is cancelled, Call sends one asynchronous
 * DISABLE_TOURNAMENT request covering all opened settings, with the dialog's close-upcoming
 * choice. EnableTournamentHandler reports completion under the type's display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Res = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
	internal class DisableSitNGoActionLogic
	{
		private readonly IServer server;
		private readonly DisableTournamentBean bean;
		private readonly BLBaseGUID tournamentTourneyType;
		/// <summary>
		/// The list is built once with ToList, so the name list, the tourney type choice and the
		/// request GUIDs all come from the same set.
		/// </summary>
		private readonly IEnumerable<BLBaseTournamentSettingReport> openedTournaments;

		public DisableSitNGoActionLogic(IEnumerable<BLBaseTournamentSettingReport> selectedObjects, IServer server)
		{
			this.server = server;
			var constants = SessionDataCache.Instance[server].Constants;
			openedTournaments = selectedObjects.Where(s => s.Status.Selected.Equals(constants.TourneySettingsStatuses.Opened)).ToList();
			var tournamentsName = openedTournaments.Select(st => st.Name).ToList();
			var tourneyTypes = constants.TourneyTypes;
			// First throws if no selected setting is opened, so a caller must ensure at least one
			// is. The type of this first setting decides the dialog text for the whole selection.
			tournamentTourneyType = openedTournaments.First().TourneyType;
			if (tournamentTourneyType.Equals(tourneyTypes.Regular))
			{
				bean = GetTournamentBean(tournamentsName);
			}
			else if (tournamentTourneyType.Equals(tourneyTypes.SitAndGo))
			{
				bean = GetSitNGoBean(tournamentsName);
            }
            else if (tournamentTourneyType.Equals(tourneyTypes.Windfall))
            {
                bean = GetWindfallBean(tournamentsName);
            }
            else
			{
				throw new ArgumentException("Incorrect settings type");
			}
		}

		/// <summary>
		/// The constructor must already have picked the bean. A Cancel result returns before any
		/// request is sent.
		/// </summary>
		public void Call()
		{
			var disableTournamentForm = new DisableTournamentForm(bean);
			if (disableTournamentForm.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// Maps the tourney type GUID to a display name, which is used only for the completion
			// handler's message. The indexer throws if the type is missing.
			var tournamentTypes = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", server);
			var tournamentTypeName = tournamentTypes[tournamentTourneyType];
			// GUIDs are built only from the opened settings, not from every selected one. The
			// checkbox value from the dialog travels with them.
			var disableTournamentArgs = new BLDisableTournamentArgs(openedTournaments.Select(t => new BLBaseGUID(t.Guid)).ToList(), disableTournamentForm.CloseUpcomingTourmaments);
			// The run-time type of the first opened setting goes with the call, together with a
			// handler in Close mode.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.DISABLE_TOURNAMENT, server, disableTournamentArgs.CreateTransport(),
				openedTournaments.First().GetType(), new EnableTournamentHandler(tournamentTypeName, EnableTournamentHandler.HandlerOperationType.Close).OnComplete);
		}

		/// <summary>
		/// The windfall dialog hides the checkbox and sets no checkbox text, unlike the other two
		/// dialogs.
		/// </summary>
		private static DisableTournamentBean GetWindfallBean(IReadOnlyList<string> tournamentsName)
        {
            return new DisableTournamentBean
            {
                IsCheckEditVisible = false,
                TitleText = "Disable windfall",
                QuestionText = tournamentsName.Count == 1
                    ? $"Disable '{tournamentsName.First()}' windfall?"
                    : $"Disable {tournamentsName.Count} selected windfalls?",
                WarningText = Res.DISABLE_WINDFALL_WARNING
            };
        }

		/// <summary>
		/// With one name "X" the question is "Disable 'X' sit'n'go?". With three names it is
		/// "Disable 3 selected sit'n'gos?".
		/// </summary>
		private static DisableTournamentBean GetSitNGoBean(IReadOnlyList<string> tournamentsName)
		{
			var disableTournamentBean = new DisableTournamentBean
			{
				IsCheckEditVisible = true,
				TitleText = "Disable sit'n'go",
				QuestionText = tournamentsName.Count == 1
					? $"Disable '{tournamentsName.First()}' sit'n'go?"
					: $"Disable {tournamentsName.Count} selected sit'n'gos?",
				CheckEditText = "Cancel Registering sit'n'gos",
				WarningText = Res.DISABLE_SNG_WARNING
            };

			return disableTournamentBean;
        }

		/// <summary>
		/// This bean asks about the tournament schedule, and its checkbox offers to close upcoming
		/// tournaments.
		/// </summary>
		private static DisableTournamentBean GetTournamentBean(IReadOnlyList<string> tournamentsName)
		{
			var disableTournamentBean = new DisableTournamentBean
			{
				IsCheckEditVisible = true,
				TitleText = "Disable tournament",
				QuestionText = tournamentsName.Count == 1
					? $"Disable '{tournamentsName.First()}' tournament schedule?"
					: $"Disable {tournamentsName.Count} selected tournaments?",
				CheckEditText = "Close upcoming tournaments?",
				WarningText = Res.DISABLE_TOURNAMENT_WARNING
			};

			return disableTournamentBean;
        }
	}
}
