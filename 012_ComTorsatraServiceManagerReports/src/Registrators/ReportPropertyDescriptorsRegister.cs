/*
 * Maps report value types to the property descriptor types that present them, by forwarding each
 * pair to the shared PropertyDescriptorsRegister.Instance. The public Register lists all 48 pairs,
 * and the private generic Register makes each forwarding call, so supporting a new value type
 * means adding one line to that list. Nothing here runs by itself: these mappings reach the shared
 * register only once Register has been called.
 */
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.TextSources;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{
    /// <summary>
    /// Has no fields or instance members; the class only groups the two static Register methods.
    /// </summary>
    public class ReportPropertyDescriptorsRegister
    {
        /// <summary>
        /// Forty-eight calls, one for each value type; every type argument on the left is distinct,
        /// so this list gives each value type exactly one descriptor.
        /// </summary>
        public static void Register()
        {
            Register<PlayerStatusInfo, PlayerStatusInfoPropertyDescriptor>();
            Register<BLPlayerGroupsInfo, PlayerGroupsPropertyDescriptor>();
            Register<BLTextSources, TextSourcesPropertyDescriptor>();
            Register<ContestTotalPaid, ContestTotalPaidPropertyDescriptor>();
            Register<ContestSchedule, ContestSchedulePropertyDescriptor>();
            Register<BLBonusReward, BonusRewardPropertyDescriptor>();
            // SummableValues<BLBonusReward> is a different closed generic type from BLBonusReward,
            // so the single reward and its summable form each need their own line and get
            // different descriptors.
            Register<SummableValues<BLBonusReward>, BonusRewardListPropertyDescriptor>();
            Register<GameBonusAmount, GameBonusAmountPropertyDescriptor>();
            Register<HandPlayerAttributesValue, HandPlayerAttributesPropertyDescriptor>();
            Register<NicknamePlayerAttributesValue, NicknamePlayerAttributesPropertyDescriptor>();
            Register<TournamentPlayerNickName, TournamentPlayerNickNamePropertyDescriptor>();
            Register<EmailWithConfirmation, EmailWithConfirmationPropertyDescriptor>();
            Register<PhoneWithConfirmation, PhoneWithConfirmationPropertyDescriptor>();
            Register<PlayerNotes, PlayerNotesPropertyDescriptor>();
            Register<PlayerNotesGamerExplorerLink, PlayerNotesGamerExplorerLinkPropertyDescriptor>();
            Register<LastChangeDateReportValue, LastChangeDateReportValuePropertyDescriptor>();
            Register<PokerStakesAnte, PokerStakesAntePropertyDescriptor>();
            Register<BuyInAndCap, BuyInAndCapPropertyDescriptor>();
            // The descriptor names in this run do not share one suffix (TotalBuyInsDetails pairs
            // with a ReportPropertiesDescriptor), so match each value type to its descriptor by
            // the exact name written here.
            Register<ReferredStatusDetails, ReferredStatusDetailsPropertyDescriptor>();
            Register<MoneyDetails, MoneyDetailsReportPropertyDescriptor>();
            Register<PokerActionTimeouts, PokerActionTimeoutsReportPropertyDescriptor>();
            Register<MoneyReportValue, MoneyReportValuePropertyDescriptor>();
            Register<OverlayGuaranteedPrize, OverlayGuaranteedPrizePropertyDescriptor>();
            Register<AddonCostDetails, AddonCostDetailsReportPropertyDescriptor>();
            Register<KnockoutFeeDetails, KnockoutFeeDetailsReportPropertyDescriptor>();
            Register<TotalBuyInsDetails, TotalBuyInsDetailsReportPropertiesDescriptor>();
            Register<WindfallBuyInCostDetails, WindfallBuyInCostDetailsReportPropertyDescriptor>();
            Register<BuyInCostDetails, BuyInCostDetailsReportPropertyDescriptor>();
            Register<RebuyCostDetails, RebuyCostDetailsReportPropertyDescriptor>();
            Register<KnockoutPoolDetails, KnockoutPoolDetailsReportPropertyDescriptor>();
            Register<PrizePoolDetails, PrizePoolDetailsReportPropertyDescriptor>();
            Register<RegisteredPlayersAndPlayersDetails, RegisteredPlayersAndPlayersDetailsReportPropertyDescriptor>();
            Register<TotalFeesDetails, TotalFeesDetailsReportPropertyDescriptor>();
            Register<PokerTableAttributes, PokerTableAttributesReportPropertyDescriptor>();
            // The key is the interface IReadOnlyList<TournamentAttribute>; interfaces are
            // reference types, so they satisfy the class constraint of the generic Register.
            Register<IReadOnlyList<TournamentAttribute>, PokerTournamentAttributesReportPropertyDescriptor>();
            Register<FacesString, FacesStringPropertyDescriptor>();
            Register<TotalEntriesDetails, TotalEntriesDetailsReportPropertyDescriptor>();
            Register<CardsCombinationsList, CardsCombinationsListPropertyDescriptor>();
            // Same pattern as the tournament attributes: the list interface itself, closed over
            // AvatarContent, is the registered type, and the next line does the same for
            // PlayerAttribute.
            Register<IReadOnlyList<AvatarContent>, AvatarContentListReportPropertyDescriptor>();
            Register<IReadOnlyList<PlayerAttribute>, PlayerAttributesReportPropertyDescriptor>();
            Register<BountyJackpotWin, BountyJackpotWinReportPropertyDescriptor>();
            Register<BLStrings, StringsListPropertyDescriptor>();
            Register<ImageContent, GameImageContentPropertiesDescriptor>();
            // These three verification types each get their own descriptor, because each is passed
            // as its own type argument despite the shared name suffix.
            Register<SsnWithVerification, SsnWithVerificationPropertyDescriptor>();
            Register<AddressWithVerification, AddressWithVerificationPropertyDescriptor>();
            Register<DataVerification, DataVerificationPropertyDescriptor>();
            // BLBaseGUID is the same type ReportsInitManager uses for country keys; here it is
            // paired with GuidPropertyDescriptor.
            Register<BLBaseGUID, GuidPropertyDescriptor>();
            Register<SessionStatisticsList, SessionStatisticsPropertyDescriptor>();
        }

        /// <summary>
        /// Both type arguments are checked at compile time: T must be a reference type and V must
        /// implement IPropertyDescriptor. Because the call below passes both on, these constraints
        /// must cover whatever PropertyDescriptorsRegister.Instance.Register requires, or this file
        /// would not compile.
        /// </summary>
        private static void Register<T, V>()
            where T : class
            where V : IPropertyDescriptor
        {
            // Every pair goes to the one shared Instance, so all registrations made here land in
            // the same register.
            PropertyDescriptorsRegister.Instance.Register<T, V>();
        }
    }
}
