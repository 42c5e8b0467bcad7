/*
 * Reuses the shared deposit bonus setting row for player-level settings and changes only the
 * caption and the column order. The order starts with the player name and payment system and ends
 * with the next minimum deposit and next deposit bonus.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.BonusRates
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
	using TransportLayer;

	[ClassVersion("1.8")]
	internal class BLPlayerDepositBonusSetting : BLDepositBonusSetting
	{
		protected BLPlayerDepositBonusSetting(TDepositBonusSettingsRow info, IServer server) : base(info, server)
		{
		}

		protected BLPlayerDepositBonusSetting()
		{
		}

		public override string GetCaption()
		{
			return "Player Deposit Bonus Settings";
		}

		public override string[] GetOrderProperties()
		{
			return new[] { "PlayerName", "PaymentSystem", "CurrencyName", "FirstMinDepositString", "FirstDepositBonus",
				"NextMinDepositString", "NextDepositBonus"
			};
		}
	}
}
