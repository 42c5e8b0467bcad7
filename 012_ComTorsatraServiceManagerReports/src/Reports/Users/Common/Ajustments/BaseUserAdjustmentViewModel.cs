/*
 * Runs the user adjustment dialog on top of BaseUserAdjustmentService. Load copies the mask and
 * user count and, for a single user, the login. It then builds the wallet list from the user's own
 * wallets (single user with IsMultiWallets) or from the service's attribute-based categories.
 * InitWallets fills WalletsViewModel and selects a wallet. The selection raises
 * SelectedItemChanged, and the handler loads that wallet's balance for a single user. The wallet
 * count sets the selector's visibility, the currency code or the no-wallets state. ValidateAmount
 * adds a balance check to the base validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
	internal abstract class BaseUserAdjustmentViewModel : BaseAdjustmentViewModel, IAsyncLoadViewModel
	{
		private bool walletsVisible;
		private bool noWallets;
		private readonly BaseUserAdjustmentService userAdjustmentService;
		protected BaseUserAdjustmentViewModel(BaseUserAdjustmentService userAdjustmentService) : base(userAdjustmentService)
		{
			this.userAdjustmentService = userAdjustmentService;
			WalletsViewModel = new WalletSingleSelectViewModel();
			// This subscription is the only path to a balance load, so any wallet selection,
			// including the one made by InitWallets, triggers one.
			WalletsViewModel.SelectedItemChanged += OnSelectedWalletChanged;
		}
		public WalletSingleSelectViewModel WalletsViewModel { get; }
		public async Task Load()
		{
			// Cleared again in LoadUserCashWallets, in Init or once a balance arrives.
			base.IsLoading = true;
			CurrencyMask = userAdjustmentService.CurrencyMask.RegExpMask;
			EntitiesCount = userAdjustmentService.UsersCount;
			if (userAdjustmentService.IsSingleUser)
			{
				SingleUserVisible = true;
				EntityName = userAdjustmentService.UserLogin;
				if (userAdjustmentService.IsMultiWallets)
				{
					await LoadUserCashWallets();
				}
				else
				{
					Init();
				}
			}
			else
			{
				SingleUserVisible = false;
				Init();
			}
		}
		public bool WalletsVisible
		{
			get
			{
				return walletsVisible;
			}
			private set
			{
				SetPropertyValue(ref walletsVisible, value, "WalletsVisible");
			}
		}
		public bool NoWallets
		{
			get
			{
				return noWallets;
			}
			private set
			{
				SetPropertyValue(ref noWallets, value, "NoWallets");
			}
		}
		private BLBaseGUID SelectedWallet
		{
			get
			{
				return WalletsViewModel.SelectedWallet;
			}
			set
			{
				WalletsViewModel.SelectWallet(value);
			}
		}
		protected override BLBaseGUID GetSelectedWallet()
		{
			return SelectedWallet;
		}
		public override string BalanceText
		{
			get
			{
				return "Available balance";
			}
		}
		private async Task LoadUserCashWallets()
		{
			CallResult<UserCashWallets> callResult = await userAdjustmentService.LoadUserCashWallets();
			// Cleared whether or not the load succeeded; on failure no wallets are set and nothing
			// is selected.
			base.IsLoading = false;
			if (callResult.IsLoaded)
			{
				UserCashWallets value = callResult.Value;
				InitWallets(value.WalletTypes, value.PreferredWallet);
			}
		}
		private static IEnumerable<BLWalletType> GetWallets(IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> groupedWallets)
		{
			// Flattens every category's list into one sequence, in the category map's enumeration
			// order.
			return groupedWallets.SelectMany((KeyValuePair<string, IReadOnlyList<BLWalletType>> category) => category.Value);
		}
		private void Init()
		{
			base.IsLoading = false;
			// With no wallets at all the default id is passed and InitWallets disables saving.
			BLWalletType firstWallet = GetWallets(userAdjustmentService.Wallets).FirstOrDefault();
			BLBaseGUID walletId = firstWallet != null ? firstWallet.Guid : default(BLBaseGUID);
			InitWallets(userAdjustmentService.Wallets, walletId);
		}
		private void InitWallets(IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> groupedWallets, BLBaseGUID walletId)
		{
			// Keyed by Guid; the same wallet appearing in two categories makes ToDictionary throw.
			IReadOnlyDictionary<BLBaseGUID, BLWalletType> wallets = GetWallets(groupedWallets).ToDictionary((BLWalletType walletType) => walletType.Guid);
			WalletsViewModel.SetWallets(groupedWallets);
			// Setting the selection raises SelectedItemChanged, which starts the balance load for
			// that wallet. With no wallets there is nothing to select.
			if (wallets.Count != 0)
			{
				SelectedWallet = walletId;
			}
			// One wallet hides the selector and uses its name as the currency code; two or more
			// show the selector; none sets NoWallets and disables saving.
			if (wallets.Count == 1)
			{
				WalletsVisible = false;
				SetCurrencyCode(wallets[walletId].Name);
			}
			else if (wallets.Count > 1)
			{
				WalletsVisible = true;
			}
			else
			{
				WalletsVisible = false;
				NoWallets = true;
				base.SaveEnabled = false;
			}
		}
		/// <summary>
		/// Overridable hook for turning the single wallet's name into CurrencyCode.
		/// </summary>
		protected virtual void SetCurrencyCode(string currencyCode)
		{
			CurrencyCode = currencyCode;
		}
		private async Task LoadUserBalance(BLBaseGUID walletId)
		{
			// With several users no balance is loaded, so the balance check in ValidateAmount is
			// skipped too through SingleUserVisible.
			if (userAdjustmentService.IsSingleUser)
			{
				CallResult<Money?> callResult = await userAdjustmentService.LoadUserBalanceWallets(walletId);
				base.IsLoading = false;
				if (callResult.IsLoaded)
				{
					// A null balance from the server is shown as 0.
					SetBalance(callResult.Value.GetValueOrDefault());
				}
			}
		}
		/// <summary>
		/// An async void event handler can't be awaited by whoever raises the event, so its
		/// exceptions are caught and reported here.
		/// </summary>
		private async void OnSelectedWalletChanged(GuidItemViewModel wallet)
		{
			try
			{
				await LoadUserBalance(wallet.Key);
			}
			catch (Exception exception)
			{
				MessageHelper.ProcessError(exception);
			}
		}
		/// <summary>
		/// Base errors win; the balance check runs only when they are absent. Example: balance 50
		/// and Amount -80 give -30, which is below 0, so a withdraw error is returned; Amount -30
		/// gives 20 and passes.
		/// </summary>
		protected override IEnumerable<ValidationError> ValidateAmount()
		{
			IEnumerable<ValidationError> errors = base.ValidateAmount();
			if (errors != null)
			{
				return errors;
			}
			if (SingleUserVisible && GetBalance().Value + Amount < 0.0m)
			{
				return new List<ValidationError>
				{
					new ValidationError(string.Format(GetFormatProvider(), Properties.Resources.YOU_CANT_WITHDRAW_MORE_THAN_BALANCE, GetBalance()), false)
				};
			}
			return null;
		}
		public virtual string Error
		{
			get
			{
				return "No visible wallets to make adjustment";
			}
		}
	}
}
