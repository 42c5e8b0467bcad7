namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Ticket To All config
    /// </summary>
    public class TTicketToAllConfig : TBasePrizeDistributionRuleConfig
    {
        /// <summary>
        ///    Whether or not to move stacks between tables
        /// </summary>
        public bool moveStacks;
        /// <summary>
        ///    Whether or not to payout all knockout bounty
        /// </summary>
        public bool payKoBounty;
        /// <summary>
        ///    GUID of tournament to which ticket should be given
        /// </summary>
        public TGuid tournamentId;
    }
}
