/*
 * Copies a winners/losers list filter into its edit control, keeps dependent controls consistent
 * while the user toggles activity checkboxes, and writes the control's values back with Save. None
 * of the field values are held here: every property reads and writes the view directly, so the
 * view is the only working state between Init and Save. Init must run first, because it sets each
 * category's visibility from the bean before it restores that category's checkbox. The public
 * *Check handlers hide and clear the range fields of an unchecked category, then ActivitiesCheck
 * and ShowExcludePlayersWithoutAnyFinancialActivity recompute the shared controls, so Save later
 * writes null or false for whatever was cleared.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using DevExpress.Mvvm;

// ReSharper disable ComplexConditionExpression
// ReSharper disable SimplifyConditionalTernaryExpression

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList
{
	internal class WinnersLosersRequestReportPresenter
	{
		private readonly RequestedReportBean bean;
		/// <summary>
		/// Created per presenter, handed to the view in Init and loaded there with the filter's
		/// reporting period.
		/// </summary>
		private readonly DateTimeRangeViewModel dateTimeRangeViewModel;
		private readonly BLWinnersLosersListFilter filter;
		private readonly WinnersLosersRequestReportControl view;

		public WinnersLosersRequestReportPresenter(
			WinnersLosersRequestReportControl view,
			BLWinnersLosersListFilter filter,
			RequestedReportBean bean)
		{
			this.view = view;
			this.filter = filter;
			this.bean = bean;
			// A new Messenger instead of a shared one keeps this range's messages local to this
			// presenter; the "g" mask is the .NET general date with short time pattern.
			dateTimeRangeViewModel = new DateTimeRangeViewModel(TimeZoneManager.Instance, new Messenger());
			dateTimeRangeViewModel.SetMask("g");
		}

		/// <summary>
		/// Each of these wrappers passes straight through to the view, so a read always returns
		/// what the control currently shows, including values cleared by the *Check handlers.
		/// </summary>
		private bool ShowExternalFinancialOperations
		{
			get => view.ShowExternalFinancialActivity;
			set => view.ShowExternalFinancialActivity = value;
		}

		/// <summary>
		/// Hiding a category also unchecks it, so a checkbox the user can no longer see cannot stay
		/// checked and be written to the filter by Save; the four *Visible setters further down
		/// follow the same rule.
		/// </summary>
		private bool RemoteGamesVisible
		{
			get => view.RemoteGamesVisible;
			set
			{
				view.RemoteGamesVisible = value;

				if (value == false)
				{
					ShowRemoteGamesOfSystems = false;
				}
			}
		}

		private bool ShowRemoteGamesOfSystems
		{
			get => view.ShowRemoteGamesOfSystems;
			set => view.ShowRemoteGamesOfSystems = value;
		}

		private bool ShowCasinoGames
		{
			get => view.ShowCasinoGames;
			set => view.ShowCasinoGames = value;
		}

		private bool ShowTournaments
		{
			get => view.ShowTournaments;
			set => view.ShowTournaments = value;
		}

		private bool ShowClubGames
		{
			get => view.ShowClubGames;
			set => view.ShowClubGames = value;
		}

		private long? NumberOfRoundsRangeFrom
		{
			get => view.NumberOfRoundsGamesRangeFrom;
			set => view.NumberOfRoundsGamesRangeFrom = value;
		}

		private long? NumberOfRoundsRangeTo
		{
			get => view.NumberOfRoundsGamesRangeTo;
			set => view.NumberOfRoundsGamesRangeTo = value;
		}

		private long? NumberOfTournamentsRangeFrom
		{
			get => view.NumberOfTournamentsRangeFrom;
			set => view.NumberOfTournamentsRangeFrom = value;
		}

		private long? NumberOfTournamentsRangeTo
		{
			get => view.NumberOfTournamentsRangeTo;
			set => view.NumberOfTournamentsRangeTo = value;
		}

		private long? NumberOfHandsRangeFrom
		{
			get => view.NumberOfHandsRangeFrom;
			set => view.NumberOfHandsRangeFrom = value;
		}

		private long? NumberOfHandsRangeTo
		{
			get => view.NumberOfHandsRangeTo;
			set => view.NumberOfHandsRangeTo = value;
		}

		private decimal? NetExternalOperationsNumericRangeFrom
		{
			get => view.NetOperationsNumericRangeFrom;
			set => view.NetOperationsNumericRangeFrom = value;
		}

		private decimal? NetExternalOperationsRangeTo
		{
			get => view.NetOperationsNumericRangeTo;
			set => view.NetOperationsNumericRangeTo = value;
		}

		private decimal? TotalBetNumericRangeFrom
		{
			get => view.TotalBetNumericRangeFrom;
			set => view.TotalBetNumericRangeFrom = value;
		}

		private decimal? TotalBetNumericRangeTo
		{
			get => view.TotalBetNumericRangeTo;
			set => view.TotalBetNumericRangeTo = value;
		}

		public bool TotalBetVisible
		{
			get => view.TotalBetVisible;
			set => view.TotalBetVisible = value;
		}

		private decimal? TotalWinNumericRangeFrom
		{
			get => view.TotalWinNumericRangeFrom;
			set => view.TotalWinNumericRangeFrom = value;
		}

		private decimal? TotalWinNumericRangeTo
		{
			get => view.TotalWinNumericRangeTo;
			set => view.TotalWinNumericRangeTo = value;
		}

		private bool TotalWinVisible
		{
			get => view.TotalWinVisible;
			set => view.TotalWinVisible = value;
		}

		private decimal? TotalRevenueNumericRangeFrom
		{
			get => view.TotalRevenueNumericRangeFrom;
			set => view.TotalRevenueNumericRangeFrom = value;
		}

		private decimal? TotalRevenueNumericRangeTo
		{
			get => view.TotalRevenueNumericRangeTo;
			set => view.TotalRevenueNumericRangeTo = value;
		}

		public bool TotalRevenueVisible
		{
			get => view.TotalRevenueVisible;
			set => view.TotalRevenueVisible = value;
		}

		private long? NumberOfVisitsRangeFrom
		{
			get => view.NumberOfVisitsNumericRangeFrom;
			set => view.NumberOfVisitsNumericRangeFrom = value;
		}

		private long? NumberOfVisitsRangeTo
		{
			get => view.NumberOfVisitsNumericRangeTo;
			set => view.NumberOfVisitsNumericRangeTo = value;
		}

		private IReadOnlyList<BLBaseGUID> RemoteGames
		{
			get => view.RemoteGames;
			set => view.RemoteGames = value;
		}

		private bool ExcludePlayersWithoutAnyFinancialActivity
		{
			get => view.ExcludePlayersWithoutAnyFinancialActivity;
			set => view.ExcludePlayersWithoutAnyFinancialActivity = value;
		}

		private IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> ClientTypes
		{
			get => view.ClientTypes;
			set => view.ClientTypes = value;
		}

		private BLBaseGUID WalletId
		{
			get => view.WalletId;
			set => view.WalletId = value;
		}

		/// <summary>
		/// Hiding this also unchecks the external operations checkbox, as RemoteGamesVisible does
		/// for its own category.
		/// </summary>
		private bool ExternalFinancialOperationsVisible
		{
			get => view.ExternalFinancialOperationsVisible;
			set
			{
				view.ExternalFinancialOperationsVisible = value;

				if (value == false)
				{
					ShowExternalFinancialOperations = false;
				}
			}
		}

		private bool ClubGamesVisible
		{
			get => view.ClubGamesVisible;
			set
			{
				view.ClubGamesVisible = value;

				if (value == false)
				{
					ShowClubGames = false;
				}
			}
		}

		private bool TournamentsVisible
		{
			get => view.TournamentsVisible;

			set
			{
				view.TournamentsVisible = value;

				if (value == false)
				{
					ShowTournaments = false;
				}
			}
		}

		private bool CasinoGamesVisible
		{
			get => view.CasinoGamesVisible;

			set
			{
				view.CasinoGamesVisible = value;

				if (value == false)
				{
					ShowCasinoGames = false;
				}
			}
		}

		private bool NumberOfRoundsRangeVisible
		{
			get => view.NumberOfRoundsRangeVisible;
			set => view.NumberOfRoundsRangeVisible = value;
		}

		private bool NumberOfTournamentsRangeVisible
		{
			get => view.NumberOfTournamentsRangeVisible;
			set => view.NumberOfTournamentsRangeVisible = value;
		}

		private bool NumberOfHandsRangeVisible
		{
			get => view.NumberOfHandsRangeVisible;
			set => view.NumberOfHandsRangeVisible = value;
		}

		private bool NetOperationsRangeControlVisible
		{
			get => view.NetOperationsRangeControlVisible;
			set => view.NetOperationsRangeControlVisible = value;
		}

		private bool RemoteGamesEnabled
		{
			get => view.RemoteGamesEnabled;
			set => view.RemoteGamesEnabled = value;
		}

		private bool ExcludePlayersWithoutAnyFinancialActivityVisible
		{
			get => view.ExcludePlayersWithoutExternalActivityVisible;
			set => view.ExcludePlayersWithoutExternalActivityVisible = value;
		}

		private IReadOnlyList<string> SelectedFaces
		{
			get => view.SelectedFaces;
			set => view.SelectedFaces = value;
		}

		/// <summary>
		/// The five visibility setters run first because each hidden category unchecks itself, and
		/// the Show* assignments at the end AND the filter flag with that visibility. Example:
		/// bean.ClubGamesEnabled false and filter.ShowClubGames true leave ShowClubGames false.
		/// </summary>
		public void Init()
		{
			ExternalFinancialOperationsVisible = bean.FinancialActivityEnabled;
			ClubGamesVisible = bean.ClubGamesEnabled;
			TournamentsVisible = bean.TournamentsEnabled;
			CasinoGamesVisible = bean.CasinoGamesEnabled;
			RemoteGamesVisible = bean.RemoteGamesEnabled;

			view.SetDateTimeRangeViewModel(dateTimeRangeViewModel);
			dateTimeRangeViewModel.SetDateTimeRange(filter.ReportingPeriod);
			// Wallets, client types, remote systems and faces are loaded into the view before the
			// lines below assign the selected wallet, client types, remote games and faces.
			view.AddWallets(filter.WalletType.Wallets);
			view.AddClientTypes(filter.ClientTypes.GroupedItems);
			view.AddRemoteSystems(filter.RemoteSystems.Dictionary);
			view.AddFaces(filter.Face.GroupedItems);

			TotalBetNumericRangeFrom = filter.Bet.From;
			TotalBetNumericRangeTo = filter.Bet.To;
			TotalWinNumericRangeFrom = filter.Win.From;
			TotalWinNumericRangeTo = filter.Win.To;
			TotalRevenueNumericRangeFrom = filter.Revenue.From;
			TotalRevenueNumericRangeTo = filter.Revenue.To;
			WalletId = filter.WalletType.SelectedWalletId;
			NetExternalOperationsNumericRangeFrom = filter.NetExternalOperations.From;
			NetExternalOperationsRangeTo = filter.NetExternalOperations.To;
			NumberOfHandsRangeFrom = filter.NumberOfHands.From;
			NumberOfHandsRangeTo = filter.NumberOfHands.To;
			NumberOfRoundsRangeFrom = filter.NumberOfRounds.From;
			NumberOfRoundsRangeTo = filter.NumberOfRounds.To;
			NumberOfTournamentsRangeFrom = filter.NumberOfTournaments.From;
			NumberOfTournamentsRangeTo = filter.NumberOfTournaments.To;
			NumberOfVisitsRangeFrom = filter.NumberOfVisits.From;
			NumberOfVisitsRangeTo = filter.NumberOfVisits.To;
			ExcludePlayersWithoutAnyFinancialActivity = filter.ExcludePlayersWithoutAnyFinancialActivity;
			// Flattens the grouped client types into single items and keeps those whose key is
			// among the selected ids, so the view receives items rather than raw ids. Example:
			// groups A:[x,y] and B:[z] with selected [y,z] give [y,z]; a selected id that is in no
			// group is dropped.
			List<BLBaseGUID> clientTypes = filter.ClientTypes.GetSelectedIds();
			ClientTypes = filter.ClientTypes.GroupedItems
				.SelectMany(group => group.Value)
				.Where(item => clientTypes.Contains(item.Key))
				.ToList();
			// ToList hands the view its own list instead of the filter's selected-id sequence.
			RemoteGames = filter.RemoteSystems.SelectedIds.ToList();
			SelectedFaces = filter.Face.SelectedItems;

			ShowCasinoGames = CasinoGamesVisible && filter.ShowCasinoGames;
			ShowClubGames = ClubGamesVisible && filter.ShowClubGames;
			ShowExternalFinancialOperations = ExternalFinancialOperationsVisible && filter.ShowExternalFinancialOperations;
			ShowRemoteGamesOfSystems = RemoteGamesVisible && filter.ShowRemoteGamesOfSystems;
			ShowTournaments = TournamentsVisible && filter.ShowTournaments;
		}

		/// <summary>
		/// Unchecking hides the net operations range and sets both bounds to null, so Save writes
		/// an open range. Only the exclude-players rule is rechecked, because external operations
		/// take no part in the bet, win and revenue rule in ActivitiesCheck.
		/// </summary>
		public void ShowExternalFinancialOperationsCheck()
		{
			if (ShowExternalFinancialOperations)
			{
				NetOperationsRangeControlVisible = true;
			}
			else
			{
				NetOperationsRangeControlVisible = false;
				NetExternalOperationsNumericRangeFrom = null;
				NetExternalOperationsRangeTo = null;
			}

			ShowExcludePlayersWithoutAnyFinancialActivity();
		}

		/// <summary>
		/// Club games govern the hands range; unchecking hides it and nulls both bounds before the
		/// shared controls are recomputed.
		/// </summary>
		public void ShowClubGamesCheck()
		{
			if (ShowClubGames)
			{
				NumberOfHandsRangeVisible = true;
			}
			else
			{
				NumberOfHandsRangeVisible = false;
				NumberOfHandsRangeFrom = null;
				NumberOfHandsRangeTo = null;
			}

			ActivitiesCheck();
		}

		/// <summary>
		/// Tournaments govern the tournaments-count range, with the same hide-and-clear rule as
		/// club games.
		/// </summary>
		public void ShowTournamentsCheck()
		{
			if (ShowTournaments)
			{
				NumberOfTournamentsRangeVisible = true;
			}
			else
			{
				NumberOfTournamentsRangeVisible = false;
				NumberOfTournamentsRangeFrom = null;
				NumberOfTournamentsRangeTo = null;
			}

			ActivitiesCheck();
		}

		/// <summary>
		/// Casino games govern the rounds range, with the same hide-and-clear rule.
		/// </summary>
		public void ShowCasinoGamesCheck()
		{
			if (ShowCasinoGames)
			{
				NumberOfRoundsRangeVisible = true;
			}
			else
			{
				NumberOfRoundsRangeVisible = false;
				NumberOfRoundsRangeFrom = null;
				NumberOfRoundsRangeTo = null;
			}

			ActivitiesCheck();
		}

		/// <summary>
		/// Remote games enable or disable the remote systems list rather than hiding it; unchecking
		/// also sets the selection to null, and that null is what Save then passes on.
		/// </summary>
		public void ShowRemoteGamesOfSystemsCheck()
		{
			if (ShowRemoteGamesOfSystems)
			{
				RemoteGamesEnabled = true;
			}
			else
			{
				RemoteGamesEnabled = false;
				RemoteGames = null;
			}

			ActivitiesCheck();
		}

		/// <summary>
		/// Bet, win and revenue ranges are shown while at least one of the four game categories is
		/// checked; when none is, all three are hidden and their six bounds set to null. External
		/// financial operations do not count here.
		/// </summary>
		private void ActivitiesCheck()
		{
			if (ShowClubGames || ShowTournaments || ShowCasinoGames || ShowRemoteGamesOfSystems)
			{
				TotalBetVisible = true;
				TotalWinVisible = true;
				TotalRevenueVisible = true;
			}
			else
			{
				TotalBetVisible = false;
				TotalBetNumericRangeFrom = null;
				TotalBetNumericRangeTo = null;

				TotalWinVisible = false;
				TotalWinNumericRangeFrom = null;
				TotalWinNumericRangeTo = null;

				TotalRevenueVisible = false;
				TotalRevenueNumericRangeFrom = null;
				TotalRevenueNumericRangeTo = null;
			}

			ShowExcludePlayersWithoutAnyFinancialActivity();
		}

		/// <summary>
		/// The exclude-players option is shown while any of the four game categories or external
		/// operations is checked; otherwise it is hidden and reset to false, so Save stores false.
		/// </summary>
		private void ShowExcludePlayersWithoutAnyFinancialActivity()
		{
			if (ShowClubGames || ShowTournaments || ShowCasinoGames || ShowRemoteGamesOfSystems ||
				ShowExternalFinancialOperations)
			{
				ExcludePlayersWithoutAnyFinancialActivityVisible = true;
			}
			else
			{
				ExcludePlayersWithoutAnyFinancialActivityVisible = false;
				ExcludePlayersWithoutAnyFinancialActivity = false;
			}
		}

		/// <summary>
		/// Reads the current view values back into the filter, including nulls and false left by
		/// the *Check handlers. Client types go back as their keys only, and the five Show* flags
		/// are written after all range values.
		/// </summary>
		public void Save()
		{
			filter.Face.SelectItems(SelectedFaces);

			filter.Bet.From = TotalBetNumericRangeFrom;
			filter.Bet.To = TotalBetNumericRangeTo;
			filter.Win.From = TotalWinNumericRangeFrom;
			filter.Win.To = TotalWinNumericRangeTo;
			filter.Revenue.From = TotalRevenueNumericRangeFrom;
			filter.Revenue.To = TotalRevenueNumericRangeTo;
			filter.WalletType.SelectedWalletId = WalletId;
			filter.NetExternalOperations.From = NetExternalOperationsNumericRangeFrom;
			filter.NetExternalOperations.To = NetExternalOperationsRangeTo; 
			filter.NumberOfHands.From = NumberOfHandsRangeFrom;
			filter.NumberOfHands.To = NumberOfHandsRangeTo;
			filter.NumberOfRounds.From = NumberOfRoundsRangeFrom;
			filter.NumberOfRounds.To = NumberOfRoundsRangeTo;
			filter.NumberOfTournaments.From = NumberOfTournamentsRangeFrom;
			filter.NumberOfTournaments.To = NumberOfTournamentsRangeTo;
			filter.NumberOfVisits.From = NumberOfVisitsRangeFrom;
			filter.NumberOfVisits.To = NumberOfVisitsRangeTo;
			filter.ExcludePlayersWithoutAnyFinancialActivity = ExcludePlayersWithoutAnyFinancialActivity;
			filter.ClientTypes.SetSelectedIds(ClientTypes.Select(type => type.Key).ToList());
			filter.RemoteSystems.SelectItems(RemoteGames);

			filter.ShowCasinoGames = ShowCasinoGames;
			filter.ShowClubGames = ShowClubGames;
			filter.ShowExternalFinancialOperations = ShowExternalFinancialOperations;
			filter.ShowRemoteGamesOfSystems = ShowRemoteGamesOfSystems;
			filter.ShowTournaments = ShowTournaments;
		}
	}
}
