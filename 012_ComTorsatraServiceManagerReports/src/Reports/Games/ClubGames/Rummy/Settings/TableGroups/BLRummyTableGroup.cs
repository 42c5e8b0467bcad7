/*
 * Read-only report row for one rummy table group, built from a TRummyTableGroup transport and
 * shown through the attributed properties in the order GetOrderProperties gives. The constructor
 * resolves the game from the session's rummy games dictionary using transport.gameName. It then
 * derives the currency code from that game's wallet, so the game must exist in the cached
 * configuration. Transport times arrive in thousandths and are stored as whole seconds.
 * BLNewRummyTableGroup's copy constructor reads these properties to build an editable copy.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	[Serializable, ClassVersion("1.12")]
	internal class BLRummyTableGroup : BLReportBase
	{
		private readonly Money rake;
		private readonly Money pot;
		private readonly bool active;
		private readonly BLBaseGame game;
		private readonly string currencyCode;
		private readonly string name;
		private readonly long actionTimeout;
		private readonly int seats;
		private readonly long initialTimeBank;
		private readonly long additionalTimeBank;
		private readonly int limit;
		private readonly BLDecimalPair stakeFee;
		private readonly BLDecimalRange minMaxBuyIn;
		private readonly string password;
		private string status;

		protected BLRummyTableGroup(TRummyTableGroup transport, IServer server)
			: base(transport, server)
		{
			pot = transport.pot.GetMoney(false);
			rake = transport.rake.GetMoney(false);

			BLSessionData sessionData = SessionDataCache.Instance[server];
			game = sessionData.GamesConfig.RummyGamesDictionary[transport.gameName];
			currencyCode = sessionData.GetWalletCurrencyCode(game.Wallet);

			stakeFee = transport.stake.GetDecimalPair(transport.fee);
			minMaxBuyIn = transport.minBuyIn.GetDecimalRange(transport.maxBuyIn);
			// name is the single string resolved for this server and is used for display. Names
			// keeps every language entry so it can be edited.
			name = transport.names.GetLocalizedString(server);
			Names = transport.names.GetLocalizedStrings();
			seats = transport.seats;
			limit = transport.scoreLimit;
			active = transport.active;
			// The status text mirrors Active and uses the same Enabled/Disabled labels as the
			// filter's BooleanSelector.
			status = active ? "Enabled" : "Disabled";
			// Integer division truncates, so 45999 becomes 45 seconds. The dropped part is not
			// restored when BLNewRummyTableGroup multiplies back by 1000.
			actionTimeout = transport.actionTimeout / 1000;
			initialTimeBank = transport.initialTimeBank / 1000;
			additionalTimeBank = transport.additionalTimeBank / 1000;
			password = transport.password;
		}

		/// <summary>
		/// Has no display attributes. The edit/view and enable/disable actions read it to decide
		/// what they offer.
		/// </summary>
		public bool Active => active;

		/// <summary>
		/// The status of the table group
		/// </summary>
		[CommonCategory, DisplayText("Status")]
		public string Status => status;

		/// <summary>
		/// Pot
		/// </summary>
		[CommonCategory, DisplayText("Pot"), EditMaskString(EditMaskKeys.MoneyRegion)]
		public Money Pot => pot;

		/// <summary>
		/// Rake
		/// </summary>
		[CommonCategory, DisplayText("Rake"), EditMaskString(EditMaskKeys.MoneyRegion)]
		public Money Rake => rake;

		/// <summary>
		/// Min and Max Buy-in
		/// </summary>
		[CommonCategory, DisplayText("Buy-in")]
		public BLDecimalRange MinMaxBuyIn => minMaxBuyIn;

		/// <summary>
		/// Stake + Fee
		/// </summary>
		[CommonCategory, DisplayText("Stake + Fee")]
		public BLDecimalPair StakeFee => stakeFee;

		/// <summary>
		/// The currency that is used in the table
		/// </summary>
		[CommonCategory, DisplayText("Currency")]
		public string MoneyType => currencyCode;

		/// <summary>
		/// The game type
		/// </summary>
		[CommonCategory, DisplayText("Game")]
		public string GameType => game.Caption;

		/// <summary>
		/// The limit
		/// </summary>
		[CommonCategory, DisplayText("Limit")]
		public int Limit => limit;

		/// <summary>
		/// The name
		/// </summary>
		[CommonCategory, DisplayText("Table group name")]
		public string Name => name;

		/// <summary>
		/// The seats
		/// </summary>
		[CommonCategory, DisplayText("Seats")]
		public int Seats => seats;

		/// <summary>
		/// Player's time bank, in seconds
		/// </summary>
		[CommonCategory, DisplayText("Time bank, sec")]
		public long InitialTimeBank => initialTimeBank;

		/// <summary>
		/// Time bank autoincrement amount, in seconds
		/// </summary>
		[DescriptionText("Player's time bank will be increased by autoincrement amount each 10 minutes")]
		[CommonCategory, DisplayText("Time bank\nautoincrement amount, sec")]
		public long AdditionalTimeBank => additionalTimeBank;

		/// <summary>
		/// Amount of seconds that player can take to do an action
		/// </summary>
		[CommonCategory, DisplayText("Action timeout, sec")]
		public long ActionTimeout => actionTimeout;

		/// <summary>
		/// Password, Game and Names have no display attributes and do not appear in
		/// GetOrderProperties. They supply BLNewRummyTableGroup's copy constructor.
		/// </summary>
		public string Password => password;

		public BLBaseGame Game => game;

		public IDictionary<LanguageCode, string> Names { get; }

		public override string GetCaption()
		{
			return "Rummy Table Group";
		}

		/// <summary>
		/// Display order is given by property name. The names refer to properties of this class;
		/// Active, Password, Game and Names are left out.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] { "MoneyType",
			"GameType", "MinMaxBuyIn", "StakeFee", "Limit", "Seats", "Name", "Status", "Pot", "Rake", "ActionTimeout", "AdditionalTimeBank", "InitialTimeBank" };
		}

		/// <summary>
		/// Leaves every field at its default value.
		/// </summary>
		protected BLRummyTableGroup()
		{
		}
	}
}
