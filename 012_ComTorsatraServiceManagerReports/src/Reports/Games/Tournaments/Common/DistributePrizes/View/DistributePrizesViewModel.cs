/*
 * Drives the window for distributing the prizes of a canceled tournament. Load fetches the
 * tournament state and the default hiding timeout, and SetState then fills the captions, the
 * allowed rules and a default rule. The factory creates each rule's settings panel the first time
 * RuleChanged runs for that rule, and the panel is cached afterwards. Save and ViewPayouts ask the
 * current panel for its config. Save sends the rule, the config, the hiding delay converted to
 * minutes and the lobby flag to the repository.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using CanceledTournamentTimeoutService = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel.CanceledTournamentTimeoutService;
using static Com.Torsatra.ServiceManager.Helpers.MessageHelper;
using static Com.Torsatra.ServiceManager.Helpers.WebDocPages;
using static Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboUtils;
using static Com.Torsatra.ServiceManager.Reports.Common.GUI.GUIUtils;
using static Com.Torsatra.ServiceManager.Reports.Common.TextSources.TextSourceFormatter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View
{
	internal class DistributePrizesViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
	{
		/// <summary>
		/// One rule view model per rule. Switching back to a rule restores what the user entered
		/// instead of creating and loading a new panel.
		/// </summary>
		private readonly IDictionary<PrizesDistributionRule, RuleViewModel> ruleViewModelDictionary;
		private readonly BLBaseGUID tournamentId;
		private readonly CanceledTournamentRepository repository;
		private readonly TournamentRepository tournamentRepository;
		private readonly DistributePrizesData data;
		private readonly RuleViewModelFactory factory;
		/// <summary>
		/// Filled by SetState after a successful load. The field starts null, so RuleChanged relies
		/// on SetState having run first.
		/// </summary>
		private CanceledTournamentState tournamentState;
		private string tournamentType;
		private string tournamentName;
		private string tournamentStateHtml;

		private ObservableCollection<ItemViewModel<PrizesDistributionRule>> rulesList;
		private PrizesDistributionRule? selectedRule;
		private RuleViewModel ruleViewModel;
		private bool tournamentIsVisible;
		private bool tournamentIsHidden;
		private bool showInLobby;
		private int period;
		private DatePeriod periodType;

		public DistributePrizesViewModel(
			BLBaseGUID tournamentId, 
			CanceledTournamentRepository repository, 
			TournamentRepository tournamentRepository,
			DistributePrizesData data, 
			RuleViewModelFactory factory, 
			Action openSettingAction,
			bool openSettingEnabled)
		{
			ruleViewModelDictionary = new Dictionary<PrizesDistributionRule, RuleViewModel>();
			this.tournamentId = tournamentId;
			this.repository = repository;
			this.tournamentRepository = tournamentRepository;
			this.data = data;
			this.factory = factory;
			OpenDocLinkCommand = new DelegateCommand(OpenDocLink);
			ViewPayoutsCommand = new DelegateCommand(ViewPayouts);
			RuleChangedCommand = new AsyncCommand(RuleChanged);
			// The enabled flag is captured once, so the command's availability never changes while
			// the window is open.
			ViewSettingCommand = new DelegateCommand(openSettingAction, () => openSettingEnabled);
			ViewSettingEnabled = openSettingEnabled;
			// Only minutes, hours and days can be chosen for the hiding delay, matching the three
			// cases in GetMinutesBeforeHiding.
			PeriodTypeList = ComboUtils.GetItemViewModels((IReadOnlyDictionary<DatePeriod, string>)new Dictionary<DatePeriod, string>
			{
				{ DatePeriod.Minute, "Minutes" },
				{ DatePeriod.Hour, "Hours" },
				{ DatePeriod.Day, "Days" }
			});
		}

		public string TournamentType
		{
			get => tournamentType;
			set => SetPropertyValue(ref tournamentType, value);
		}

		public string TournamentName
		{
			get => tournamentName;
			set => SetPropertyValue(ref tournamentName, value);
		}

		public string TournamentStateHtml
		{
			get => tournamentStateHtml;
			set => SetPropertyValue(ref tournamentStateHtml, value);
		}

		public ObservableCollection<ItemViewModel<PrizesDistributionRule>> RulesList
		{
			get => rulesList;
			set => SetPropertyValue(ref rulesList, value);
		}

		public PrizesDistributionRule? SelectedRule
		{
			get => selectedRule;
			set => SetPropertyValue(ref selectedRule, value);
		}

		public RuleViewModel RuleViewModel
		{
			get => ruleViewModel;
			set => SetPropertyValue(ref ruleViewModel, value);
		}

		public AsyncCommand RuleChangedCommand { get; }
		public ICommand OpenDocLinkCommand { get; }
		public ICommand ViewPayoutsCommand { get; }
		public ICommand ViewSettingCommand { get; }
		public bool ViewSettingEnabled { get; }

		public bool TournamentIsVisible
		{
			get => tournamentIsVisible;
			set => SetPropertyValue(ref tournamentIsVisible, value);
		}

		public bool TournamentIsHidden
		{
			get => tournamentIsHidden;
			set => SetPropertyValue(ref tournamentIsHidden, value);
		}

		public bool ShowInLobby
		{
			get => showInLobby;
			set => SetPropertyValue(ref showInLobby, value);
		}

		public int Period
		{
			get => period;
			set => SetPropertyValue(ref period, value);
		}

		public DatePeriod PeriodType
		{
			get => periodType;
			set => SetPropertyValue(ref periodType, value);
		}

		public ICollection<ItemViewModel<DatePeriod>> PeriodTypeList { get; }


		public async System.Threading.Tasks.Task Load()
		{
			IsLoading = true;
			try
			{
				var result = await repository.GetState(tournamentId);
				if (result.IsLoaded)
				{
					// Single throws unless exactly one state comes back. The exception goes to the
					// catch below and then to ProcessError, which skips the timeout and the error
					// display.
					SetState(result.Objects.Cast<CanceledTournamentState>().Single());
				}
				
				// The timeout is read whether or not the state loaded.
				var timeout = await new CanceledTournamentTimeoutService(tournamentRepository).GetShowCanceledTournamentsTimeout();

				// The stored timeout is taken as a count of minutes, so the period type is reset
				// to minutes; a timeout of 90 shows as 90 Minutes.
				Period = timeout;
				PeriodType = DatePeriod.Minute;
				
				if (result.LogicErrors.Any())
				{
					GUIUtils.ShowLogicErrorMessages(result.LogicErrors);
				}
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
			// Reached after both success and a handled failure, because the catch takes every
			// exception.
			IsLoading = false;
		}



		private void SetState(CanceledTournamentState state)
		{
			tournamentState = state;

			// This lookup and the rule-name lookup below throw if the tournament type or any
			// allowed rule has no entry in the shared name tables.
			TournamentType = data.TournamentTypeNames[state.TourneyType];
			TournamentName = state.Caption;
			TournamentStateHtml = Format(state.MemoText);

			RulesList = ComboUtils.GetItemViewModels((IDictionary<PrizesDistributionRule, string>)state.AllowedDistributionRules.ToDictionary(x => x, x => data.RuleNames[x]));

			// Tickets-for-surviving payouts default to ReturnContributions. Otherwise the default
			// is LowestPrizeRestByChips if the prize zone was reached, else
			// HalfEquallyHalfByChips. Setting SelectedRule here does not create a rule view model;
			// only RuleChanged does that.
			if (state.PayoutStructureType.Equals(data.PayoutStructureTypes.TicketsForSurviving))
			{
				SelectedRule = PrizesDistributionRule.ReturnContributions;
			}
			else
			{
				if (state.PrizeZoneIsReached)
				{
					SelectedRule = PrizesDistributionRule.LowestPrizeRestByChips;
				}
				else
				{
					SelectedRule = PrizesDistributionRule.HalfEquallyHalfByChips;
				}
			}
			// Visibility is compared with true and false separately, so a nullable visibility that
			// is null leaves both flags false.
			TournamentIsVisible = state.Visibility == true;
			TournamentIsHidden = state.Visibility == false;
		}

		/// <summary>
		/// A cached view model is shown again without reloading. A new one is stored in the cache
		/// before its Load runs, so reselecting the rule during loading reuses that instance
		/// instead of creating another.
		/// </summary>
		private async System.Threading.Tasks.Task RuleChanged()
		{
			if (!SelectedRule.HasValue)
			{
				return;
			}

			var rule = SelectedRule.Value;
			if (ruleViewModelDictionary.ContainsKey(rule))
			{
				RuleViewModel = ruleViewModelDictionary[rule];
				return;
			}

			RuleViewModel = factory.CreateViewModel(rule, tournamentState);
			ruleViewModelDictionary[rule] = RuleViewModel;
			
			IsLoading = true;
			await RuleViewModel.Load();
			IsLoading = false;
		}

		/// <summary>
		/// Only Period is checked here; zero or a negative value, such as 0 Minutes, produces an
		/// error.
		/// </summary>
		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName == nameof(Period))
			{
				if (Period <= 0)
				{
					yield return new ValidationError("Value must be positive", false);
				}
			}
		}

		/// <summary>
		/// Nothing is sent without a selected rule. RuleViewModel has to belong to the selected
		/// rule, which holds once RuleChanged has run for it, and its config is built anew on each
		/// save. OnSave receives whether the repository call loaded.
		/// </summary>
		protected override async System.Threading.Tasks.Task Save()
		{
			if (!SelectedRule.HasValue)
			{
				return;
			}

			try
			{
				var args = new DistributePrizesArgs(tournamentId, SelectedRule.Value, RuleViewModel.CreateConfig(), GetMinutesBeforeHiding(), ShowInLobby);
				OnSave((await repository.DistributePrizes(args)).IsLoaded);
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		/// <summary>
		/// Converts Period in the chosen unit to minutes. For example, 3 Hours gives 180 and 2 Days
		/// gives 2880, with the double from TimeSpan cast to int. Any other DatePeriod value
		/// throws.
		/// </summary>
		private int GetMinutesBeforeHiding()
		{
			switch (PeriodType)
			{
				case DatePeriod.Minute:
					return Period;
				case DatePeriod.Hour:
					return (int)TimeSpan.FromHours(Period).TotalMinutes;
				case DatePeriod.Day:
					return (int)TimeSpan.FromDays(Period).TotalMinutes;
				default:
					throw new TorsatraException($"Unsupported date period: {PeriodType}");
			}
		}

		/// <summary>
		/// Opens the doc page for the selected rule through the shared doc page address. No
		/// selection, or a rule without a case, reaches the default branch and throws.
		/// </summary>
		private void OpenDocLink()
		{
			switch (SelectedRule)
			{
				case PrizesDistributionRule.HalfEquallyHalfByChips:
					DOCS_URL_POLICY_RULE_EQUALLY_50_BY_CHIPS.Open(data.WebDocPageUrl);
					break;

				case PrizesDistributionRule.ReturnContributions:
					DOCS_URL_POLICY_RULE_RETURN_CONTRIBUTIONS.Open(data.WebDocPageUrl);
					break;

				case PrizesDistributionRule.LowestPrizeRestByChips:
					DOCS_URL_POLICY_RULE_LOWEST_PRIZE_REST_BY_CHIPS.Open(data.WebDocPageUrl);
					break;

				case PrizesDistributionRule.TakePrizePoolToHouse:
					DOCS_URL_POLICY_RULE_TAKE_PRIZE_POOL_TO_HOUSE.Open(data.WebDocPageUrl);
					break;

				case PrizesDistributionRule.TicketToAll:
					DOCS_URL_POLICY_RULE_TICKET_TO_ALL.Open(data.WebDocPageUrl);
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Needs a valid Period and a selected rule. The payouts window gets a config built from
		/// the current rule view model at that moment. It is opened with Show, so this window stays
		/// usable while the payouts window is open.
		/// </summary>
		private void ViewPayouts()
		{
			if (!Validate() || !SelectedRule.HasValue)
			{
				return;
			}

			var viewModel = new CanceledPlayersViewModel(TournamentName, repository, tournamentId, SelectedRule.Value, RuleViewModel.CreateConfig(), data);
			var window = new CanceledPlayersWindow(viewModel);
			window.Show();
		}
	}
}
