/*
 * Reads the table group feature flags for one server once, at construction, and exposes them as
 * fixed properties. Later changes in the feature manager are not seen by an existing instance.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class TableGroupFeatureManagerService
    {
        public TableGroupFeatureManagerService(IServer server)
        {
            var featureManager = FeatureManager.Instance;

            AccessRulesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ACCESS_RULES), server);
            BadBeatJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BAD_BEAT_JACKPOT), server);
            TagsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TAGS), server);
            // Scoring and royalties use FeatureNot on a hide key. Each is therefore enabled when
            // its hide feature is absent, the reverse of how the other flags work.
            ScoringFeatureEnabled = featureManager.HasFeature(new FeatureNot(FeatureKeys.CHINESE_HIDE_SCORING_2_4), server);
            RoyaltiesFeatureEnabled = featureManager.HasFeature(new FeatureNot(FeatureKeys.CHINESE_HIDE_ROYALTY_RUSSIAN), server);
            AllInCashoutFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.ALL_IN_CASHOUT), server);
        }

        public bool RoyaltiesFeatureEnabled { get; }

        public bool ScoringFeatureEnabled { get; }

        public bool BadBeatJackpotFeatureEnabled { get; }

        public bool AccessRulesFeatureEnabled { get; }

        public bool TagsFeatureEnabled { get; }

        public bool AllInCashoutFeatureEnabled { get; }
    }
}
