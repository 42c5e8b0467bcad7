/*
 * Settings for private poker tables: allowed game types, wallet types, seats, stakes and antes, a
 * rake structure and a rule each given by TGuid and name, and three optional action timeouts.
 * Several of these lists have a matching bool whose name ends in Visible.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerPrivateTablesSetting : TBaseTransportObject
    {
        public bool actionTimeoutsVisible;
        public TChips[] ante;
        /// <summary>
        /// This is a bool?, so null is a state apart from true and false; passwordProtection works
        /// the same way.
        /// </summary>
        public bool? disconnectionProtection;
        public TGuid[] gameTypes;
        public long? hyperTurboActionTimeout;
        public string limits;
        public bool limitsVisible;
        public bool? passwordProtection;
        public TGuid rakeStructureGuid;
        public string rakeStructureName;
        public long? regularActionTimeout;
        public int[] seats;
        public bool seatsVisible;
        public TStakes[] stakes;
        public bool stakesVisible;
        public long? turboActionTimeout;
        public string uacRule;
        public TGuid uacRuleGuid;
        public TGuid[] walletTypes;
        public bool walletTypesVisible;
    }
}
