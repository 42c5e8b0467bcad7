/*
 * Filter for table groups; activity is a nullable bool, so null is a state apart from true and
 * false.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyTableGroupFilter: TBaseFilter
    {
        public Nullable<bool> activity;
        public TDateRange datePeriod;
        public string[] gameNames;
        public string name;
        public TGuid settingId;
        public TGuid[] shareTypes;
        public string[] tags;
    }
}
