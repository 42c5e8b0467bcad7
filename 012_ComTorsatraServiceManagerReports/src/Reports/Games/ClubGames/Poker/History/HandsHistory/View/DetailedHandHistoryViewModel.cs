/*
 * A WPF view model for a detailed poker hand-history window. It loads pages of hands through a
 * HandHistoryLoader and wraps each one as a HandViewModel; a Chinese poker hand also gets one
 * match row per match number. When the selection changes, it loads that hand's summary, detail
 * table, text and chat. Paging, jumping to a table's hands and searching by number all reload
 * through the loader and end in SetHands, which rebuilds the list and chooses the selection.
 * IsLoading suppresses selection handling and disables paging while the list is rebuilt. Window
 * geometry is restored from and saved to HandHistoryWindowConfig.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Rows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
	internal class DetailedHandHistoryViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
	{
		/// <summary>
		/// In Regular mode, Load fetches hands and the search filter and search panel react to
		/// changes. In any other mode, they do nothing until LoadTableHands switches the mode to
		/// Regular.
		/// </summary>
		private ViewMode viewMode;
		/// <summary>
		/// Not readonly because LoadTableHands swaps in a loader built from one hand, and puts the
		/// previous loader back if the list did not change.
		/// </summary>
		private HandHistoryLoader loader;

		private readonly SessionContext context;
		private readonly OpenSettingService openSettingService;
		private readonly BaseDetailedHandsHistoryBean bean;
		private readonly OpenExplorerService explorerService;
		private readonly CellViewModelFactory cellFactory;

		private string title;
		private bool hasPokerHands;
		private bool hasChineseHands;
		private HandViewModel selectedHand;
		private SummaryViewModel summaryViewModel;
		private DataTable details;
		private string detailsText;
		private bool hasDetails;
		private string chatText;
		private bool hasChatMessages;
		private bool searchPanelVisible;
		private string searchString;
		private bool hasVisibleRows;
		/// <summary>
		/// Hands that FilterChanged appended from a server search. They are kept apart so that
		/// closing the search panel can remove exactly these, and they decide whether
		/// ShowHandInListCommand can run.
		/// </summary>
		private readonly ICollection<HandViewModel> foundHands;

		public DetailedHandHistoryViewModel(ViewMode viewMode, HandHistoryLoader loader, SessionContext context, OpenSettingService openSettingService, BaseDetailedHandsHistoryBean bean, OpenExplorerService explorerService)
		{
			this.viewMode = viewMode;
			this.loader = loader;
			this.context = context;
			this.openSettingService = openSettingService;
			this.bean = bean;
			this.explorerService = explorerService;

			cellFactory = new CellViewModelFactory(context);

			// Starts as loading, so selection changes are ignored and the paging commands stay
			// disabled until SetHands or a failed load clears the flag.
			IsLoading = true;
			HasDetails = true;
			Hands = new ObservableCollection<HandViewModel>();
			foundHands = new List<HandViewModel>();

			SelectedHandChangedCommand = new DelegateCommand(OnSelectedHandChanged);
			NextHandsCommand = new AsyncCommand(NextHands, CanNextHands);
			PrevHandsCommand = new AsyncCommand(PrevHands, CanPrevHands);
			LoadTableHandsCommand = new AsyncCommand(LoadTableHands, () => SelectedHand != null);
			// Only enabled for a hand that came from a search, since such a hand is not part of
			// the loaded page.
			ShowHandInListCommand = new AsyncCommand(ShowHandInList, () => SelectedHand != null && foundHands.Contains(SelectedHand));

			// Restores window geometry. Any failure is only reported, and the properties keep
			// their defaults.
			LoadConfig();
			SaveConfigCommand = new DelegateCommand(SaveConfig);

			FilterChangedCommand = new DelegateCommand(FilterChanged);
		}

		/// <summary>
		/// Plain auto-properties without change notification. The view writes them, and SaveConfig
		/// reads them back.
		/// </summary>
		public WindowState WindowState { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public double Left { get; set; }
		public double Top { get; set; }
		public double VerticalSplitter { get; set; }
		public double HorizontalSplitter { get; set; }

		public ObservableCollection<HandViewModel> Hands { get; }

		public ViewMode ViewMode
		{
			get { return viewMode; }
			set { SetPropertyValue(ref viewMode, value); }
		}

		public string Title
		{
			get { return title; }
			set { SetPropertyValue(ref title, value); }
		}

		public bool HasPokerHands
		{
			get { return hasPokerHands; }
			set { SetPropertyValue(ref hasPokerHands, value); }
		}

		public bool HasChineseHands
		{
			get { return hasChineseHands; }
			set { SetPropertyValue(ref hasChineseHands, value); }
		}

		public HandViewModel SelectedHand
		{
			get { return selectedHand; }
			set { SetPropertyValue(ref selectedHand, value); }
		}

		public SummaryViewModel SummaryViewModel
		{
			get { return summaryViewModel; }
			set { SetPropertyValue(ref summaryViewModel, value); }
		}

		public DataTable Details
		{
			get { return details; }
			set { SetPropertyValue(ref details, value); }
		}

		public string DetailsText
		{
			get { return detailsText; }
			set { SetPropertyValue(ref detailsText, value); }
		}

		public bool HasDetails
		{
			get { return hasDetails;}
			set { SetPropertyValue(ref hasDetails, value); }
		}

		public string ChatText
		{
			get { return chatText; }
			set { SetPropertyValue(ref chatText, value); }
		}

		public bool HasChatMessages
		{
			get { return hasChatMessages; }
			private set { SetPropertyValue(ref hasChatMessages, value); }
		}

		public DelegateCommand SelectedHandChangedCommand { get; }
		public AsyncCommand NextHandsCommand { get; }
		public AsyncCommand PrevHandsCommand { get; }
		public AsyncCommand LoadTableHandsCommand { get; }
		public AsyncCommand ShowHandInListCommand { get; }
		public DelegateCommand SaveConfigCommand { get; }

		public bool SearchPanelVisible
		{
			get { return searchPanelVisible; }
			set
			{
				// SetPropertyValue returns true only on an actual change, so found hands are
				// cleaned up once per real toggle.
				if (SetPropertyValue(ref searchPanelVisible, value))
				{
					SearchPanelVisibleChanged();
				}
			}
		}

		public string SearchString
		{
			get { return searchString; }
			set { SetPropertyValue(ref searchString, value); }
		}

		public bool HasVisibleRows
		{
			get { return hasVisibleRows; }
			set { SetPropertyValue(ref hasVisibleRows, value); }
		}

		public ICommand FilterChangedCommand { get; }

		#region Implementation of IAsyncLoadViewModel

		/// <summary>
		/// In any mode other than Regular nothing is fetched here, and the list stays empty until
		/// SetHands is called directly.
		/// </summary>
		public Task Load()
		{
			return viewMode == ViewMode.Regular ? LoadHands() : Task.CompletedTask;
		}

		public void SetHands(IReadOnlyList<HistoryHand> handList, long? selectedHandOrMatchNumber)
		{
			// The list is cleared before the empty check, so an empty result leaves nothing shown
			// while the warning appears and the window closes.
			Hands.Clear();
			if (!handList.Any())
			{
				MessageHelper.ShowWarningMessage(Resources.HAND_HISTORY_IS_ARCHIVED);
				Close();
				return;
			}

			// The odd flag flips whenever TableId differs from the previous hand's, so consecutive
			// hands from one table share a stripe. For tables A, A, B, A, odd becomes true, true,
			// false, true, and Even becomes false, false, true, false.
			bool odd = false;
			BLBaseGUID prevTableId = null;
			foreach (HistoryHand historyHand in handList)
			{
				if (!historyHand.TableId.Equals(prevTableId))
				{
					odd = !odd;
					prevTableId = historyHand.TableId;
				}

				(HandViewModel? matchViewModel, HandViewModel handViewModel) =
					CreateHandViewModels(historyHand, odd);

				if (matchViewModel != null)
				{
					Hands.Add(matchViewModel);
				}

				Hands.Add(handViewModel);
			}

			HasPokerHands = handList.Any(hand => hand is PokerHand);
			HasChineseHands = handList.Any(hand => hand is ChinesePokerHand);

			// The selection is cleared while IsLoading is still true, so a selection-change
			// notification at this point returns early. The selection made below, after loading
			// ends, is the one that loads details.
			SelectedHand = null;
			IsLoading = false;

			NextHandsCommand.RaiseCanExecuteChanged();
			PrevHandsCommand.RaiseCanExecuteChanged();

			if (selectedHandOrMatchNumber != null)
			{
				// A regular hand with the number is preferred, and a match row is the fallback.
				// First throws if neither exists.
				SelectedHand = Hands.FirstOrDefault(hand => !hand.IsMatch && hand.HandNumber == selectedHandOrMatchNumber)
				               ?? Hands.First(hand => hand.IsMatch && hand.MatchNumber == selectedHandOrMatchNumber);
			}
			else
			{
				// Always finds an entry, because handList is non-empty here and every hand yields
				// one non-match view model.
				SelectedHand = Hands.First(hand => !hand.IsMatch);
			}
		}

		/// <summary>
		/// Returns a match row only when no existing entry in Hands already carries that match
		/// number. Earlier hands of the same pass therefore count, and during a search so do rows
		/// already shown. Hands of any other type raise a LogicException.
		/// </summary>
		private (HandViewModel?, HandViewModel) CreateHandViewModels(
			HistoryHand hand,
			bool odd)
		{
			if (hand is ChinesePokerHand chinesePokerHand)
			{
				long matchNumber = chinesePokerHand.MatchNumber;
				// All over an empty Hands is true, so the first hand of a match creates the row.
				// For match numbers 7, 7, 8 the list becomes M7, H, H, M8, H.
				HandViewModel? matchViewModel = Hands.All(hvm => hvm.MatchNumber != matchNumber)
					? new HandViewModel(chinesePokerHand, matchNumber)
					: null;
				HandViewModel handViewModel = new HandViewModel(chinesePokerHand, context) {Even = !odd};

				return (matchViewModel, handViewModel);
			}

			if (hand is PokerHand pokerHand)
			{
				return (null, new HandViewModel(pokerHand, context) {Even = !odd});
			}

			throw new LogicException(string.Format("Unknown history hand type: {0}", hand.GetType()));
		}

		#endregion

		/// <summary>
		/// Async void because it runs from a DelegateCommand. Errors from loading details are
		/// caught and shown through MessageHelper.ProcessError.
		/// </summary>
		private async void OnSelectedHandChanged()
		{
			// Refreshed before the early return, so the table and show-in-list commands follow the
			// selection even while loading or when nothing is selected.
			LoadTableHandsCommand.RaiseCanExecuteChanged();
			ShowHandInListCommand.RaiseCanExecuteChanged();
			if (SelectedHand == null || IsLoading)
			{
				return;
			}

			HistoryHand hand = SelectedHand.Hand;

			Title = FormatTitle(hand);

			// These factory settings must be in place before LoadHandDetails builds cells through
			// cellFactory.Create. Blind is only updated for poker hands, so for Chinese hands it
			// keeps the previous value.
			cellFactory.WalletId = hand.Game.Wallet;
			cellFactory.IsTournament = hand.TournamentId != null;
			if (hand is PokerHand pokerHand)
			{
				cellFactory.Blind = pokerHand.Stake.To ?? 0m;

				SummaryViewModel = new PokerSummaryViewModel(pokerHand, context, openSettingService, explorerService);
			}

			if (hand is ChinesePokerHand chinesePokerHand)
			{
				SummaryViewModel = new ChinesePokerSummaryViewModel(
					chinesePokerHand, SelectedHand.IsMatch, context, openSettingService, explorerService);
			}

			try
			{
				await LoadHandDetails();
			}
			catch (Exception ex)
			{
				MessageHelper.ProcessError(ex);
			}
		}

		/// <summary>
		/// Appends the entry to the nickname when bean.Entry exceeds 1; for example, nick with
		/// entry 3 becomes "nick #3". A non-empty tournament name selects the tournament wording,
		/// whose type label is looked up by hand.TournamentType and lowercased.
		/// </summary>
		private string FormatTitle(HistoryHand hand)
		{
			string tableName = hand.TableName;
			string tournamentName = hand.TournamentName;
			string nickname = bean.Entry > 1
				? string.Format("{0} #{1}", hand.Nickname, bean.Entry)
				: hand.Nickname;

			bool isTournament = !string.IsNullOrEmpty(tournamentName);
			bool isPlayerSpecificHistory = !string.IsNullOrEmpty(nickname);

			if (isTournament)
			{
				TourneyTypeEnumConverter tourneyTypeEnumConverter =
					new TourneyTypeEnumConverter(context.SessionData.Constants.TourneyTypes);

				GUIDDictionary tourneyTypesDictionary =
					context.Dictionaries.GetDictionary("DYID_TOURNEY_TYPE");

				string tournamentType = tourneyTypeEnumConverter.ConvertDictionary(
					tourneyTypesDictionary)[hand.TournamentType].ToLower();

				if (bean.IsOpponentsHistory)
				{
					return "History for " + bean.HeroNickname + " vs " + bean.OpponentNickname + " in " + tournamentType + " " + tournamentName;
				}

				return isPlayerSpecificHistory
					? "History for " + nickname + " in " + tournamentType + " " + tournamentName
					: "History for " + tableName + " of " + tournamentType + " " + tournamentName;
			}

			// Only poker hands can be boost, so Chinese hands always read "table".
			bool boost = (hand is PokerHand pokerHand) && pokerHand.Boost;
			string tableType = boost ? "boost" : "table";
			return isPlayerSpecificHistory
				? "History for player " + nickname + " on " + tableType + " " + tableName
				: "History for " + tableType + " " + tableName;
		}

		/// <summary>
		/// The selection is captured before the await and compared afterwards. If the user picked
		/// another hand meanwhile, the stale result is dropped so it cannot overwrite the newer
		/// hand's details.
		/// </summary>
		private async Task LoadHandDetails()
		{
			HandViewModel selected = SelectedHand;
			HistoryHand hand = selected.Hand;
			CallResult<BLPokerHandHistoryDetails> handDetailsResult = SelectedHand.IsMatch
				? await loader.LoadMatchDetails(hand as ChinesePokerHand)
				: await loader.LoadDetails(hand);

			if (SelectedHand != selected)
			{
				return;
			}

			BLPokerHandHistoryDetails handDetails = handDetailsResult.Value;

			// A failed load or a missing summary hides the details and leaves the previous tables
			// and chat untouched.
			HasDetails = handDetailsResult.IsLoaded && handDetails.Summary != null;
			if (!HasDetails)
			{
				return;
			}

			// SummaryViewModel was replaced in OnSelectedHandChanged for this hand before this
			// call, so the summary lands on the matching view model.
			SummaryViewModel.Summary = GetDataTable(handDetails.Summary);

			DataTable details = GetDataTable(handDetails.Details);
			// Indentation is applied before assignment, so the view receives cells that are
			// already indented.
			IndentActions(details);
			Details = details;

			DetailsText = DetailsTextFormatter.Format(handDetails.DetailsText);

			if (handDetails.ChatHistory != null)
			{
				if (handDetails.ChatHistory.Messages.Count > 0)
				{
					// Messages are sorted by date and separated by a double break. An empty list
					// instead shows a centered bold notice.
					ChatText = string.Join(
						"<br><br>",
						handDetails.ChatHistory.Messages.OrderBy(message => message.Date).Select(FormatChatMessage));
				}
				else
				{
					string line1 = string.Format("<b>{0}</b>", "No messages were written");
					ChatText = string.Format("<center>{0}</center>", line1);
				}

				// Counts above one set the flag. A single message still fills ChatText, but the
				// flag stays false.
				HasChatMessages = handDetails.ChatHistory.Messages.Count > 1;
			}
			else
			{
				ChatText = null;
				HasChatMessages = false;
			}
		}

		/// <summary>
		/// Builds one CellViewModel column per caption plus a boolean "footer" column, then adds
		/// body rows followed by footer rows flagged true.
		/// </summary>
		private DataTable GetDataTable(BLTable table)
		{
			DataTable dataTable = new DataTable();
			DataColumn[] columns = table.Captions.Select(GetDataColumn).ToArray();
			dataTable.Columns.AddRange(columns);
			dataTable.Columns.Add("footer", typeof(bool));

			AddRows(table.Rows, dataTable, false);
			AddRows(table.Footer, dataTable, true);
			return dataTable;
		}

		private static DataColumn GetDataColumn(string caption, int index)
		{
			// Empty captions become index+1 spaces, so they stay unique as DataTable column names,
			// which must not repeat. Index 0 gives one space, and index 2 gives three.
			caption = !string.IsNullOrEmpty(caption) ? caption : new string(' ', index + 1);

			return new DataColumn(caption, typeof(CellViewModel));
		}

		private void AddRows(IEnumerable<BLRow> rows, DataTable dataTable, bool isFooter)
		{
			foreach (BLRow row in rows)
			{
				object[] objects = row.Cells.Select(cellFactory.Create).Cast<object>().ToArray();
				// Cells fill columns by position. The footer flag is then set on the DataRow that
				// Rows.Add returns.
				dataTable.Rows.Add(objects)["footer"] = isFooter;
			}
		}

		/// <summary>
		/// Walks each column bottom-up while tracking the lowest first ActionNumber seen so far,
		/// starting at int.MaxValue. A cell whose first action is lower than all cells below it
		/// starts at indent 0; otherwise it starts at 1. Each further action in the cell adds one.
		/// With first actions 5, 3, 4 from the bottom, the cells start at 0, 0 and 1.
		/// </summary>
		private static void IndentActions(DataTable table)
		{
			for (int columnIndex = 0; columnIndex < table.Columns.Count; ++columnIndex)
			{
				int? firstActionRowNumber = int.MaxValue;
				for (int rowIndex = table.Rows.Count - 1; rowIndex >= 0; --rowIndex)
				{
					MultiRowCellViewModel multiRowCell = table.Rows[rowIndex][columnIndex] as MultiRowCellViewModel;
					List<ActionCellViewModel> firstActionCell = multiRowCell?.Subcells.OfType<ActionCellViewModel>().ToList();

					ActionCellViewModel? actionViewModel = firstActionCell?.FirstOrDefault();
					if (actionViewModel == null)
					{
						continue;
					}

					int indent = 0;
					if (actionViewModel.ActionNumber < firstActionRowNumber)
					{
						firstActionRowNumber = actionViewModel.ActionNumber;
					}
					else
					{
						indent = 1;
					}

					foreach (ActionCellViewModel message in firstActionCell)
					{
						message.Indent = indent++;
					}
				}
			}
		}

		private string FormatChatMessage(BLChatMessage message)
		{
			// Dealer lines show a bracketed time in bold gray at size 24. Admin lines show the
			// sender (empty when null) and a long time in red at size 20. Other lines show the
			// sender, the network and the time at size 20.
			DateTime? localTime = TimeZoneManager.Instance.GetLocal(message.Date);
			if (message.Dealer)
			{
				string text = string.Format("[{0}] {1}", localTime, message.Text);
				string line2 = string.Format("<b>{0}</b>", text);
				string line3 = string.Format("<font color={0}>{1}</font>", "gray", line2);
				return string.Format("<size={0}>{1}</size>", 24, line3);
			}

			if (message.Admin)
			{
				string line2 = string.Format("<b>{0}</b>", message.Sender ?? "") + string.Format(", {0:T}", localTime) + "<br>" + message.Text;
				string line3 = string.Format("<font color={0}>{1}</font>", "red", line2);
				return string.Format("<size={0}>{1}</size>", 20, line3);
			}

			string line4 = string.Format("<b>{0}</b>", message.Sender + " ") +
			               string.Format("({0}), {1:T}", message.Network, localTime) + "<br>" + message.Text;

			return string.Format("<size={0}>{1}</size>", 20, line4);
		}

		private async Task LoadHands()
		{
			// On success SetHands clears IsLoading and refreshes paging. On failure that work is
			// done here instead.
			IsLoading = true;
			ListCallResult<HistoryHand> result = await loader.LoadHands();
			if (result.IsLoaded)
			{
				SetHands(result.Value, null);
			}
			else
			{
				IsLoading = false;
				NextHandsCommand.RaiseCanExecuteChanged();
				PrevHandsCommand.RaiseCanExecuteChanged();
			}
		}

		private Task NextHands()
		{
			// The pager page changes before loading, so LoadHands fetches the new page.
			++loader.Pager.CurrentPage;
			return LoadHands();
		}

		private bool CanNextHands()
		{
			// Paging is blocked while loading, so overlapping page changes cannot start.
			return loader.Pager.NextPageEnabled && !IsLoading;
		}

		private Task PrevHands()
		{
			--loader.Pager.CurrentPage;
			return LoadHands();
		}

		private bool CanPrevHands()
		{
			return loader.Pager.PrevPageEnabled && !IsLoading;
		}

		private async Task LoadTableHands()
		{
			IsLoading = true;

			HandViewModel hand = SelectedHand;
			HandHistoryLoader previousLoader = loader;

			// Switches to a loader derived from the selected hand and loads the page holding it.
			// If the list still contains the same hand afterwards, the new loader is discarded;
			// otherwise the mode becomes Regular so paging and search use it.
			loader = loader.CreateFromHand(hand.Hand);

			await LoadHandsPage(hand);
			if (Hands.Contains(hand))
			{
				loader = previousLoader;
				return;
			}

			ViewMode = ViewMode.Regular;
		}

		private async Task ShowHandInList()
		{
			IsLoading = true;

			HandViewModel hand = SelectedHand;
			// Hiding the panel first removes the found hands through SearchPanelVisibleChanged.
			// The page containing the hand is then loaded, and the hand is selected by number.
			SearchPanelVisible = false;

			await LoadHandsPage(hand);
		}

		private async Task LoadHandsPage(HandViewModel hand)
		{
			// The number is taken before the await because SetHands replaces every view model. For
			// a match row it is MatchNumber, or 0 when that is null.
			long selectedHandOrMatchNumber = hand.IsMatch ? hand.MatchNumber.GetValueOrDefault() : hand.HandNumber;

			ListCallResult<HistoryHand> result = await loader.LoadHandsPage(hand.Hand);
			if (!result.IsLoaded)
			{
				IsLoading = false;
				NextHandsCommand.RaiseCanExecuteChanged();
				PrevHandsCommand.RaiseCanExecuteChanged();
				return;
			}

			SetHands(result.Value, selectedHandOrMatchNumber);
		}

		private async void FilterChanged()
		{
			if (viewMode != ViewMode.Regular)
			{
				return;
			}

			// The server is searched only when the filter leaves no visible rows and the search
			// text parses as an integer.
			if (HasVisibleRows || !int.TryParse(SearchString, out int searchHandNumber))
			{
				return;
			}

			ListCallResult<HistoryHand> result = await loader.SearchHand(searchHandNumber);

			if (!result.IsLoaded || result.Value.Count == 0)
			{
				return;
			}

			// Checked again after the await: if the panel closed meanwhile, found rows would never
			// be removed.
			if (!SearchPanelVisible)
			{
				return;
			}

			// Found hands are built with odd false, so they get Even true. A found hand whose
			// match row is already shown gets no second match row.
			foreach (HistoryHand hand in result.Value)
			{
				(HandViewModel? matchViewModel, HandViewModel handViewModel) =
					CreateHandViewModels(hand, false);

				if (matchViewModel != null)
				{
					Hands.Add(matchViewModel);
					foundHands.Add(matchViewModel);
				}

				Hands.Add(handViewModel);
				foundHands.Add(handViewModel);
			}

			// Selects the first entry in the whole list whose hand or match number equals the
			// search number, which may be a row that was already loaded.
			SelectedHand = Hands.FirstOrDefault(hand => hand.HandNumber == searchHandNumber || hand.MatchNumber == searchHandNumber);
		}

		private void SearchPanelVisibleChanged()
		{
			if (viewMode != ViewMode.Regular)
			{
				return;
			}

			if (SearchPanelVisible)
			{
				return;
			}

			// Only hands the search added are removed, so the loaded page stays intact. If the
			// removal leaves nothing selected, the first entry is selected.
			foreach (HandViewModel hand in foundHands)
			{
				Hands.Remove(hand);
			}

			foundHands.Clear();

			if (SelectedHand == null)
			{
				SelectedHand = Hands.First();
			}
		}

		private void LoadConfig()
		{
			try
			{
				HandHistoryWindowConfig config = HandHistoryWindowConfig.Instance;

				Width = config.Width;
				Height = config.Height;
				Left = config.Left;
				Top = config.Top;
				VerticalSplitter = config.VerticalSplitter;
				HorizontalSplitter = config.HorizontalSplitter;

				// WindowState is set only for a maximized window; otherwise it keeps its default,
				// Normal.
				if (config.Maximized)
				{
					WindowState = WindowState.Maximized;
				}
			}
			catch (Exception e)
			{
				MessageHelper.Error("Unable to load config", e);
			}
		}

		private void SaveConfig()
		{
			try
			{
				HandHistoryWindowConfig config = HandHistoryWindowConfig.Instance;

				config.Maximized = WindowState == WindowState.Maximized;
				// Size and position are stored only in the Normal state, so maximized bounds never
				// overwrite the restored size. The Maximized flag is always updated.
				if (WindowState == WindowState.Normal)
				{
					config.Width = Width;
					config.Height = Height;
					config.Left = Left;
					config.Top = Top;
				}

				config.VerticalSplitter = VerticalSplitter;
				config.HorizontalSplitter = HorizontalSplitter;

				// A minimized window still updates the config object, but nothing is written to
				// storage.
				if (WindowState != WindowState.Minimized)
				{
					config.Save();
				}
			}
			catch (Exception e)
			{
				MessageHelper.Error("Unable to save config", e);
			}
		}
	}
}
