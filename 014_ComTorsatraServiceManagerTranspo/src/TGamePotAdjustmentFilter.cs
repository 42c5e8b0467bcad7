/*
 * Wallet filter for game pot adjustments by creator login and short id, date range, face names,
 * jackpot, owner and adjustment types, name and owner name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamePotAdjustmentFilter : TWalletsFilter
    {
        public TGamerLogin creatorLogin;
        public TGamerShortId creatorShortId;
        public TDateRange dateRange;
        public string[] faceNames;
        public TGuid[] jackpotTypes;
        public string name;
        public string ownerName;
        public TGuid[] ownerTypes;
        public TGuid[] types;
    }
}
