/*
 * Gives a balance adjustment for one or more users the currency input mask, the user's wallets and
 * the wallet categories it needs. The users dictionary maps user id to login. The constructor
 * picks the currency mask once, from the user count and the show-all-decimals client setting.
 * LoadUserCashWallets asks the subclass loader for the first user's wallets and looks up each
 * wallet's type in session data. It then picks a preferred wallet and groups the types into
 * categories through WalletSelectorService. The Wallets property instead groups by the subclass's
 * WalletAttributes, without loading the user's own wallets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Config.Settings;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
	internal abstract class BaseUserAdjustmentService : BaseAdjustmentService
	{
		/// <summary>
		/// User id to login. UserId and UserLogin both read the first entry, so with a single user
		/// they describe the same user; an empty dictionary makes both throw.
		/// </summary>
		private readonly IDictionary<BLBaseGUID, string> users;
		private readonly WalletSelectorService walletSelectorService;
		public abstract Task<CallResult<Money?>> LoadUserBalanceWallets(BLBaseGUID walletId);
		protected abstract WalletAttributes WalletAttributes { get; }
		protected BaseUserAdjustmentService(IDictionary<BLBaseGUID, string> users, IServer server) : base(server)
		{
			this.users = users;
			// Four cases: one user gives Currency4Signed or CurrencySigned, so negative amounts
			// can be typed; several users give Currency4 or Currency. The 4 variants are used when
			// all decimals are shown.
			bool isShowAllDecimals = ClientSettingsConfig.Instance.IsShowAllDecimals;
			if (IsSingleUser)
			{
				currencyMask = (isShowAllDecimals ? LocalValidityMasks.Currency4Signed : LocalValidityMasks.CurrencySigned);
			}
			else
			{
				currencyMask = (isShowAllDecimals ? LocalValidityMasks.Currency4 : LocalValidityMasks.Currency);
			}
			walletSelectorService = new WalletSelectorService(server);
		}
		protected abstract Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId);
		public async Task<CallResult<UserCashWallets>> LoadUserCashWallets()
		{
			// Only the first user's wallets are loaded, so the result is meaningful for a
			// single-user adjustment.
			AsyncCallEventArgs callEventArgs = await LoadUserCashWallets(UserId);
			// Both values stay null when the load fails, and the caller gets IsLoaded false with a
			// null category map.
			IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes = null;
			BLBaseGUID preferredWallet = null;
			if (callEventArgs.IsLoaded)
			{
				BLUserWallets userWallets = callEventArgs.Objects.Cast<BLUserWallets>().First();
				if (userWallets.Wallets != null)
				{
					// A wallet id listed twice makes ToDictionary throw.
					IReadOnlyDictionary<BLBaseGUID, BLWalletType> walletTypesById = userWallets.Wallets.ToDictionary((BLBaseGUID walletId) => walletId, (BLBaseGUID walletId) => sessionData.GetWalletType(walletId));
					// A preferred wallet whose type has the External flag is kept and must be
					// among the user's wallets, otherwise the load throws; any other preferred
					// wallet is replaced by the first key of the dictionary.
					if (sessionData.GetWalletType(userWallets.PreferredWallet).WalletAttribute.HasFlag(WalletAttribute.External))
					{
						preferredWallet = userWallets.PreferredWallet;
						if (!walletTypesById.ContainsKey(preferredWallet))
						{
							throw new TorsatraException($"user wallets don't contain preferred wallet: {preferredWallet}");
						}
					}
					else
					{
						preferredWallet = walletTypesById.First().Key;
					}
					walletTypes = walletSelectorService.GetCategories(walletTypesById.Values.ToList());
				}
				else
				{
					// A user with no wallet list gets an empty category map and a null preferred
					// wallet, which the view model shows as no wallets.
					walletTypes = new Dictionary<string, IReadOnlyList<BLWalletType>>();
				}
			}
			return new CallResult<UserCashWallets>(callEventArgs.IsLoaded, new UserCashWallets(walletTypes, preferredWallet));
		}
		protected IReadOnlyList<BLBaseGUID> GetUserIds()
		{
			return users.Keys.ToList();
		}
		public string UserLogin
		{
			get
			{
				return users.First().Value;
			}
		}
		private BLBaseGUID UserId
		{
			get
			{
				return users.Keys.First();
			}
		}
		public int UsersCount
		{
			get
			{
				return users.Count;
			}
		}
		public bool IsSingleUser
		{
			get
			{
				return users.Count == 1;
			}
		}
		/// <summary>
		/// When true, a single-user view model loads the user's own wallets from the server instead
		/// of using Wallets.
		/// </summary>
		public virtual bool IsMultiWallets
		{
			get
			{
				return true;
			}
		}
		public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> Wallets
		{
			get
			{
				// Computed again on every read, not cached.
				return walletSelectorService.GetCategories(WalletAttributes);
			}
		}
	}
}
