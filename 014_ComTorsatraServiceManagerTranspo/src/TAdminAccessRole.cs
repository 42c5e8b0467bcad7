/*
 * Named access role with its group, its administrators' logins, an initiator login and a
 * last-update time that may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdminAccessRole : TIdentifiableTransportObject
    {
        public string[] administrators;

        public string group;

        public string initiatorLogin;

        public DateTime? lastUpdate;

        public string name;
    }
}
