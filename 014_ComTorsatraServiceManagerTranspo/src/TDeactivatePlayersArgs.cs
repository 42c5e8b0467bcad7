/*
 * Arguments for deactivating players: their guids, blacklist types, flags to cancel cashouts,
 * affiliate relationships and bonuses, a comment, a revenue adjustment and a reactivation date
 * that can be null; TLockPlayersArgs reuses them all.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDeactivatePlayersArgs : TBaseTransportObject
    {
        public TGuid affiliateNotificationTemplateGuid;
        public TGuid[] blackListTypes;
        public bool cancelActiveCashouts;
        public bool cancelAffiliateRelationships;
        public bool cancelWaitingAndLockedBonuses;
        public string comment;
        public TGuid[] playerGuids;
        public System.DateTime? reactivationDate;
        public TMoney revenueAdjustment;
    }
}
