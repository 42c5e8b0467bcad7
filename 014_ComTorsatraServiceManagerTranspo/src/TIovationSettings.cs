/*
 * Iovation service settings: enabled flag, url, subscriber id, account and passcode, ruleset name,
 * the denial result types and caching rules per result type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIovationSettings : TBaseTransportObject
    {
        public TIovationCachingSettings[] cachingSettings;
        public TGuid[] denialResults;
        public bool enabled;
        public string rulesetName;
        public string subscriberAccount;
        public string subscriberId;
        public string subscriberPasscode;
        public string url;
    }
}
