/*
 * Reads a fixed set of feature flags for one server when the object is built. The windfall
 * settings code can then check them as plain booleans. Every flag is a getter-only property set in
 * the constructor. A later change to server features is therefore not seen by an existing
 * instance.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    internal class WindfallFeatureManagerService
    {
        public bool RoyaltiesFeatureEnabled { get; }
        public bool ScoringFeatureEnabled { get; }
        public bool CompPointsFeatureEnabled { get; }
        public bool ChinesePokerFeatureEnabled { get; }
        public bool TagsFeatureEnabled { get; }
        public bool TicketsFeatureEnabled { get; }
        public bool DealMakingFeatureEnabled { get; }
        public bool TournamentMoneyFeatureEnabled { get; }
        public bool AccessRulesFeatureEnabled { get; }
        public bool BountyJackpotFeatureEnabled { get; }

        public WindfallFeatureManagerService(IServer server)
        {
            // Every check goes through the shared FeatureManager.Instance and is scoped to the
            // given server.
            var featureManager = FeatureManager.Instance;
            AccessRulesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ACCESS_RULES), server);
            TournamentMoneyFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TOURNAMENT_MONEY), server);
            DealMakingFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.DEAL_MAKING), server);
            CompPointsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.COMP_POINTS), server);
            TicketsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TICKETS), server);
            TagsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TAGS), server);
            ChinesePokerFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.CHINESE_POKER_TOURNAMENTS), server);
            // Scoring and royalties are checked with FeatureNot on a hide key, while the other
            // flags use Feature on their own key.
            ScoringFeatureEnabled = featureManager.HasFeature(new FeatureNot(FeatureKeys.CHINESE_HIDE_SCORING_2_4), server);
            RoyaltiesFeatureEnabled = featureManager.HasFeature(new FeatureNot(FeatureKeys.CHINESE_HIDE_ROYALTY_RUSSIAN), server);
            BountyJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BOUNTY_JACKPOT), server);
        }
    }
}
