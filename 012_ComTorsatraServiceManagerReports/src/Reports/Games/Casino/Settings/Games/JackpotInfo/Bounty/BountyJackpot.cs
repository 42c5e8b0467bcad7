/*
 * Holds a bounty jackpot's name, wallet, initial and current amounts and settings. It rejects a
 * blank name and a null wallet or settings. The current amount given at construction is kept in a
 * separate field, so CurrentAmountChanged can tell whether the public property has been edited
 * since then.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
	internal class BountyJackpot : Entity
	{
		private readonly decimal currentAmount;
		private BountyJackpotSettings settings;

		public BountyJackpot(BLBaseGUID id, string name, BLBaseGUID walletId, decimal currentAmount,
			decimal initialAmount, BountyJackpotSettings settings) : base(id)
		{
			if (string.IsNullOrWhiteSpace(name))
			{
				throw new ArgumentException("empty name");
			}

			Name = name;
			WalletId = walletId ?? throw new NullReferenceException();
			this.currentAmount = currentAmount;
			CurrentAmount = currentAmount;
			InitialAmount = initialAmount;
			Settings = settings;
		}

		/// <summary>
		/// Used for a new jackpot: no id is passed to the base, and the current amount starts at
		/// zero.
		/// </summary>
		public BountyJackpot(string name, BLBaseGUID walletId, decimal initialAmount,
			BountyJackpotSettings settings) : this(null, name, walletId, decimal.Zero, initialAmount, settings)
		{
		}

		public string Name { get; }

		public BLBaseGUID WalletId { get; }

		public decimal InitialAmount { get; set; }

		public decimal CurrentAmount { get; set; }

		/// <summary>
		/// True once CurrentAmount differs from the constructor value, for example when it is built
		/// with 500 and later set to 650.
		/// </summary>
		public bool CurrentAmountChanged => currentAmount != CurrentAmount;

		public BountyJackpotSettings Settings
		{
			get => settings;
			set => settings = value ?? throw new NullReferenceException();
		}
	}
}
