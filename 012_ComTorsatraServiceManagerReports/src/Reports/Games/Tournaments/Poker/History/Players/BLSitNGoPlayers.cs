/*
 * Turns a tournament player transport into the report row for sit'n'go players and, through
 * BLTournamentPlayers, for regular tournament players. The base constructor handles the common
 * fields. This constructor converts the money fields with the wallet pocket constant and derives
 * the buy-in total without knockout fees. It also builds detail objects for contribution, total
 * fees and knockout fees and resolves the registrator's login. GetOrderProperties then fixes the
 * column order, naming properties of this class and of its bases.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Базовый класс игроков sit'n'go и регулярного турнира
    /// </summary>
    [ClassVersion("1.38")]
    class BLSitNGoPlayers : BLBaseTournamentPlayers
    {
        /// <summary>
        /// The parameterless constructor leaves every property at its default; the report fields
        /// are filled only by the transport constructor.
        /// </summary>
        protected BLSitNGoPlayers() { }

        protected BLSitNGoPlayers(TTournamentPlayer obj, IServer server) : base(obj, server)
        {
            // The same wallet pocket value is passed to every money conversion below, so all
            // amounts are converted with one pocket.
            var walletPocket = Constants.WalletPocket;
            var contribution    = TLConverter.GetMoney(obj.contribution, walletPocket);
            var kOFee           = TLConverter.GetMoney(obj.knockoutFee, walletPocket);
            var totalFees       = TLConverter.GetMoney(obj.totalFees, walletPocket);
            var koCount         = obj.knockoutCount;

            KnockoutBounty       = TLConverter.GetMoney(obj.knockoutBounty, walletPocket);
            // Pairs the knockout fee total with the knockout count in one display value.
            KnockoutFeeDetails  = new KnockoutFeeDetails(kOFee, koCount);
            RebuyDetails        = TLConverter.GetMoney(obj.rebuy, walletPocket);
            Addon               = StringUtils.ReplaceEndsOfLines(obj.addon);
            AdditionalBuyIn     = TLConverter.GetMoney(obj.additionalBuyIn, walletPocket);
            // The detail arrays may be absent. In that case the null-conditional ToArray passes
            // null to MoneyDetails alongside the total.
            ContributionDetails = new MoneyDetails(contribution, obj.contributionDetails?.ToArray());
            // Knockout fees are subtracted from the total prize fee. For example, a total prize
            // fee of 110 with a knockout fee of 10 gives 100, shown under B+R+A.
            TotalBuyInPrizeFee  = TLConverter.GetMoney(obj.totalPrizeFee, walletPocket) - kOFee;
            TotalFeesDetails    = new MoneyDetails(totalFees, obj.totalFeesDetails?.ToArray());
            // The registrator arrives as a gamer object, and only its login is kept for display.
            var registrator = TLConverter.GetGamer(obj.registrator, server);
            RegistratorLogin = UserHelper.GetLogin(registrator);
        }

        /// <summary>SitNGo name</summary>
        [CommonCategory]
        [DisplayText(@"Sit'n'go name")]
        public string SitNGoName { get { return Name; } }

        /// <summary>Contribution detalization</summary>
        [CommonCategory]
        [DisplayText(@"Contribution")]
        public MoneyDetails ContributionDetails { get; }

        /// <summary>B+R+A: total prize fee without KO fees</summary>
        [CommonCategory]
        [DisplayText(@"B+R+A")]
        public Money TotalBuyInPrizeFee { get; }

        /// <summary>Rebuy sum</summary>
        [CommonCategory]
        [DisplayText(@"Rebuy")]
        [DefaultHidden]
        public Money RebuyDetails { get; }

        /// <summary>Add-On info</summary>
        [CommonCategory]
        [DisplayText(@"Addon")]
        [DefaultHidden]
        [MemoString]
        public string Addon { get; }

        /// <summary>Second buyin</summary>
        [CommonCategory]
        [DisplayText(@"Additional buy-in")]
        [DefaultHidden]
        [Feature(FeatureKeys.TICKETS)]
        public Money AdditionalBuyIn { get; }

        /// <summary>Total Fees detalization</summary>
        [CommonCategory]
        [DisplayText(@"Total fees")]
        public MoneyDetails TotalFeesDetails { get; }

        /// <summary>KOFee detalization</summary>
        [CommonCategory]
        [DisplayText(@"KO fees")]
        [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
        public KnockoutFeeDetails KnockoutFeeDetails { get; }
        /// <summary>KO bounty</summary>
        [CommonCategory]
        [DisplayText(@"KO bounty")]
        [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
        public Money KnockoutBounty { get; }

        /// <summary>Регистратор</summary>
        [CommonCategory]
        [DisplayText(@"Registrator")]
        public string RegistratorLogin { get; }

        /// <summary>
        /// Sets the column order for the report. The string entries are matched to property names
        /// by text, so renaming a property needs the string here updated too. The nameof entries
        /// are checked by the compiler.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "SitNGoName",
                nameof(Face),
                "ShortId",
                "Login",
                "NicknameValue",
                "Status",
                "ContributionDetails",
                "TotalBuyInPrizeFee",
                "BuyIn",
                "RebuyDetails",
                "Addon",
                "AdditionalBuyIn",
                "TotalFeesDetails",
                "KnockoutFeeDetails",
                "Place",
                "Prize",
                "PrizeType",
                "KnockoutBounty",
                "BountyJackpotWin",
                "Comppoints",
                "Details",
                "StartingStack",
                "FinishingStack",
                "RegistratorLogin",
                nameof(IpAddresses),
                "LoginDeviceId",
                "Clients",
                "OperatingSystems",
                "Statistics"
            };
        }
    }
}
