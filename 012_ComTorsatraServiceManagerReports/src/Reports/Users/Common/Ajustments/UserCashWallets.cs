/*
 * Result of loading a user's cash wallets: wallet types grouped by category name, plus the wallet
 * to preselect. Both are null when the load failed.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
	internal class UserCashWallets
	{
		public UserCashWallets(IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> walletTypes, BLBaseGUID preferredWallet)
		{
			WalletTypes = walletTypes;
			PreferredWallet = preferredWallet;
		}
		public IReadOnlyDictionary<string, IReadOnlyList<BLWalletType>> WalletTypes { get; }
		/// <summary>
		/// Null when the user had no wallet list.
		/// </summary>
		public BLBaseGUID PreferredWallet { get; }
	}
}
