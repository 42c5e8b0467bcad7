/*
 * Shows one tournament as a report row built from a history record of type T and a
 * TAbstractTournamentInfo transport from the server. Most properties read through to the stored
 * history record. Remaining players, the current level text and lobby visibility are taken from
 * the transport once, in the constructor, and do not change afterwards. The level text is built
 * only for running tournaments, and only poker and Chinese poker transports are supported.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.General;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report
{
    #region BLBaseTournamentInfo
    abstract class BLBaseTournamentInfo<T> : BLReportBase, ITournamentHistory where T : BLBaseTournamentHistory
    {
        #region Construction
        protected BLBaseTournamentInfo()
        {
        }

        /// <summary>
        /// TournamentHistory must be assigned before the Status check, because Status reads from
        /// it.
        /// </summary>
        protected BLBaseTournamentInfo(
            T tournamentHistory,
            TAbstractTournamentInfo transport,
            IServer server)
            : base(transport, server)
        {
            TournamentHistory = tournamentHistory;
            RemainingPlayers = transport.remaining;

            // For any other status, CurrentLevelString stays null.
            if (Status == TournamentStatus.Running)
            {
                // Throws TorsatraException for a running tournament whose transport is neither
                // poker nor Chinese poker.
                CurrentLevelString = GetCurrentLevel(transport);
            }
            
            // A three-way mapping: true gives "Visible", false gives "Hidden", and a missing value
            // gives "Unavailable".
            Visibility =
                transport.tournamentVisible == true ? "Visible" :
                transport.tournamentVisible == false ? "Hidden" :
                "Unavailable";
        }
        #endregion

        #region Public properties
        [CommonCategory, DisplayText("Tournament start"), DisplayFormatString("G")]
        public DateTime TournamentStartDate => TournamentHistory.StartDate;
        
        [CommonCategory, DisplayText("Tournament start time"), DisplayFormatString("HH:mm:ss")]
        public DateTime TournamentStartTime => TournamentHistory.StartTime;
        
        [CommonCategory, DisplayText("Tournament end"), DisplayFormatString("G")]
        public DateTime TournamentEnd => TournamentHistory.FinishDate;

        [CommonCategory, DisplayText("Remaining players")]
        public int RemainingPlayers { get; }

        [CommonCategory, DisplayText("Current level")]
        public string CurrentLevelString { get; }
        
        [CommonCategory, DisplayText("Game")]
        public string Game => TournamentHistory.Game;

        [CommonCategory, DisplayText("Currency")]
        public string CurrencyCode => TournamentHistory.CurrencyCode;

        [CommonCategory, DisplayText("Comp points"), Feature(FeatureKeys.COMP_POINTS)]
        public Money Comppoints => TournamentHistory.Comppoints;

        [CommonCategory, DisplayText("Level length"), FarAlignment]
        public TimeSpan LevelLength => TournamentHistory.LevelLength;

        [CommonCategory, DisplayText("Seats")]
        public int Seats => TournamentHistory.Seats;

        [CommonCategory, DisplayText("Status")]
        public string StatusName => TournamentHistory.StatusName;

        [CommonCategory, DisplayText("Rule name"), Feature(FeatureKeys.ACCESS_RULES), MemoString]
        public string RuleName => TournamentHistory.RuleName;

        [CommonCategory, DisplayText("Registration start"), DisplayFormatString("G")]
        public DateTime RegistrationStart => TournamentHistory.RegistrationStart;
        
        [CommonCategory, DisplayText("Series Name")]
        public string SeriesName => TournamentHistory.SeriesName;
        
        [CommonCategory, DisplayText("Creation date"), DisplayFormatString("G")]
        public DateTime CreationDate => TournamentHistory.CreationDate;

        [CommonCategory, DisplayText("Visible in lobby")]
        public string Visibility { get; }

        [CommonCategory, DisplayText("Bounty JP fees"), Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public Money BountyJpFees => TournamentHistory.BountyJpFees;

        [CommonCategory, DisplayText("BJP win"), DescriptionText("Bounty jackpot win"), Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public BountyJackpotWin BountyJackpotWin => TournamentHistory.BountyJackpotWin;

        #endregion
        #region Data members (Protected)
        /// <summary>
        /// Set only by the parameterized constructor; after the parameterless one it is null, and
        /// the read-through properties would fail.
        /// </summary>
        protected T TournamentHistory { get; }
        #endregion

        #region Nested types, consts, enums, delegates, events
        #endregion

        #region Private data

        #endregion
        #region Public methods
        #endregion

        #region NonPublic data members
        #endregion

        #region NonPublic methods
        /// <summary>
        /// Example: with currentLevel 3 and onBreak true, the text becomes "Break before 4 Level".
        /// For a poker transport with stakes 10/20 and ante 2, it becomes "Break before 4 Level
        /// (10.00/20.00 – 2.00)" in an en-US culture, since the n format follows the current
        /// culture.
        /// </summary>
        static string GetCurrentLevel(TAbstractTournamentInfo transport)
        {
            string level = String.Empty;
            int levelCount = transport.currentLevel;

            if (transport.onBreak)
            {
                level = "Break before ";
                // During a break the text names the next level, so the count is raised by one.
                levelCount++;
            }

            level += $"{levelCount} Level";

            // The pattern switch checks the cases in order, and any other transport type falls
            // through to the exception.
            switch (transport)
            {
                case TPokerTournamentInfo poker:
                {
                    var ante = TLConverter.GetDecimal(poker.ante);
                    var highStake = TLConverter.GetDecimal(poker.highStake);
                    var lowStake = TLConverter.GetDecimal(poker.lowStake);
                    // The en-dash separates the stakes from the ante in the displayed text.
                    return $"{level} ({lowStake:n}/{highStake:n} {'\u2013' /*en-dash*/} {ante:n})";
                }
                case TChinesePokerTournamentInfo chinesePoker:
                {
                    var pointScore = TLConverter.GetDecimal(chinesePoker.pointScore);
                    return $"{level} ({pointScore:n})";
                }
                default:
                    throw new TorsatraException("Unsupported type: " + transport.GetType());
            }
        }
        #endregion

        #region Properties
        public string Name => TournamentHistory.Name;
        public Money BuyInPrizeFee => TournamentHistory.BuyInPrizeFee;
        public Money BuyInFee => TournamentHistory.BuyInFee;
        public Money BuyInCost => TournamentHistory.BuyInCost;
        public BLBaseGUID SeriesId => TournamentHistory.SeriesId;
        public int RegisteredPlayers => TournamentHistory.RegisteredPlayers;
        public BLBaseGUID TournamentGuid => TournamentHistory.TournamentGuid;
        public BLBaseGUID TourneyType => TournamentHistory.TourneyType;
        public BLBaseGUID WalletId => TournamentHistory.WalletId;
        public BLBaseGUID SettingsId => TournamentHistory.SettingsId;
        public int MaxPlayers => TournamentHistory.MaxPlayers;

        public TournamentStatus Status => TournamentHistory.Status;
        /// <summary>
        /// These explicit interface members map ITournamentHistory onto the Server and Guid
        /// inherited from the report base.
        /// </summary>
        IServer ITournamentHistory.Server => Server;
        BLGUID ITournamentHistory.Guid => Guid;
        #endregion
    }
    #endregion BLBaseTournamentInfo
}
