/*
 * Profile of an opponent: public player info, a country TGuid, an optional registration date, a
 * trusted flag, and arrays of attributes and group names.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentPlayerInfo : TIdentifiableTransportObject
    {
        public TPlayerAttribute[] attributes;
        public TGuid country;
        public TPlayerGroupName[] groupNames;
        public TPublicPlayerInfo playerInfo;
        public DateTime? registrationDate;
        public bool trusted;
    }
}
