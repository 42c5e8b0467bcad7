/*
 * Describes one player row of a mailing list: balance, deposits and withdrawals, total wins, group
 * memberships, player attributes and a selection flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMailingListRecord : TIdentifiableTransportObject
    {
        public TMoney balance;

        /// <summary>
        /// deposits and withdraws are Int64 counts, while depositsTotal and withdrawsTotal carry
        /// TMoney amounts.
        /// </summary>
        public Int64 deposits;
        public TMoney depositsTotal;

        public Int64 notLoggedInDays;

        public TPlayerGroupName[] permanentlyExcludedFromGroups;


        public TPlayerGroupName[] permanentlyIncludedInGroups;
        public TPlayer player;
        public TPlayerAttribute[] playerAttributes;
        public String playerEmail;
        public DateTime? registrationDate;
        public bool selection;
        public TPlayerGroupName[] simplyIncludedInGroups;
        public TGuid status;
        public TMoney totalWins;
        public Int64 withdraws;

        public TMoney withdrawsTotal;
    }
}
