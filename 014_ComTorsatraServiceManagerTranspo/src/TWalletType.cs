/*
 * Describes one wallet type through its currency, names, protocol name and boolean traits such as
 * external, persistent, resettable and trial.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWalletType : TIdentifiableTransportObject
    {
        public bool accountable;
        public bool clans;
        public TCurrencyCode currency;
        public bool external;
        /// <summary>
        /// The @ lets the C# keyword serve as the field name; the field is called internal.
        /// </summary>
        public bool @internal;
        public string name;
        public bool persistent;
        public bool points;
        public string protocolName;
        public bool resettable;
        public string shortName;
        public bool trial;
    }
}
