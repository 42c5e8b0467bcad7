/*
 * Recursive text fragment made of a type guid, optional values of several kinds and child sources
 * that form a tree.
 */
using System;
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTextSource: TBaseTransportObject
    {
        public TTextSource[] children;
        public TCurrencyMoney currencyMoney;
        public DateTime? date;
        /// <summary>
        /// The @ prefix escapes C# keywords, so these members are named decimal and string.
        /// </summary>
        public TDecimal @decimal;
        public long? longValue;
        public TMoney money;
        public TPocketMoney pocketAmount;
        public string @string;
        public TGuid type;
        public TUserLink userLink;
    }
}
