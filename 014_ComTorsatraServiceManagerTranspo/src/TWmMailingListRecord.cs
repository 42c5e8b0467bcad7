/*
 * Describes one webmaster row of a mailing list with referral counts, revenue, registration date,
 * email and a selection flag, in the same way as the player mailing record.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWmMailingListRecord
        : TIdentifiableTransportObject
    {
        public Int64 refferedPlayers;

        public Int64 refferedWebmasters;

        public DateTime? registrationDate;
        public TMoney revenue;
        public bool selection;
        public TWebmaster webmaster;
        public String webmasterEmail;
    }
}
