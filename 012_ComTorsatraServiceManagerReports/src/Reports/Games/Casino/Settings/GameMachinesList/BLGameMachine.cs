/*
 * Turns a slot machine transport record into a report row whose attributed properties supply the
 * grid's columns, captions and link buttons. The constructor looks up the machine's game
 * configuration and weight table by game name and fills the values that are read only once. It
 * then calls SetProperties for the values that can change. UpdateProperties runs SetProperties
 * again on a newer transport record. SetProperties reads gameWeightTable and goldJackpot, so the
 * constructor assigns both before its first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
	[Serializable]
	[ClassVersion("1.18")]
	internal class BLGameMachine : BLReportBase
	{
		/// <summary>
		/// Weight table lookup for this machine's game, keyed by game name; SetProperties uses it
		/// to turn the WeightTable id into display text.
		/// </summary>
		private readonly BLWeightTable gameWeightTable;

		/// <summary>
		/// True when the game's options contain the GoldJackpot option; it suppresses JackpotFee
		/// and PayoutPercentString.
		/// </summary>
		private readonly bool goldJackpot;

		[CommonCategory]
		[DisplayText("Face")]
		public string Face { get; }

		public BLBaseGUID AvailabilityType { get; }

		[DisplayText("Availability type")]
		[Feature(FeatureKeys.DANISH_SLOT)]
		[CommonCategory]
		public TypesSelector AvailabilityTypeName { get; }

		[DisplayText("Creator")]
		[CommonCategory]
		public string CreatorName
		{
			get
			{
				// With no creator the column shows an empty string instead of failing on a null
				// dereference.
				if (Creator == null)
				{
					return string.Empty;
				}
				return Creator.Nickname;
			}
		}

		public BLGamer Creator { get; }

		/// <summary>
		/// Reassigned from the machine's holder on every SetProperties call, so it follows
		/// reservation changes.
		/// </summary>
		public BLGamer Player { get; private set; }

		[DisplayText("Creation date")]
		[CommonCategory]
		[DisplayFormatString("G")]
		public DateTime CreationDate { get; }

		/// <summary>
		/// The link is enabled only when the machine has at least one session.
		/// </summary>
		[ShowLinkButton("GO_TO_SESSION")]
		[DisplayText("Sessions")]
		[CommonCategory]
		[Summary(SummaryType.Sum)]
		public NumericLinkValue SessionCount { get; }

		[DisplayText("Rounds")]
		[CommonCategory]
		public long RoundsCount { get; }

		[EditMaskString(EditMaskKeys.Money)]
		[DisplayText("Bet")]
		[CommonCategory]
		public Money Bet { get; }

		[EditMaskString(EditMaskKeys.Money)]
		[DisplayText("Win")]
		[CommonCategory]
		public Money Win { get; }

		[EditMaskString(EditMaskKeys.Money)]
		[DisplayText("Gain/Loss amount")]
		[CommonCategory]
		public Money GainLossAmount { get; }

		[EditMaskString(EditMaskKeys.Money)]
		[DisplayText("Real payout %")]
		[CommonCategory]
		public decimal GainLossPrecent { get; }

		[DisplayText("Total jackpot fee")]
		[Feature(new FeatureKeys[] { FeatureKeys.DANISH_SLOT_JACKPOT })]
		[CommonCategory]
		public string JackpotFee { get; }

		[DisplayText("Status")]
		[CommonCategory]
		[ShowLinkButton("GO_TO_GAME_MACHINE_HISTORY")]
		public LinkValue Status { get; private set; }

		[DisplayText("Reserved/Occupied by")]
		[CommonCategory]
		public string PlayerLogin
		{
			get
			{
				if (Player == null)
				{
					return string.Empty;
				}
				return Player.Nickname;
			}
		}

		[DisplayText("Reserved until")]
		[CommonCategory]
		[DisplayFormatString("G")]
		public DateTime ReservedUntil { get; private set; }

		[DisplayText("Coin value")]
		[Feature(new FeatureKeys[] { FeatureKeys.DANISH_SLOT })]
		[CommonCategory]
		public Money CoinValue { get; }

		[DisplayText("Game")]
		[CommonCategory]
		public string GameType { get; }

		[DisplayText("Game machine name")]
		[CommonCategory]
		public string MachineName { get; private set; }

		[DisplayText("Jackpot name")]
		[Feature(new FeatureKeys[] { FeatureKeys.DANISH_SLOT_JACKPOT })]
		[CommonCategory]
		public string JackpotName { get; private set; }

		[DisplayText("Payout %")]
		[Feature(new FeatureKeys[] { FeatureKeys.DANISH_SLOT })]
		[CommonCategory]
		public string PayoutPercentString { get; private set; }

		[DisplayText("Weight table")]
		[Feature(new FeatureKeys[] { FeatureKeys.DANISH_SLOT })]
		[CommonCategory]
		public string WeightTableString { get; private set; }

		/// <summary>
		/// Shown when the DANISH_SLOT feature is off; PayoutPercentString is its text counterpart
		/// under that feature.
		/// </summary>
		[FeatureNot(FeatureKeys.DANISH_SLOT)]
		[EditMaskString(EditMaskKeys.Double1)]
		[DisplayText("Payout %")]
		[CommonCategory]
		public double PayoutPercent { get; private set; }

		[EditMaskString(EditMaskKeys.Money)]
		[DisplayText("Game bank")]
		[CommonCategory]
		public Money Bank { get; private set; }

		[DisplayText("Enabled")]
		[CommonCategory]
		public bool Enabled { get; private set; }

		[DisplayText("Test mode")]
		[CommonCategory]
		public bool TestMode { get; private set; }

		[CommonCategory]
		public bool UseJackpot { get; private set; }

		[DisplayText("Room name")]
		[Feature(new FeatureKeys[] { FeatureKeys.GAME_ROOMS })]
		[CommonCategory]
		public string RoomName { get; private set; }

		[DisplayText("Used settings")]
		[Feature(new FeatureKeys[] { FeatureKeys.GAME_ROOMS })]
		[CommonCategory]
		public string UsedSettings { get; private set; }

		[DisplayText("Waiting list")]
		[ShowLinkButton("GAME_MACHINE_WAITING_LIST")]
		[CommonCategory]
		public NumericLinkValue WaitingList { get; private set; }

		/// <summary>
		/// A null value means the machine has no weight table, which drives both WeightTableString
		/// and PayoutPercentString.
		/// </summary>
		public BLBaseGUID WeightTable { get; set; }

		public BLBaseGUID RoomID { get; private set; }

		public string GameName { get; }

		public bool RoomActive { get; private set; }

		public BLBaseGUID StatusId { get; private set; }

		public IReadOnlyList<BLGamer> GamersInWaitingList { get; private set; }

		protected BLGameMachine(TSlotMachine machine, IServer server)
			: base(machine, server)
		{
			// The weight table and the goldJackpot flag must be set before SetProperties at the
			// end of this block reads them.
			gameWeightTable = SessionData.WeightTables[machine.gameName];
			BLBaseGame game = SessionData.GamesConfig.CasinoGamesDictionary[machine.gameName];
			BLGamesConfigOptions gamesConfigOptions = Constants.GamesConfigOptions;
			goldJackpot = game.Options.Contains(gamesConfigOptions.GoldJackpot);
			SetProperties(machine);
			Face = machine.face;
			Creator = TLConverter.GetGamer(machine.creator, server);
			CreationDate = TLConverterBase.GetDateTime(machine.creationDate);
			// The link is enabled only for a positive count, so a machine with 0 sessions shows a
			// plain 0.
			SessionCount = new NumericLinkValue(machine.sessions, machine.sessions > 0);
			RoundsCount = machine.rounds;
			Bet = TLConverter.GetMoney(machine.bets);
			Win = TLConverter.GetMoney(machine.payouts);
			GainLossAmount = TLConverter.GetMoney(machine.gainLoss);
			GameType = game.Caption;
			GameName = game.Name;
			AvailabilityType = TLConverter.GetGUID(server, machine.availabilityType);
			AvailabilityTypeName = TLConverter.GetTypesSelector("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", server, machine.availabilityType);
			CoinValue = TLConverter.GetMoney(machine.coinValue, hideZero: true);
			GainLossPrecent = TLConverter.GetDecimal(machine.gainLossPercent);
			// For gold jackpot games JackpotFee stays null.
			if (!goldJackpot)
			{
				JackpotFee = TLConverter.GetMoney(machine.jackpotFee).ToString();
			}
		}

		/// <summary>
		/// Leaves every member at its default, including a null gameWeightTable and a false
		/// goldJackpot.
		/// </summary>
		protected BLGameMachine()
		{
		}

		public override string GetCaption()
		{
			return "Game Machine " + MachineName;
		}

		/// <summary>
		/// Column names in display order; the array size of 26 must equal the number of names
		/// listed.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[26]
			{
				"Face", "AvailabilityTypeName", "GameType", "RoomName", "MachineName", "JackpotName", "CreatorName", "CreationDate", "UsedSettings", "CoinValue",
				"WeightTableString", "SessionCount", "RoundsCount", "PayoutPercent", "PayoutPercentString", "Bet", "Win", "GainLossAmount", "GainLossPrecent", "JackpotFee",
				"Status", "PlayerLogin", "ReservedUntil", "WaitingList", "Enabled", "TestMode"
			};
		}

		public override void UpdateProperties(TIdentifiableTransportObject transport)
		{
			// The cast throws InvalidCastException for any other transport type. Only the values
			// set in SetProperties refresh, while Face, Bet, Win, the counts and the other
			// constructor-only values keep their first values.
			var machine = (TSlotMachine)transport;
			SetProperties(machine);
		}

		private void SetProperties(TSlotMachine machine)
		{
			UseJackpot = machine.useJackpot;
			Bank = TLConverter.GetMoney(machine.bankAmount);
			RoomName = machine.roomName;
			MachineName = machine.name;
			JackpotName = machine.jackpotName;
			// Without used game parameters the column is empty instead of a dictionary lookup.
			UsedSettings = ((machine.usedGameParameters != null) ? TLConverter.GetDictionaryValueByKey("DYID_USED_GAME_PARAMETERS", machine.usedGameParameters, base.Server) : string.Empty);
			WeightTable = TLConverterBase.GetBaseGUID(machine.weightTable);
			// The text is looked up by weight table id in this game's table items; a null id
			// yields an empty string.
			WeightTableString = ((WeightTable != null) ? gameWeightTable.WeightTableItems[WeightTable] : string.Empty);
			PayoutPercent = machine.payoutPercent;
			// The numeric payout appears as text only when there is no weight table and the game
			// is not gold jackpot, for example 96.47 becomes "96.5"; otherwise the weight table
			// text stands in its place.
			PayoutPercentString = ((WeightTable == null && !goldJackpot) ? PayoutPercent.ToString("F1") : string.Empty);
			StatusId = new BLBaseGUID(machine.status);
			string statusName = TLConverter.GetDictionaryValueByKey("DYID_SLOT_MACHINE_STATUSES", machine.status, base.Server);
			// Unlike the session and waiting list links, the status link is always enabled.
			Status = new LinkValue(statusName, true);
			Player = TLConverter.GetGamer(machine.holder, base.Server);
			ReservedUntil = TLConverterBase.GetDateTime(machine.releaseDate);
			Enabled = machine.active;
			TestMode = machine.testMode;
			RoomID = TLConverterBase.GetBaseGUID(machine.roomId);
			RoomActive = machine.roomActive;
			// A null waiting list becomes an empty list, so the Count below and later readers
			// never see null.
			GamersInWaitingList = ((machine.waitingList != null) ? machine.waitingList.Select((TGamer gamer) => TLConverter.GetGamer(gamer, base.Server)).ToList() : new List<BLGamer>());
			int count = GamersInWaitingList.Count;
			// A waiting list of 3 gamers gives a clickable 3, and an empty list gives a plain 0.
			WaitingList = new NumericLinkValue(count, count > 0);
		}
	}
}
