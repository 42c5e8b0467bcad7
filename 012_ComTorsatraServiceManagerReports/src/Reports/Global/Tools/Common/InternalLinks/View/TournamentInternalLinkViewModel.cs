/*
 * Edits a tournament link through a tournament search view model, where the search's selected item
 * is the link's value. SetLink looks up the linked tournament in the data preloaded by SetData and
 * selects its row. GetLink reads the selected item back into a new link, or returns null when
 * nothing is selected. CopyState mirrors another editor's selection, and validation is handed to
 * the search view model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
	internal class TournamentInternalLinkViewModel : InternalLinkViewModel
	{
		public TournamentInternalLinkViewModel(FindTournamentViewModel findTournamentViewModel)
		{
			FindTournamentViewModel = findTournamentViewModel;
		}

		public FindTournamentViewModel FindTournamentViewModel { get; }
		private FindTournamentItemViewModel FindTournamentItemViewModel => FindTournamentViewModel.SelectedItem;

		private static FoundTournamentRow FindTournamentRow(BLBaseGUID tournamentId, IReadOnlyDictionary<BLBaseGUID, FoundTournamentRow> foundTournamentRows)
		{
			// A tournament id that is missing from the loaded rows throws TorsatraException.
			if (!foundTournamentRows.ContainsKey(tournamentId))
			{
				throw new TorsatraException($"Cant find tournament row for tournamentId: {tournamentId}");
			}
			return foundTournamentRows[tournamentId];
		}

		public override InternalLinkType LinkType => InternalLinkType.Tournament;
		public override void SetLink(InternalLink link)
		{
			// The cast throws for any other link class. SetData must have run first, because
			// internalLinksData is dereferenced here.
			var tournamentLink = (TournamentInternalLink)link;
			var foundTournamentRows = internalLinksData.Tournaments;
			// If there is no id or no data, the method returns quietly. Data that did not load
			// also leaves the search untouched.
			if (tournamentLink.TournamentId == null || foundTournamentRows == null)
			{
				return;
			}

			if (foundTournamentRows.IsLoaded)
			{
				var tournamentRow = FindTournamentRow(tournamentLink.TournamentId, foundTournamentRows.Value);
				FindTournamentViewModel.Select(tournamentRow);
			}
		}

		public override InternalLink GetLink()
		{
			// With no selected item, or an item without an id, no link is produced.
			var tournamentId = FindTournamentItemViewModel?.TournamentId;
			if (tournamentId == null)
			{
				return null;
			}
			return new TournamentInternalLink(tournamentId);
		}

		public override void CopyState(InternalLinkViewModel internalLinkViewModel)
		{
			// The other editor must also be a tournament editor. Its selected search item is
			// copied directly, so no preloaded data is needed.
			var linkedVm = ((TournamentInternalLinkViewModel)internalLinkViewModel).FindTournamentItemViewModel;
			if (linkedVm != null)
			{
				FindTournamentViewModel.Select(linkedVm.FoundTournament);
			}
			else
			{
				// An empty source selection clears this search, so both editors end up matching.
				FindTournamentViewModel.Clear();
			}
		}

		public override void SetCanValidate(bool canValidate)
		{
			FindTournamentViewModel.SetCanValidate(canValidate);
		}
	}
}
