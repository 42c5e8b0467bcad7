/*
 * Holds an editable copy of a rummy table group's settings and converts it into a TRummyTableGroup
 * transport. The copy is either taken from an existing report row or filled with defaults for a
 * new group. Times are kept in seconds here and multiplied by 1000 on conversion, the reverse of
 * the division BLRummyTableGroup applies when it reads a transport. Verify looks up the game by
 * gameName in the session's rummy games dictionary, so GameName must name a configured game before
 * Verify is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
	internal class BLNewRummyTableGroup : BLBaseLogicTransportable<TRummyTableGroup>
	{
		private bool active;
		private string gameName;
		private string name;
		private IDictionary<LanguageCode, string> names;
		private long actionTimeout;
		private int seats;
		private long initialTimeBank;
		private long additionalTimeBank;
		private int limit;
		private readonly BLDecimalPair stakeFee;
		private readonly BLDecimalRange minMaxBuyIn;
		private string password;
		private readonly BLSessionData sessionData;

		/// <summary>
		/// Copies each setting from a displayed group. StakeFee and MinMaxBuyIn are cloned, but
		/// Names is assigned by reference, so this object and the source share one dictionary. The
		/// Guid is taken over from the source, while the server constructor sets none.
		/// </summary>
		public BLNewRummyTableGroup(BLRummyTableGroup rummyTableGroup)
		{
			gameName = rummyTableGroup.Game.Name;
			stakeFee = (BLDecimalPair)rummyTableGroup.StakeFee.Clone();
			minMaxBuyIn = (BLDecimalRange)rummyTableGroup.MinMaxBuyIn.Clone();
			name = rummyTableGroup.Name;
			names = rummyTableGroup.Names;
			seats = rummyTableGroup.Seats;
			limit = rummyTableGroup.Limit;
			active = rummyTableGroup.Active;
			actionTimeout = rummyTableGroup.ActionTimeout;
			initialTimeBank = rummyTableGroup.InitialTimeBank;
			additionalTimeBank = rummyTableGroup.AdditionalTimeBank;
			password = rummyTableGroup.Password;

			sessionData = rummyTableGroup.SessionData;
			Guid = new BLGUID(rummyTableGroup.Guid);
		}

		/// <summary>
		/// Defaults for a new group are score limit 0, 2 seats, a 30 s action timeout, and a 60 s
		/// time bank with a 10 s autoincrement. GameName, Name and Password stay null until they
		/// are set.
		/// </summary>
		public BLNewRummyTableGroup(IServer server)
		{
			limit = 0;
			actionTimeout = 30;
			seats = 2;
			initialTimeBank = 60;
			additionalTimeBank = 10;
			stakeFee = new BLDecimalPair();
			minMaxBuyIn = new BLDecimalRange();
			names = new Dictionary<LanguageCode, string>();
			sessionData = SessionDataCache.Instance[server];
		}


		public string GameName
		{
			get => gameName;
			set => gameName = value;
		}

		public int Limit
		{
			get => limit;
			set => limit = value;
		}

		public string Name
		{
			get => name;
			set => name = value;
		}

		public IDictionary<LanguageCode, string> Names
		{
			get => names;
			set => names = value;
		}

		public BLDecimalRange MinMaxBuyIn => minMaxBuyIn;

		public int Seats
		{
			get => seats;
			set => seats = value;
		}

		public long ActionTimeout
		{
			get => actionTimeout;
			set => actionTimeout = value;
		}

		public long InitialTimeBank
		{
			get => initialTimeBank;
			set => initialTimeBank = value;
		}

		public long AdditionalTimeBank
		{
			get => additionalTimeBank;
			set => additionalTimeBank = value;
		}

		public BLDecimalPair StakeFee => stakeFee;

		public string Password
		{
			get => password;
			set => password = value;
		}

		public bool Active
		{
			get => active;
			set => active = value;
		}

		/// <summary>
		/// Resolved on each access rather than stored, so it follows the current GameName. The cast
		/// requires the dictionary entry to be a BLBaseClubGame.
		/// </summary>
		private BLBaseClubGame Game => (BLBaseClubGame)sessionData.GamesConfig.RummyGamesDictionary[gameName];

        /// <summary>
        /// Verifies table group 
		/// </summary>
		public ICollection<string> Verify()
        {
            ICollection<string> errorMessages = new List<string>();

            // All returns true on an empty dictionary, so a group with no names at all also gets
            // this message.
            if (names.All(name => string.IsNullOrEmpty(name.Value)))
            {
                errorMessages.Add("Table Group Name" + Resources.CANT_BE_EMPTY);
            }

            // Seat bounds come from the selected game. For example, with a minimum of 2 and a
            // maximum of 4, a value of 5 adds the message naming the game's caption.
            int minSeats = Game.MinSeats;
            int maxSeats = Game.MaxSeats;
            if (seats < minSeats || seats > maxSeats) errorMessages.Add(string.Format(Resources.SEATS_COUNT_CONSTRAINTS_FOR_GAME, minSeats, maxSeats, Game.Caption));

            if (actionTimeout <= 0) errorMessages.Add(Resources.ACTION_TIMEOUT_CANT_BE_NULL);

            // From and To are nullable, and a null side makes the <= 0 tests false. A half-filled
            // range is therefore caught only by the explicit null checks. When both sides are
            // null, neither buy-in message is added.
            if (minMaxBuyIn.From <= 0 || minMaxBuyIn.To <= 0 || (minMaxBuyIn.From != null && minMaxBuyIn.To == null) || (minMaxBuyIn.From == null && minMaxBuyIn.To != null)) errorMessages.Add(Resources.MIN_BUYIN_AND_MAX_BUYIN_CANT_BE_NEGATIVE);
            else if (minMaxBuyIn.From > minMaxBuyIn.To) errorMessages.Add(Resources.MIN_BUYIN_MUST_BE_LESS_MAX_BUIYIN);

            if (stakeFee.From == null || stakeFee.From <= 0) errorMessages.Add(Resources.STAKE_MUST_BE_POSITIVE);
            // Example: a stake of 5 and a fee of 1 against a minimum buy-in of 5 gives 6 > 5, so
            // the message is added. If the fee is null, the sum is null and no message follows.
            if (stakeFee.From + stakeFee.To > minMaxBuyIn.From && minMaxBuyIn.From != null) errorMessages.Add(Resources.SUM_OF_STAKE_AND_FEE_CANT_BE_GREATER_THAN_MIN_BUYIN);

            if (initialTimeBank <= 0) errorMessages.Add("Time Bank" + Resources.CANT_BE_EMPTY);
            if (additionalTimeBank <= 0) errorMessages.Add("Time Bank autoincrement amount" + Resources.CANT_BE_EMPTY);

            return errorMessages;
        }

		protected override TRummyTableGroup ConverToTransport()
        {
            // Times are multiplied by 1000, so the 30 s default is sent as 30000. The share type
            // is always the session's Shared constant.
            return new TRummyTableGroup
            {
                gameName = gameName,
                scoreLimit = limit,
                minBuyIn = TLConverter.PrepareMoney(minMaxBuyIn.From),
                maxBuyIn = TLConverter.PrepareMoney(minMaxBuyIn.To),
                stake = TLConverter.PrepareMoney(stakeFee.From),
                fee  = TLConverter.PrepareMoney(stakeFee.To),
                names = TLConverter.PrepareLocalizedStrings(names), 
                seats = seats,
                active = active,
                actionTimeout = actionTimeout * 1000,
                initialTimeBank = initialTimeBank * 1000,
                additionalTimeBank = additionalTimeBank * 1000,
                password = password.PrepareString(),
                shareType = sessionData.Constants.SharedTypes.Shared.PrepareGuid()
            };
        }

		public override string ToString()
        {
            return "Rummy Table Group";
        }
    }
}
