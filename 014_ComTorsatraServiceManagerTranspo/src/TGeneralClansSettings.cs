/*
 * General clan settings: enable flags, games with default templates, the initial clan balance and
 * a flag for approving new members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGeneralClansSettings : TBaseTransportObject
    {
        public bool enabled;
        public bool gamesEnabled;
        public TGuid[] gamesWithDefaultTemplates;
        public TDecimal initialClanBalance;
        public bool newMembersMustBeApproved;
    }
}
