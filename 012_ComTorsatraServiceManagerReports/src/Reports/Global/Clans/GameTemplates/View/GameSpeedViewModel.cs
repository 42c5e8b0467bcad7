/*
 * Backs the view for viewing or editing one clan game template. GameTemplateViewModel requests
 * rake structures, access rules and the template in parallel. It then copies the template into its
 * bindable properties and into three GameSpeedViewModel instances, one each for hyper turbo, turbo
 * and regular speed. Stakes are edited in a separate view opened by the stakes navigation service,
 * and a messenger message carries the changed stakes back. Save rebuilds a ClanGameTemplate from
 * the current values and passes it to the service, writing the speed tiers in the same order that
 * SetTemplate reads them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using RakeStructureSingleSelectionViewModel = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.RakeStructureSingleSelectionViewModel;
using ClanGameTemplateStakes = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.ClanGameTemplateStakes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.View
{
	/// <summary>
	/// Holds one speed tier of a template. While IsEnabled is false, Save omits the tier and its
	/// timings are not validated.
	/// </summary>
	internal class GameSpeedViewModel : BaseValidateViewModel
	{
		private bool isEnabled;

		public bool IsEnabled
		{
			get => this.isEnabled;
			set
			{
				// Validation re-runs only on a real change, so errors on the three timings appear
				// or clear as the tier is switched on or off.
				if (this.SetPropertyValue(ref this.isEnabled, value))
					this.OnIsEnabledChanged();
			}
		}

		private int actionTimeout;

		public int ActionTimeout
		{
			get => this.actionTimeout;
			set => this.SetPropertyValue(ref this.actionTimeout, value);
		}

		private int initialTimeBank;

		public int InitialTimeBank
		{
			get => this.initialTimeBank;
			set => this.SetPropertyValue(ref this.initialTimeBank, value);
		}

		private int additionalTimeBank;

		public int AdditionalTimeBank
		{
			get => this.additionalTimeBank;
			set => this.SetPropertyValue(ref this.additionalTimeBank, value);
		}

		/// <summary>
		/// The timing rules depend on IsEnabled rather than on the timings themselves. Without this
		/// re-validation, errors shown before a toggle would stay after it.
		/// </summary>
		private void OnIsEnabledChanged()
		{
			this.Validate(nameof(this.ActionTimeout));
			this.Validate(nameof(this.InitialTimeBank));
			this.Validate(nameof(this.AdditionalTimeBank));
		}

		#region Validation

		/// <summary>
		/// Zero is rejected for each timing of an enabled tier. For example, ActionTimeout 0 gives
		/// no error while IsEnabled is false, and gives one error once it becomes true.
		/// </summary>
		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if(!IsEnabled)
				yield break;

			if(propertyName == nameof(ActionTimeout))
			{
				if(ActionTimeout == 0)
					yield return new ValidationError("Value must be positive", false);
			}
			if(propertyName == nameof(InitialTimeBank))
			{
				if(InitialTimeBank == 0)
					yield return new ValidationError("Value must be positive", false);
			}
			if(propertyName == nameof(AdditionalTimeBank))
			{
				if(AdditionalTimeBank == 0)
					yield return new ValidationError("Value must be positive", false);
			}
		}

		#endregion
	}

	/// <summary>
	/// The view model of a clan game template view.
	/// </summary>
	internal class GameTemplateViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
	{
		/// <summary>
		/// This identifies the template for loading and becomes the Id of the template written by
		/// Save.
		/// </summary>
		private readonly BLBaseGUID templateId;
		private readonly GameTemplateService service;
		/// <summary>
		/// This opens the stakes editor, whose edited stakes come back as a
		/// ClanGameTemplateStakesChangedMessage.
		/// </summary>
		private readonly ClanGameTemplateStakesNavigationService stakesNavigationService;

		/// <summary>
		/// Only child view models and the fixed expiration choices are built here; template data
		/// arrives later through Load.
		/// </summary>
		public GameTemplateViewModel(BLBaseGUID templateId, GameTemplateService service, ClanGameTemplateStakesNavigationService stakesNavigationService, IMessenger messenger, OperationType operationType)
		{
			this.templateId = templateId;
			this.service = service;
			this.stakesNavigationService = stakesNavigationService;

			this.Regular = new GameSpeedViewModel();
			this.Turbo = new GameSpeedViewModel();
			this.HyperTurbo = new GameSpeedViewModel();
			this.RakeStructureViewModel = new RakeStructureSingleSelectionViewModel(service.RakeStructureNavigationService);
			this.AccessRuleViewModel = new AccessRuleSingleSelectionViewModel(service.AccessRuleNavigationService, null);

			// These are the fixed expiration choices in hours, keyed by the decimal stored in
			// ExpirationHours. Each label is the number followed by "h", so 4 becomes "4h".
			var items = new Dictionary<decimal, string>
			            {
				            { 0.5m, $"{0.5m}h" },
				            { 1, $"{1}h" },
				            { 2, $"{2}h" },
				            { 4, $"{4}h" },
				            { 8, $"{8}h" },
				            { 12, $"{12}h" },
			            };
			this.ExpirationList = items.GetItemViewModels();
			// Stakes edited in the separate view replace the local stakes and their description
			// when this message arrives.
			messenger.Register<ClanGameTemplateStakesChangedMessage>(this, this.OnStakesChangedMessage);
			this.EditStakesCommand = new AsyncCommand(this.EditStakes);
			this.OperationType = operationType;

			// View mode makes this model and each child selector or tier read-only.
			if (operationType == OperationType.View)
			{
				this.IsReadOnly = true;
				this.HyperTurbo.IsReadOnly = true;
				this.Turbo.IsReadOnly = true;
				this.Regular.IsReadOnly = true;
				this.RakeStructureViewModel.IsReadOnly = true;
				this.AccessRuleViewModel.IsReadOnly = true;
			}
		}

		public ICommand EditStakesCommand { get; }

		public OperationType OperationType { get; }

		private string game;

		public string Game
		{
			get => this.game;
			set => this.SetPropertyValue(ref this.game, value);
		}

		private bool enabled;

		public bool Enabled
		{
			get => this.enabled;
			set => this.SetPropertyValue(ref this.enabled, value);
		}

		private ObservableCollection<GuidItemViewModel> limitList;

		public ObservableCollection<GuidItemViewModel> LimitList
		{
			get => this.limitList;
			set => this.SetPropertyValue(ref this.limitList, value);
		}

		/// <summary>
		/// Holds the selected limit ids, kept apart from the LimitList choices; validation requires
		/// at least one.
		/// </summary>
		private IReadOnlyList<BLBaseGUID> limits;

		public IReadOnlyList<BLBaseGUID> Limits
		{
			get => this.limits;
			set => this.SetPropertyValue(ref this.limits, value);
		}

		private ObservableCollection<ItemViewModel<int>> seatList;

		public ObservableCollection<ItemViewModel<int>> SeatList
		{
			get => this.seatList;
			set => this.SetPropertyValue(ref this.seatList, value);
		}

		/// <summary>
		/// Holds the selected seat counts, kept apart from the SeatList choices; validation
		/// requires at least one.
		/// </summary>
		private IReadOnlyList<int> seats;

		public IReadOnlyList<int> Seats
		{
			get => this.seats;
			set => this.SetPropertyValue(ref this.seats, value);
		}

		/// <summary>
		/// Reads from and writes to index 2 of the template's GameSpeed list.
		/// </summary>
		public GameSpeedViewModel Regular { get; }

		/// <summary>
		/// Reads from and writes to index 1 of the template's GameSpeed list.
		/// </summary>
		public GameSpeedViewModel Turbo { get; }

		/// <summary>
		/// Reads from and writes to index 0 of the template's GameSpeed list.
		/// </summary>
		public GameSpeedViewModel HyperTurbo { get; }

		private int minBuyIn;

		public int MinBuyIn
		{
			get => this.minBuyIn;
			set => this.SetPropertyValue(ref this.minBuyIn, value);
		}

		private int maxBuyIn;

		public int MaxBuyIn
		{
			get => this.maxBuyIn;
			set => this.SetPropertyValue(ref this.maxBuyIn, value);
		}

		public RakeStructureSingleSelectionViewModel RakeStructureViewModel { get; }

		public AccessRuleSingleSelectionViewModel AccessRuleViewModel { get; }

		public IReadOnlyList<ItemViewModel<decimal>> ExpirationList { get; }

		private IReadOnlyList<decimal> expirations;

		public IReadOnlyList<decimal> Expirations
		{
			get => this.expirations;
			set => this.SetPropertyValue(ref this.expirations, value);
		}

		/// <summary>
		/// This holds only the template's boolean Password flag.
		/// </summary>
		private bool password;

		public bool Password
		{
			get => this.password;
			set => this.SetPropertyValue(ref this.password, value);
		}

		private string stakesDescription;

		public string StakesDescription
		{
			get => this.stakesDescription;
			set => this.SetPropertyValue(ref this.stakesDescription, value);
		}

		private bool disconnectionProtection;

		public bool DisconnectionProtection
		{
			get => this.disconnectionProtection;
			set => this.SetPropertyValue(ref this.disconnectionProtection, value);
		}

		/// <summary>
		/// Antes are kept from the loaded template and passed back to the ClanGameTemplate
		/// constructor in Save.
		/// </summary>
		private IReadOnlyList<decimal> antes;

		public IReadOnlyList<decimal> Antes
		{
			get => this.antes;
			set => this.SetPropertyValue(ref this.antes, value);
		}

		/// <summary>
		/// All three requests start before the await, so they run concurrently, and reading Result
		/// afterwards does not block. Each part is applied only if it loaded. The template is
		/// applied last, so its rake structure and access rule replace the first-item defaults
		/// chosen just before.
		/// </summary>
		public async Task Load()
		{
			var rakeStructureTask = this.service.GetRakeStructures();
			var accessRulesTask = this.service.GetAccessRules();
			var templateTask = this.service.GetGameTemplate(this.templateId);

			this.IsLoading = true;
			await Task.WhenAll(rakeStructureTask, accessRulesTask, templateTask);
			this.IsLoading = false;

			var rakeStructureResult = rakeStructureTask.Result;
			if (rakeStructureResult.IsLoaded)
			{
				this.RakeStructureViewModel.Items = rakeStructureResult.Value.GetGuidItemViewModels();
				this.RakeStructureViewModel.SelectFirst();
			}

			var accessRulesResult = accessRulesTask.Result;
			if (accessRulesResult.IsLoaded)
			{
				this.AccessRuleViewModel.SetData(accessRulesResult.Objects);
				this.AccessRuleViewModel.SelectFirst();
			}
			if (templateTask.Result.IsLoaded)
				this.SetTemplate(templateTask.Result.Value);
		}

		/// <summary>
		/// This is assigned only in SetStakes and is read by EditStakes and Save.
		/// </summary>
		private ClanGameTemplateStakes stakes;

		/// <summary>
		/// SetGameType runs first and selects every limit and seat the game offers; the assignments
		/// after it replace that with the template's own selection. GameSpeed must hold at least
		/// three entries, in the order hyper turbo, turbo, regular.
		/// </summary>
		private void SetTemplate(ClanGameTemplate template)
		{
			this.SetGameType(template.GameId);

			this.Enabled = template.Status == GameTemplateStatus.Enabled;

			this.Limits = template.Limits;

			this.Seats = template.Seats;

			GetGameSpeed(this.HyperTurbo, template.GameSpeed[0]);
			GetGameSpeed(this.Turbo, template.GameSpeed[1]);
			GetGameSpeed(this.Regular, template.GameSpeed[2]);

			this.MinBuyIn = template.BuyIn.MinBb;
			this.MaxBuyIn = template.BuyIn.MaxBb;

			this.RakeStructureViewModel.SelectedKey = template.RakeStructureId;
			this.AccessRuleViewModel.SelectedKey = template.UserAccessRuleId;

			this.Expirations = template.ExpirationHours;
			this.Password = template.Password;
			this.DisconnectionProtection = template.DisconnectionProtection;
			this.Antes = template.Antes;

			SetStakes(new ClanGameTemplateStakes(template.Stakes));
		}

		/// <summary>
		/// A null entry leaves the tier untouched, so a tier missing from the template keeps
		/// IsEnabled false on a fresh instance.
		/// </summary>
		private static void GetGameSpeed(GameSpeedViewModel viewModel, GameSpeed gameSpeed)
		{
			if (gameSpeed == null)
				return;

			viewModel.IsEnabled = true;

			viewModel.ActionTimeout = gameSpeed.ActionTimeout;
			viewModel.InitialTimeBank = gameSpeed.InitialTimeBank;
			viewModel.AdditionalTimeBank = gameSpeed.AdditionalTimeBank;
		}

		/// <summary>
		/// By default every option is selected. For example, seats 2, 6 and 9 become items labelled
		/// "2", "6" and "9", and all three go into Seats.
		/// </summary>
		private void SetGameType(BLBaseGUID gameType)
		{
			this.Game = this.service.GetGameName(gameType);

			var limitList = this.service.GetGameLimits(gameType);
			this.LimitList = limitList.GetGuidItemViewModels();
			this.Limits = this.LimitList.Select(limit => limit.Key).ToList();

			var itemList = this.service.GetGameSeats(gameType).ToDictionary(seat => seat, seat => seat.ToString());
			this.SeatList = itemList.GetItemViewModels();
			this.Seats = this.SeatList.Select(seat => seat.Key).ToList();
		}

		/// <summary>
		/// Keeping the stakes and their description together here means a message and the initial
		/// load update both in the same way.
		/// </summary>
		private void SetStakes(ClanGameTemplateStakes clanGameTemplateStakes)
		{
			stakes = clanGameTemplateStakes;
			StakesDescription = stakes.GetDescription();
		}

		/// <summary>
		/// The current stakes object is handed to the editor, and changes return through
		/// OnStakesChangedMessage.
		/// </summary>
		private Task EditStakes()
		{
			return this.stakesNavigationService.Show(stakes);
		}

		private void OnStakesChangedMessage(ClanGameTemplateStakesChangedMessage message)
		{
			SetStakes(message.Stakes);
		}

		/// <summary>
		/// Disabled tiers become null entries in GameSpeed, in the order hyper turbo, turbo,
		/// regular, matching SetTemplate. The rake structure and access rule names are read from
		/// the selected items, so a selection must exist before saving.
		/// </summary>
		protected override async Task Save()
		{
			var template = new ClanGameTemplate(stakes.PokerStakes, this.Antes)
			               {
				               Id = this.templateId,
				               BuyIn = new BuyIn(this.MinBuyIn, this.MaxBuyIn),
				               ExpirationHours = this.Expirations,
				               GameSpeed = new[]
				                           {
					                           PrepareGameSpeed(this.HyperTurbo),
					                           PrepareGameSpeed(this.Turbo),
					                           PrepareGameSpeed(this.Regular),
				                           },
				               Limits = this.Limits,
				               Password = this.Password,
				               DisconnectionProtection = this.DisconnectionProtection,
				               RakeStructureId = this.RakeStructureViewModel.SelectedKey,
				               RakeStructureName = this.RakeStructureViewModel.SelectedItem.Value,
				               Seats = this.Seats,
				               Status = this.Enabled ? GameTemplateStatus.Enabled : GameTemplateStatus.Disabled,
				               UserAccessRuleId = this.AccessRuleViewModel.SelectedKey,
				               UserAccessRuleName = this.AccessRuleViewModel.SelectedItem.Value,
			               };

			var success = await this.service.SetGameTemplate(template);
			this.OnSave(success);
		}

		/// <summary>
		/// A disabled tier becomes null, which the transport converter forwards as a null slot.
		/// </summary>
		private static GameSpeed PrepareGameSpeed(GameSpeedViewModel gameSpeed)
		{
			if (!gameSpeed.IsEnabled)
				return null;
			return new GameSpeed
			       {
				       ActionTimeout = gameSpeed.ActionTimeout,
				       AdditionalTimeBank = gameSpeed.AdditionalTimeBank,
				       InitialTimeBank = gameSpeed.InitialTimeBank,
			       };
		}

		#region Validation

		/// <summary>
		/// Each rule fires only for its own property. MaxBuyIn can yield two errors: with Min 100
		/// and Max 0 it yields both "must be positive" and "greater than or equal min buy-in",
		/// while Min 100 and Max 40 yields only the second.
		/// </summary>
		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName == nameof(this.Limits))
			{
				if (this.Limits == null || this.Limits.Count == 0)
					yield return new ValidationError("Value can't be empty", false);
			}
			if (propertyName == nameof(this.Seats))
			{
				if (this.Seats == null || this.Seats.Count == 0)
					yield return new ValidationError("Value can't be empty", false);
			}
			if (propertyName == nameof(MinBuyIn))
			{
				if (MinBuyIn == 0)
					yield return new ValidationError("Value must be positive", false);
			}
			if (propertyName == nameof(MaxBuyIn))
			{
				if (MaxBuyIn == 0)
					yield return new ValidationError("Value must be positive", false);
				if (MaxBuyIn < MinBuyIn)
					yield return new ValidationError("Value must be greater than or equal min buy-in", false);
			}
			if (propertyName == nameof(Expirations))
			{
				if (Expirations == null || Expirations.Count == 0)
					yield return new ValidationError("Value can't be empty", false);
			}
		}

		#endregion
	}
}
