/*
 * Holds a campaign's name, url, type, owning TWebmaster and a nullable start date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCampaign : TIdentifiableTransportObject
    {
        public string name;
        public DateTime? startDate;
        public TGuid type;
        public string url;
        public TWebmaster webMaster;
    }
}
